using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The text, font and place of one of the chart's four titles.
	/// </summary>
	public class TitleAppearance : ChartAppearance
	{
		#region Fields

		private static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 10);

		private bool visible;
		private string text = string.Empty;
		private int extent = 26;
		private Font font = DefaultFont;
		private bool fontSizeBestFit;
		private Color fontColor = DefaultConstants.D_TitleFontColor;
		private StringAlignment horizontalAlign = StringAlignment.Center;
		private StringAlignment verticalAlign = StringAlignment.Center;
		private bool wrapText;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// A hidden, empty title of the component.
		/// </summary>
		public TitleAppearance(IChartComponent component) : base(component)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Whether the title is drawn; a hidden title keeps a 5-pixel margin.
		/// </summary>
		[DefaultValue(false)]
		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The title's text; keywords in angle brackets are replaced with the chart's values.
		/// </summary>
		[DefaultValue("")]
		public string Text
		{
			get { return text; }
			set
			{
				text = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The depth in pixels that the title takes from the chart's side.
		/// </summary>
		[DefaultValue(26)]
		public int Extent
		{
			get { return extent; }
			set
			{
				extent = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The font of the text.
		/// </summary>
		public Font Font
		{
			get { return font; }
			set
			{
				font = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Whether the font is sized to fill the title's band.
		/// </summary>
		[DefaultValue(false)]
		public bool FontSizeBestFit
		{
			get { return fontSizeBestFit; }
			set
			{
				fontSizeBestFit = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The colour of the text.
		/// </summary>
		public Color FontColor
		{
			get { return fontColor; }
			set
			{
				fontColor = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The alignment along the text; for the side titles, along their height.
		/// </summary>
		[DefaultValue(StringAlignment.Center)]
		public StringAlignment HorizontalAlign
		{
			get { return horizontalAlign; }
			set
			{
				horizontalAlign = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The alignment across the text.
		/// </summary>
		[DefaultValue(StringAlignment.Center)]
		public StringAlignment VerticalAlign
		{
			get { return verticalAlign; }
			set
			{
				verticalAlign = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Whether long text wraps onto more lines.
		/// </summary>
		[DefaultValue(false)]
		public bool WrapText
		{
			get { return wrapText; }
			set
			{
				wrapText = value;
				UpdateAll(false, true);
			}
		}

		#endregion Properties
	}
}
