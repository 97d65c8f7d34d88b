using System;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// The default values of the appearance properties, and the keys under which the layers store
	/// values for the label keywords.
	/// </summary>
	public static class DefaultConstants
	{
		#region Environment keys

		/// <summary>
		/// Key of the data value being labelled.
		/// </summary>
		public const string ENV_DATA_VALUE = "DATA_VALUE";

		/// <summary>
		/// Key of the X value of the scatter point being labelled.
		/// </summary>
		public const string ENV_DATA_VALUE_X = "DATA_VALUE_X";

		/// <summary>
		/// Key of the Y value of the scatter point being labelled.
		/// </summary>
		public const string ENV_DATA_VALUE_Y = "DATA_VALUE_Y";

		/// <summary>
		/// Key of the item label being drawn.
		/// </summary>
		public const string ENV_ITEM_LABEL = "ITEM_LABEL";

		/// <summary>
		/// Key of the series label being drawn.
		/// </summary>
		public const string ENV_SERIES_LABEL = "SERIES_LABEL";

		#endregion Environment keys

		#region Text

		/// <summary>
		/// Default font of label text.
		/// </summary>
		public static readonly Font D_TextFont = new Font(FontFamily.GenericSansSerif, 8);

		/// <summary>
		/// Default colour of label text.
		/// </summary>
		public static readonly Color D_TextColor = Color.Black;

		/// <summary>
		/// Default for wrapping label text.
		/// </summary>
		public const bool D_TextWrapText = false;

		/// <summary>
		/// Default for clipping label text to its bounds.
		/// </summary>
		public const bool D_TextClipText = true;

		/// <summary>
		/// Default for sizing the label font to fit its bounds.
		/// </summary>
		public const bool D_TextFontSizeBestFit = false;

		/// <summary>
		/// Default horizontal alignment of label text.
		/// </summary>
		public const StringAlignment D_TextHorizontalAlign = StringAlignment.Near;

		/// <summary>
		/// Default vertical alignment of label text.
		/// </summary>
		public const StringAlignment D_TextVerticalAlign = StringAlignment.Center;

		/// <summary>
		/// Default orientation of label text.
		/// </summary>
		public const TextOrientation D_TextOrientation = TextOrientation.Horizontal;

		/// <summary>
		/// Default rotation angle of label text, in degrees.
		/// </summary>
		public const int D_TextRotationAngle = 0;

		/// <summary>
		/// Default colour of title text.
		/// </summary>
		public static readonly Color D_TitleFontColor = Color.Black;

		#endregion Text

		#region Lines

		/// <summary>
		/// Default cap at the start of a line.
		/// </summary>
		public const LineCapStyle D_LineStartStyle = LineCapStyle.NoAnchor;

		/// <summary>
		/// Default cap at the end of a line.
		/// </summary>
		public const LineCapStyle D_LineEndStyle = LineCapStyle.NoAnchor;

		/// <summary>
		/// Default dash pattern of a line.
		/// </summary>
		public const LineDrawStyle D_LineDrawStyle = LineDrawStyle.Solid;

		/// <summary>
		/// Default for drawing anchors at the points of a line.
		/// </summary>
		public const bool D_LineMidPointAnchors = false;

		/// <summary>
		/// Default tension of a spline.
		/// </summary>
		public const float D_SplineChartSplineTension = 0.5f;

		#endregion Lines

		#region Axis labels

		/// <summary>
		/// Default for showing axis labels.
		/// </summary>
		public const bool D_AxisLabelVisible = true;

		/// <summary>
		/// Default font of axis labels.
		/// </summary>
		public static readonly Font D_AxisLabelFont = new Font(FontFamily.GenericSansSerif, 7);

		/// <summary>
		/// Default format of axis item labels.
		/// </summary>
		public const AxisItemLabelFormat D_AxisLabelItemFormat = AxisItemLabelFormat.ItemLabel;

		/// <summary>
		/// Default format of axis series labels.
		/// </summary>
		public const AxisSeriesLabelFormat D_AxisLabelSeriesFormat = AxisSeriesLabelFormat.SeriesLabel;

		/// <summary>
		/// Format string of an item label showing the data value.
		/// </summary>
		public const string D_AxisLabelFormatData = "<DATA_VALUE>";

		/// <summary>
		/// Format string of an item label showing the item label.
		/// </summary>
		public const string D_AxisLabelFormatItem = "<ITEM_LABEL>";

		/// <summary>
		/// Format string of an item label showing the item label and the data value.
		/// </summary>
		public const string D_AxisLabelFormatItemData = "<ITEM_LABEL> <DATA_VALUE>";

		/// <summary>
		/// Default format string of series labels: the series label.
		/// </summary>
		public const string D_SeriesLabelFormat = "<SERIES_LABEL>";

		#endregion Axis labels

		#region Background

		/// <summary>
		/// Default background colour of the chart.
		/// </summary>
		public static readonly Color D_TitleLayerBackgroundColor = Color.White;

		/// <summary>
		/// Default fit of the chart background image.
		/// </summary>
		public const ImageFitStyle D_BackImageFitStyle = ImageFitStyle.Stretched;

		#endregion Background

		#region Scatter chart

		/// <summary>
		/// Default icon of scatter points.
		/// </summary>
		public const SymbolIcon D_ScatterChartSymbolIcon = SymbolIcon.Plus;

		/// <summary>
		/// Default size of scatter point icons.
		/// </summary>
		public const SymbolIconSize D_ScatterChartSymbolIconSize = SymbolIconSize.Auto;

		/// <summary>
		/// Default character drawn for scatter points when no icon is used.
		/// </summary>
		public const char D_ScatterChartSymbol = 'A';

		/// <summary>
		/// Default font of the scatter point character.
		/// </summary>
		public static readonly Font D_ScatterChartSymbolFont = new Font(FontFamily.GenericSansSerif, 8);

		/// <summary>
		/// Default for grouping scatter points by a column.
		/// </summary>
		public const bool D_ScatterChartUseGroupByColumn = false;

		/// <summary>
		/// Default column that scatter points are grouped by.
		/// </summary>
		public const int D_ScatterChartGroupByColumn = 2;

		/// <summary>
		/// Default column of the X values of a scatter chart.
		/// </summary>
		public const int D_ScatterChartColumnX = 0;

		/// <summary>
		/// Default column of the Y values of a scatter chart.
		/// </summary>
		public const int D_ScatterChartColumnY = 1;

		/// <summary>
		/// Default for connecting scatter points with lines.
		/// </summary>
		public const bool D_ScatterChartConnectWithLines = false;

		/// <summary>
		/// Highest column index that a column property accepts.
		/// </summary>
		public const int D_ColumnIndexMax = 1000;

		/// <summary>
		/// Default treatment of null data values.
		/// </summary>
		public const NullHandling D_NullHandler = NullHandling.Zero;

		#endregion Scatter chart

		#region Polar chart

		/// <summary>
		/// Default for flipping labels in a polar chart.
		/// </summary>
		public const bool DefEnableLabelFlipping = true;

		/// <summary>
		/// Default start of the angle range in which polar labels are flipped, in degrees.
		/// </summary>
		public const int DefLabelFlippingStartAngle = 90;

		/// <summary>
		/// Default end of the angle range in which polar labels are flipped, in degrees.
		/// </summary>
		public const int DefLabelFlippingEndAngle = 270;

		/// <summary>
		/// Default for filling the area of a polar chart.
		/// </summary>
		public const bool DefFillArea = false;

		/// <summary>
		/// Default for drawing the polar axis apart from the chart.
		/// </summary>
		public const bool DefFreeStandingAxis = false;

		/// <summary>
		/// Default unit of polar angles.
		/// </summary>
		public const AngleUnit DefAngleUnit = AngleUnit.Degrees;

		#endregion Polar chart

		#region Radar chart

		/// <summary>
		/// Default thickness of radar data lines, in pixels.
		/// </summary>
		public const int D_RadarDataLineThickness = 1;

		/// <summary>
		/// Default dash pattern of radar data lines.
		/// </summary>
		public const LineDrawStyle D_RadarDataLineStyle = LineDrawStyle.Solid;

		/// <summary>
		/// Default cap at the end of radar data lines.
		/// </summary>
		public const LineCapStyle D_RadarDataLineEndStyle = LineCapStyle.NoAnchor;

		/// <summary>
		/// Default for filling the area of a radar chart.
		/// </summary>
		public const bool D_RadarColorFill = false;

		/// <summary>
		/// Default for drawing anchors at the points of radar lines.
		/// </summary>
		public const bool D_RadarMidPoints = false;

		#endregion Radar chart

		#region Styles

		// Declared after the scalars above, which LabelStyle and LineStyle read while they are built.

		/// <summary>Default label style of the X axis.</summary>
		public static readonly LabelStyle D_AxisXLabelStyle = AxisLabelStyle(StringAlignment.Center, StringAlignment.Near);
		/// <summary>Default label style of the X2 axis.</summary>
		public static readonly LabelStyle D_AxisX2LabelStyle = AxisLabelStyle(StringAlignment.Center, StringAlignment.Far);
		/// <summary>Default label style of the Y axis.</summary>
		public static readonly LabelStyle D_AxisYLabelStyle = AxisLabelStyle(StringAlignment.Far, StringAlignment.Center);
		/// <summary>Default label style of the Y2 axis.</summary>
		public static readonly LabelStyle D_AxisY2LabelStyle = AxisLabelStyle(StringAlignment.Near, StringAlignment.Center);
		/// <summary>Default label style of the Z axis.</summary>
		public static readonly LabelStyle D_AxisZLabelStyle = AxisLabelStyle(StringAlignment.Center, StringAlignment.Center);
		/// <summary>Default group label style of the X axis.</summary>
		public static readonly LabelStyle D_AxisXGroupLabelStyle = AxisLabelStyle(StringAlignment.Center, StringAlignment.Near);
		/// <summary>Default group label style of the X2 axis.</summary>
		public static readonly LabelStyle D_AxisX2GroupLabelStyle = AxisLabelStyle(StringAlignment.Center, StringAlignment.Far);
		/// <summary>Default group label style of the Y axis.</summary>
		public static readonly LabelStyle D_AxisYGroupLabelStyle = AxisLabelStyle(StringAlignment.Far, StringAlignment.Center);
		/// <summary>Default group label style of the Y2 axis.</summary>
		public static readonly LabelStyle D_AxisY2GroupLabelStyle = AxisLabelStyle(StringAlignment.Near, StringAlignment.Center);
		/// <summary>Default group label style of the Z axis.</summary>
		public static readonly LabelStyle D_AxisZGroupLabelStyle = AxisLabelStyle(StringAlignment.Center, StringAlignment.Center);
		/// <summary>Default style of the Gantt chart's owner labels.</summary>
		public static readonly LabelStyle D_GanttChartOwnersLabelStyle = new LabelStyle(D_TextFont, D_TextColor, D_TextWrapText, D_TextClipText, D_TextFontSizeBestFit, StringAlignment.Near, StringAlignment.Center, TextOrientation.Horizontal);
		/// <summary>Default style of axis lines; the same draw style as radar data lines.</summary>
		public static readonly LineStyle D_AxisLineStyle = new LineStyle(D_LineStartStyle, D_LineEndStyle, D_RadarDataLineStyle);
		/// <summary>Default legend margins.</summary>
		public static readonly Margins D_LegendMargins = new Margins(5, 5, 5, 5);

		private static LabelStyle AxisLabelStyle(StringAlignment horizontal, StringAlignment vertical)
		{
			return new LabelStyle(D_AxisLabelFont, D_TitleFontColor, false, true, false, horizontal, vertical, TextOrientation.Horizontal);
		}

		#endregion Styles
	}
}
