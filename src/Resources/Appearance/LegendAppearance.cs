using System;
using System.ComponentModel;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The legend: whether it shows, on which side of the plot and how much of it it takes, and
	/// how its labels read.
	/// </summary>
	[Serializable]
	public class LegendAppearance : ChartAppearance
	{
		#region Fields

		private bool visible = true;
		private LegendLocation location = LegendLocation.Right;
		private int spanPercentage = 25;
		private Margins margins = new Margins(DefaultConstants.D_LegendMargins);
		private Font font = DefaultConstants.D_TextFont;
		private Color fontColor = DefaultConstants.D_TextColor;
		private string formatString = "<ITEM_LABEL>";

		#endregion Fields

		/// <summary>
		/// The legend appearance of the component.
		/// </summary>
		public LegendAppearance(IChartComponent component) : base(component)
		{
		}

		#region Properties

		/// <summary>
		/// Whether the chart shows the legend.
		/// </summary>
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
		/// The side of the plot the legend takes its area from.
		/// </summary>
		public LegendLocation Location
		{
			get { return location; }
			set
			{
				location = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The share of the plot's width the legend takes, in percent.
		/// </summary>
		public int SpanPercentage
		{
			get { return spanPercentage; }
			set
			{
				ValidatePropertyInt("SpanPercentage", value, 0, 100);
				spanPercentage = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The space left free inside the legend's area, in pixels.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Margins Margins
		{
			get { return margins; }
			set
			{
				margins = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The font of the labels.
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
		/// The colour of the labels.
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
		/// The text of a series' label: the keywords &lt;ITEM_LABEL&gt; (the series label) and
		/// &lt;ITEM_NUMBER&gt; (its index), each also as &lt;KEY:format&gt;, are replaced.
		/// </summary>
		public string FormatString
		{
			get { return formatString; }
			set
			{
				formatString = value;
				UpdateAll(false, true);
			}
		}

		#endregion Properties
	}
}
