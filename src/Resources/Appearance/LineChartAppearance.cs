using System;
using System.ComponentModel;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The look of the line charts: the line part of the line, column-line and scatter-line
	/// charts, and the base of the spline looks.
	/// </summary>
	[Serializable]
	public class LineChartAppearance : ChartTypeAppearance
	{
		#region Fields

		/// <summary>
		/// The default line thickness, in pixels.
		/// </summary>
		private const int DefaultThickness = 2;

		private NullHandling nullHandling = NullHandling.Zero;
		private LineCapStyle startStyle = DefaultConstants.D_LineStartStyle;
		private LineCapStyle endStyle = DefaultConstants.D_LineEndStyle;
		private LineDrawStyle drawStyle = DefaultConstants.D_LineDrawStyle;
		private bool midPointAnchors = DefaultConstants.D_LineMidPointAnchors;
		private int thickness = DefaultThickness;
		private bool highLightLines;
		private ChartTextCollection chartText = new ChartTextCollection();

		#endregion Fields

		/// <summary>
		/// The line appearance of the component.
		/// </summary>
		public LineChartAppearance(IChartComponent component) : base(component)
		{
			chartText.cApp = this;
		}

		#region Properties

		/// <summary>
		/// How a null value is drawn: at zero, or not at all, which breaks the line.
		/// </summary>
		public NullHandling NullHandling
		{
			get { return nullHandling; }
			set
			{
				nullHandling = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The cap at the start of each line.
		/// </summary>
		public LineCapStyle StartStyle
		{
			get { return startStyle; }
			set
			{
				startStyle = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The cap at the end of each line.
		/// </summary>
		public LineCapStyle EndStyle
		{
			get { return endStyle; }
			set
			{
				endStyle = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The dash pattern of the lines.
		/// </summary>
		public LineDrawStyle DrawStyle
		{
			get { return drawStyle; }
			set
			{
				drawStyle = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Whether the inner points of each line get an anchor.
		/// </summary>
		public bool MidPointAnchors
		{
			get { return midPointAnchors; }
			set
			{
				midPointAnchors = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The thickness of the lines, in pixels.
		/// </summary>
		public int Thickness
		{
			get { return thickness; }
			set
			{
				ValidatePropertyInt("Thickness", value, 0, int.MaxValue);
				thickness = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Whether each line gets a light streak along its middle.
		/// </summary>
		public bool HighLightLines
		{
			get { return highLightLines; }
			set
			{
				highLightLines = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The labels drawn at the points.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartTextCollection ChartText
		{
			get { return chartText; }
		}

		#endregion Properties

		#region Serialization

		/// <summary>
		/// Whether any property differs from its default.
		/// </summary>
		public virtual bool ShouldSerialize()
		{
			return ShouldSerializeNullHandling() || ShouldSerializeStartStyle() || ShouldSerializeEndStyle()
				|| ShouldSerializeDrawStyle() || ShouldSerializeMidPointAnchors() || ShouldSerializeThickness()
				|| highLightLines || chartText.Count > 0;
		}

		/// <summary>
		/// Whether NullHandling differs from its default.
		/// </summary>
		protected bool ShouldSerializeNullHandling()
		{
			return nullHandling != NullHandling.Zero;
		}

		/// <summary>
		/// Restores NullHandling.
		/// </summary>
		public void ResetNullHandling()
		{
			NullHandling = NullHandling.Zero;
		}

		/// <summary>
		/// Whether StartStyle differs from its default.
		/// </summary>
		protected bool ShouldSerializeStartStyle()
		{
			return startStyle != DefaultConstants.D_LineStartStyle;
		}

		/// <summary>
		/// Restores StartStyle.
		/// </summary>
		public void ResetStartStyle()
		{
			StartStyle = DefaultConstants.D_LineStartStyle;
		}

		/// <summary>
		/// Whether EndStyle differs from its default.
		/// </summary>
		protected bool ShouldSerializeEndStyle()
		{
			return endStyle != DefaultConstants.D_LineEndStyle;
		}

		/// <summary>
		/// Restores EndStyle.
		/// </summary>
		public void ResetEndStyle()
		{
			EndStyle = DefaultConstants.D_LineEndStyle;
		}

		/// <summary>
		/// Whether DrawStyle differs from its default.
		/// </summary>
		protected bool ShouldSerializeDrawStyle()
		{
			return drawStyle != DefaultConstants.D_LineDrawStyle;
		}

		/// <summary>
		/// Restores DrawStyle.
		/// </summary>
		public void ResetDrawStyle()
		{
			DrawStyle = DefaultConstants.D_LineDrawStyle;
		}

		/// <summary>
		/// Whether MidPointAnchors differs from its default.
		/// </summary>
		protected bool ShouldSerializeMidPointAnchors()
		{
			return midPointAnchors != DefaultConstants.D_LineMidPointAnchors;
		}

		/// <summary>
		/// Restores MidPointAnchors.
		/// </summary>
		public void ResetMidPointAnchors()
		{
			MidPointAnchors = DefaultConstants.D_LineMidPointAnchors;
		}

		/// <summary>
		/// Whether Thickness differs from its default.
		/// </summary>
		protected bool ShouldSerializeThickness()
		{
			return thickness != DefaultThickness;
		}

		/// <summary>
		/// Restores Thickness.
		/// </summary>
		public void ResetThickness()
		{
			Thickness = DefaultThickness;
		}

		#endregion Serialization
	}
}
