using System;
using System.Drawing;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// The base of the axes that draw: maps data to pixels along one side of the plot and draws
	/// the axis line, its grid lines and its labels from the axis appearance.
	/// </summary>
	public abstract class Axis : ChartLayer, IAdvanceAxis
	{
		#region Fields

		/// <summary>
		/// The appearance of each axis, indexed by (int)AxisNumber.
		/// </summary>
		protected static readonly ChartAppearanceTypes[] mapping = new ChartAppearanceTypes[] {
			ChartAppearanceTypes.AxisX, ChartAppearanceTypes.AxisY, ChartAppearanceTypes.AxisX2,
			ChartAppearanceTypes.AxisY2, ChartAppearanceTypes.AxisZ };

		/// <summary>
		/// Which axis this is.
		/// </summary>
		protected AxisNumber axisNumber;

		/// <summary>
		/// Fraction of the range that the window covers.
		/// </summary>
		protected double m_Scale = 1.0;

		/// <summary>
		/// Position of the window in the free space, from 0 to 1.
		/// </summary>
		protected double m_Scroll = 0.0;

		/// <summary>
		/// AxisStyle flags: orientation and what is visible.
		/// </summary>
		protected int drawingStyle;

		/// <summary>
		/// Where the axis starts: the plot corner its values count from.
		/// </summary>
		protected Point startPoint;

		/// <summary>
		/// Start of the axis line.
		/// </summary>
		protected Point axisLineStart;

		/// <summary>
		/// End of the axis line.
		/// </summary>
		protected Point axisLineEnd;

		/// <summary>
		/// Where grid lines start across the plot.
		/// </summary>
		protected int span_1;

		/// <summary>
		/// Where grid lines end across the plot.
		/// </summary>
		protected int span_2;

		/// <summary>
		/// Style of the major grid lines.
		/// </summary>
		protected LineStyle majorGridLineStyle = new LineStyle();

		/// <summary>
		/// Colour of the major grid lines.
		/// </summary>
		protected Color majorGridLineColor = Color.Gainsboro;

		/// <summary>
		/// Width of the major grid lines.
		/// </summary>
		protected int majorGridLineThickness = 1;

		/// <summary>
		/// Style of the minor grid lines.
		/// </summary>
		protected LineStyle minorGridLineStyle = new LineStyle();

		/// <summary>
		/// Colour of the minor grid lines.
		/// </summary>
		protected Color minorGridLineColor = Color.WhiteSmoke;

		/// <summary>
		/// Width of the minor grid lines.
		/// </summary>
		protected int minorGridLineThickness = 1;

		/// <summary>
		/// Format of the series (group) labels.
		/// </summary>
		protected string seriesLabelFormat = DefaultConstants.D_SeriesLabelFormat;

		/// <summary>
		/// Format of the item labels.
		/// </summary>
		protected string itemLabelFormat = DefaultConstants.D_AxisLabelFormatItem;

		/// <summary>
		/// Horizontal offset of the labels from the axis.
		/// </summary>
		protected int LabelDx;

		/// <summary>
		/// Vertical offset of the labels from the axis.
		/// </summary>
		protected int LabelDy;

		/// <summary>
		/// Space, in pixels, between the axis line and its labels.
		/// </summary>
		private const int LabelGap = 4;

		private double mapMinimum = 0.0;
		private double mapMaximum = 1.0;
		private NumericAxisType rulerType = NumericAxisType.Linear;
		private double logBase = 10;
		private AxisRangeType rangeType = AxisRangeType.Automatic;
		private object rangeMin;
		private object rangeMax;
		private LabelStyle majorLabelStyle = new LabelStyle();
		private LabelStyle groupLabelStyle = new LabelStyle();
		private Color lineColor = Color.Black;
		private int lineThickness = 1;

		#endregion Fields

		/// <summary>
		/// An axis of the engine's chart.
		/// </summary>
		protected Axis(IChartComponent component, ChartCore core, AxisNumber axisNumber) : base(component, core)
		{
			this.axisNumber = axisNumber;
		}

		#region Range

		/// <summary>Minimum data value.</summary>
		public abstract object Minimum { get; set; }

		/// <summary>Maximum data value.</summary>
		public abstract object Maximum { get; set; }

		/// <summary>Minimum of the visible window.</summary>
		public abstract object WindowMinimum { get; set; }

		/// <summary>Maximum of the visible window.</summary>
		public abstract object WindowMaximum { get; set; }

		/// <summary>Interval between labels in the window.</summary>
		public abstract object WindowInterval { get; set; }

		/// <summary>WindowMaximum minus WindowMinimum.</summary>
		public abstract object WindowRange { get; }

		/// <summary>Maximum minus Minimum.</summary>
		public abstract object TotalRange { get; }

		/// <summary>The label interval as a percentage of the window.</summary>
		public abstract double IntervalPercentageWindow { get; set; }

		/// <summary>The label interval as a percentage of the total range.</summary>
		public abstract double IntervalPercentageTotal { get; set; }

		/// <summary>Sets the interval so that the window holds n intervals.</summary>
		public abstract void IntervalCountWindow(int n);

		/// <summary>Sets the interval so that the total range holds n intervals.</summary>
		public abstract void IntervalCountTotal(int n);

		/// <summary>Sets the interval so that labels itemWidth pixels wide fit in totalWidth.</summary>
		public abstract void IntervalFit(double totalWidth, double itemWidth);

		/// <summary>
		/// The zero of a numeric axis.
		/// </summary>
		public virtual object Zero
		{
			get { return 0.0; }
		}

		/// <summary>
		/// Whether the range follows the data or RangeMin and RangeMax.
		/// </summary>
		public AxisRangeType RangeType
		{
			get { return rangeType; }
			set { rangeType = value; }
		}

		/// <summary>
		/// Lower bound of a custom range.
		/// </summary>
		public object RangeMin
		{
			get { return rangeMin; }
			set { rangeMin = value; }
		}

		/// <summary>
		/// Upper bound of a custom range.
		/// </summary>
		public object RangeMax
		{
			get { return rangeMax; }
			set { rangeMax = value; }
		}

		/// <summary>
		/// RangeMax minus RangeMin.
		/// </summary>
		public object RangeRange
		{
			get
			{
				if (rangeMax is DateTime && rangeMin is DateTime)
					return ((DateTime)rangeMax).Subtract((DateTime)rangeMin);
				return Convert.ToDouble(rangeMax) - Convert.ToDouble(rangeMin);
			}
		}

		/// <summary>
		/// Keeps the window in step with scroll and scale after the range changed.
		/// </summary>
		protected virtual void CorrectWindowMinMax()
		{
		}

		/// <summary>
		/// Position of the window in the free space, from 0 at the start to 1 at the end.
		/// </summary>
		public double Scroll
		{
			get { return m_Scroll; }
			set
			{
				m_Scroll = value;
				CorrectWindowMinMax();
			}
		}

		/// <summary>
		/// Fraction of the range that the window covers.
		/// </summary>
		public double Scale
		{
			get { return m_Scale; }
			set
			{
				m_Scale = value;
				CorrectWindowMinMax();
			}
		}

		#endregion Range

		#region Mapping

		/// <summary>Maps a data value to a screen coordinate.</summary>
		public abstract double Map(object d_i);

		/// <summary>Maps a screen coordinate back to a data value.</summary>
		public abstract object MapInverse(double d_i);

		/// <summary>True if the data value lies inside the visible window.</summary>
		public abstract bool ItemVisible(object d_i);

		/// <summary>
		/// Screen coordinate of the window minimum.
		/// </summary>
		public virtual double MapMinimum
		{
			get { return mapMinimum; }
			set { mapMinimum = value; }
		}

		/// <summary>
		/// Screen coordinate of the window maximum.
		/// </summary>
		public virtual double MapMaximum
		{
			get { return mapMaximum; }
			set { mapMaximum = value; }
		}

		/// <summary>
		/// MapMaximum minus MapMinimum.
		/// </summary>
		public double MapRange
		{
			get { return MapMaximum - MapMinimum; }
		}

		/// <summary>
		/// Linear or logarithmic mapping.
		/// </summary>
		public virtual NumericAxisType RulerType
		{
			get { return rulerType; }
			set { rulerType = value; }
		}

		/// <summary>
		/// Base of the logarithm of a logarithmic axis.
		/// </summary>
		public double LogBase
		{
			get { return logBase; }
			set { logBase = value; }
		}

		/// <summary>
		/// Exponent of the minimum.
		/// </summary>
		public double Exponent_min
		{
			get { return Exponent(Minimum); }
		}

		/// <summary>
		/// Exponent of the maximum.
		/// </summary>
		public double Exponent_max
		{
			get { return Exponent(Maximum); }
		}

		/// <summary>
		/// Exponent_max minus Exponent_min.
		/// </summary>
		public double Exponent_Range
		{
			get { return Exponent_max - Exponent_min; }
		}

		private double Exponent(object value)
		{
			double v = Math.Abs(Convert.ToDouble(value));
			return v == 0 ? 1 : Math.Log(v, logBase);
		}

		#endregion Mapping

		#region Labels

		/// <summary>
		/// Style of the item labels.
		/// </summary>
		public LabelStyle MajorLabelStyle
		{
			get { return majorLabelStyle; }
			set { majorLabelStyle = value; }
		}

		/// <summary>
		/// Style of the series (group) labels.
		/// </summary>
		public LabelStyle GroupLabelStyle
		{
			get { return groupLabelStyle; }
		}

		#endregion Labels

		#region Layer

		/// <summary>
		/// The axis appearance of this axis.
		/// </summary>
		public override ChartAppearance GetAppearance()
		{
			return component.GetChartAppearance(mapping[(int)axisNumber]);
		}

		/// <summary>
		/// Whether the axis runs along the plot's width.
		/// </summary>
		internal bool IsHorizontal
		{
			get { return axisNumber == AxisNumber.X_Axis || axisNumber == AxisNumber.X2_Axis; }
		}

		/// <summary>
		/// The plot left once the axis has taken the space for its labels (its appearance's
		/// Extent) from its side.
		/// </summary>
		internal Rectangle ReserveSpace(Rectangle plot)
		{
			AxisAppearance ap = GetAppearance() as AxisAppearance;
			if (ap == null || !ap.Visible)
				return plot;
			switch (axisNumber)
			{
				case AxisNumber.X_Axis: plot.Height -= ap.Extent; break;
				case AxisNumber.X2_Axis: plot.Y += ap.Extent; plot.Height -= ap.Extent; break;
				case AxisNumber.Y_Axis: plot.X += ap.Extent; plot.Width -= ap.Extent; break;
				case AxisNumber.Y2_Axis: plot.Width -= ap.Extent; break;
			}
			return plot;
		}

		/// <summary>
		/// Takes the plot as bounds: the axis line runs along its side, grid lines across it, and
		/// the mapping spans it (left to right, bottom to top).
		/// </summary>
		public override void SetBounds(Rectangle bounds)
		{
			base.SetBounds(bounds);
			switch (axisNumber)
			{
				case AxisNumber.X2_Axis:
					axisLineStart = new Point(bounds.Left, bounds.Top);
					axisLineEnd = new Point(bounds.Right, bounds.Top);
					break;
				case AxisNumber.Y_Axis:
					axisLineStart = new Point(bounds.Left, bounds.Bottom);
					axisLineEnd = new Point(bounds.Left, bounds.Top);
					break;
				case AxisNumber.Y2_Axis:
					axisLineStart = new Point(bounds.Right, bounds.Bottom);
					axisLineEnd = new Point(bounds.Right, bounds.Top);
					break;
				default:
					axisLineStart = new Point(bounds.Left, bounds.Bottom);
					axisLineEnd = new Point(bounds.Right, bounds.Bottom);
					break;
			}
			startPoint = axisLineStart;
			if (IsHorizontal)
			{
				span_1 = bounds.Top;
				span_2 = bounds.Bottom;
				MapMinimum = bounds.Left;
				MapMaximum = bounds.Right;
			}
			else
			{
				span_1 = bounds.Left;
				span_2 = bounds.Right;
				MapMinimum = bounds.Bottom;
				MapMaximum = bounds.Top;
			}
			ReadAppearance();
		}

		/// <summary>
		/// Takes the drawing style, grid lines, label styles and formats from the appearance.
		/// </summary>
		private void ReadAppearance()
		{
			AxisAppearance ap = GetAppearance() as AxisAppearance;
			if (ap == null)
				return;
			drawingStyle = IsHorizontal ? AxisStyle.OrientationHorizontal : AxisStyle.OrientationVertical;
			drawingStyle |= ap.TickmarkStyle == AxisTickStyle.DataInterval ? AxisStyle.TickStyleDataInterval : AxisStyle.TickStylePercentage;
			if (ap.Visible)
				drawingStyle |= AxisStyle.AxisLineVisible | AxisStyle.MajorTickVisible;
			if (ap.Labels.Visible)
				drawingStyle |= AxisStyle.MajorLabelVisible | AxisStyle.MinorLabelVisible;
			if (ap.MajorGridLines.Visible)
				drawingStyle |= AxisStyle.MajorGridLineVisible;
			if (ap.MinorGridLines.Visible)
				drawingStyle |= AxisStyle.MinorGridLineVisible;
			if (ap.StripLines.Visible)
				drawingStyle |= AxisStyle.StripLineVisible;
			lineColor = ap.LineColor;
			lineThickness = ap.LineThickness;
			majorGridLineStyle = new LineStyle(LineCapStyle.NoAnchor, LineCapStyle.NoAnchor, ap.MajorGridLines.DrawStyle);
			majorGridLineColor = ap.MajorGridLines.Color;
			majorGridLineThickness = ap.MajorGridLines.Thickness;
			minorGridLineStyle = new LineStyle(LineCapStyle.NoAnchor, LineCapStyle.NoAnchor, ap.MinorGridLines.DrawStyle);
			minorGridLineColor = ap.MinorGridLines.Color;
			minorGridLineThickness = ap.MinorGridLines.Thickness;
			majorLabelStyle = ap.Labels.LabelStyle;
			groupLabelStyle = ap.Labels.SeriesLabels.LabelStyle;
			itemLabelFormat = ap.Labels.ItemFormatString;
			seriesLabelFormat = ap.Labels.SeriesLabels.FormatString;
			LabelDx = majorLabelStyle.Dx;
			LabelDy = majorLabelStyle.Dy;
			switch (axisNumber)
			{
				case AxisNumber.Y_Axis: LabelDx -= LabelGap; break;
				case AxisNumber.Y2_Axis: LabelDx += LabelGap; break;
				case AxisNumber.X2_Axis: LabelDy -= LabelGap; break;
			}
		}

		/// <summary>
		/// Draws the axis line.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			base.FillSceneGraph(scene);
			DrawAxisLine(scene);
		}

		/// <summary>
		/// Draws the line of a time axis; its ticks, grid lines and labels are chalked at each date
		/// by the time axis.
		/// </summary>
		protected void FillSceneGraphTime(SceneGraph scene)
		{
			DrawAxisLine(scene);
		}

		private void DrawAxisLine(SceneGraph scene)
		{
			if ((drawingStyle & AxisStyle.AxisLineVisible) == 0)
				return;
			Line line = new Line(axisLineStart, axisLineEnd);
			line.PE.Stroke = lineColor;
			line.PE.StrokeOpacity = lineColor.A;
			line.PE.StrokeWidth = lineThickness;
			line.Path = Path;
			scene.Add(line);
		}

		/// <summary>
		/// Draws a major grid line and tick at the value, and the label when one is given (its
		/// format filled from the environment, with the label as ITEM_LABEL).
		/// </summary>
		protected void MajorLineAt(SceneGraph scene, double value, string label, string format)
		{
			LineAt(scene, value, label, format, AxisStyle.MajorGridLineVisible, majorGridLineStyle, majorGridLineColor, majorGridLineThickness, 6);
		}

		/// <summary>
		/// Draws a minor grid line and tick at the value, and the label when one is given.
		/// </summary>
		protected void MinorLineAt(SceneGraph scene, double value, string label, string format)
		{
			LineAt(scene, value, label, format, AxisStyle.MinorGridLineVisible, minorGridLineStyle, minorGridLineColor, minorGridLineThickness, 3);
		}

		private void LineAt(SceneGraph scene, double value, string label, string format, int gridFlag, LineStyle style, Color color, int thickness, int tick)
		{
			int at = (int)Map(value);
			Point gridStart = IsHorizontal ? new Point(at, span_1) : new Point(span_1, at);
			Point gridEnd = IsHorizontal ? new Point(at, span_2) : new Point(span_2, at);
			if ((drawingStyle & gridFlag) > 0)
				AddLine(scene, gridStart, gridEnd, style, color, thickness);
			if ((drawingStyle & AxisStyle.MajorTickVisible) > 0)
			{
				Point line = IsHorizontal ? new Point(at, axisLineStart.Y) : new Point(axisLineStart.X, at);
				int outward = axisNumber == AxisNumber.X_Axis || axisNumber == AxisNumber.Y2_Axis ? tick : -tick;
				Point tickEnd = IsHorizontal ? new Point(at, line.Y + outward) : new Point(line.X + outward, at);
				AddLine(scene, line, tickEnd, new LineStyle(), lineColor, lineThickness);
			}
			if (label != null && label.Length > 0 && (drawingStyle & AxisStyle.MajorLabelVisible) > 0)
			{
				ChartCore.Environment[DefaultConstants.ENV_ITEM_LABEL] = label;
				string text = LabelFormatter.replaceKeywords(ChartCore.Environment, format == null || format.Length == 0 ? DefaultConstants.D_AxisLabelFormatItem : format);
				Point p = IsHorizontal ? new Point(at + LabelDx, axisLineStart.Y + LabelDy + tick) : new Point(axisLineStart.X + LabelDx - tick, at + LabelDy);
				Text t = new Text(p, text, majorLabelStyle);
				t.Path = Path;
				scene.Add(t);
			}
		}

		private void AddLine(SceneGraph scene, Point p1, Point p2, LineStyle style, Color color, int thickness)
		{
			Line line = new Line(p1, p2);
			line.lineStyle = style;
			line.PE.Stroke = color;
			line.PE.StrokeOpacity = color.A;
			line.PE.StrokeWidth = thickness;
			line.Path = Path;
			scene.Add(line);
		}

		#endregion Layer

		#region Static layout helpers

		/// <summary>
		/// The point on a horizontal line from start to end where the value falls between min and
		/// max.
		/// </summary>
		public static Point dataToPointLinearHorizontal(double min, double max, Point start, Point end, double value)
		{
			double range = max - min;
			double fraction = range == 0 ? 0 : (value - min) / range;
			return new Point((int)(start.X + fraction * (end.X - start.X)), start.Y);
		}

		/// <summary>
		/// The width of one item when itemCount items in rows of columnCount share the extent,
		/// with barSpacing pixels between items and seriesSpacing pixels between rows.
		/// </summary>
		public static double setDataItemWidth(int itemCount, int columnCount, int seriesSpacing, int barSpacing, int extent)
		{
			if (itemCount <= 0)
				return 0;
			int rows = columnCount <= 0 ? 1 : (itemCount + columnCount - 1) / columnCount;
			double spacing = (itemCount - rows) * (double)barSpacing + (rows + 1) * (double)seriesSpacing;
			return Math.Max(0, (extent - spacing) / itemCount);
		}

		/// <summary>
		/// The offset of item pos along the extent in the layout of setDataItemWidth.
		/// </summary>
		public static int setDataItemLinear(int itemCount, int columnCount, int seriesSpacing, int barSpacing, int extent, int pos)
		{
			double width = setDataItemWidth(itemCount, columnCount, seriesSpacing, barSpacing, extent);
			int row = columnCount <= 0 ? 0 : pos / columnCount;
			return (int)(seriesSpacing * (row + 1) + pos * width + (pos - row) * (double)barSpacing);
		}

		#endregion Static layout helpers
	}
}
