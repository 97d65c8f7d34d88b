using System;
using System.ComponentModel;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The look of one axis: its line, ticks, labels, grid lines and strip lines, the space it
	/// takes beside the plot and its visible window.
	/// </summary>
	[Serializable]
	public class AxisAppearance : ChartAppearance
	{
		#region Fields

		private bool visible = true;
		private int extent;
		private Color lineColor = Color.Black;
		private int lineThickness = 1;
		private AxisTickStyle tickmarkStyle = AxisTickStyle.Percentage;
		private double tickmarkInterval = 0;
		private double tickmarkPercentage = 10;
		private AxisLabelAppearance labels;
		private GridlinesAppearance majorGridLines;
		private GridlinesAppearance minorGridLines;
		private StripLineAppearance stripLines;
		private ScrollScaleAppearance scrollScale;
		private TimeAxisAppearance timeAxisStyle;

		#endregion Fields

		/// <summary>
		/// The appearance of the component's axis; its labels take the defaults of the axis and of
		/// the component's chart type.
		/// </summary>
		public AxisAppearance(IChartComponent component, AxisNumber axisNumber) : base(component)
		{
			bool horizontal = axisNumber == AxisNumber.X_Axis || axisNumber == AxisNumber.X2_Axis;
			extent = horizontal ? 30 : 150;
			labels = new AxisLabelAppearance(this, "Labels", axisNumber);
			labels.SetComponent(component);
			labels.SetNoUpdate(true);
			labels.Reset();
			labels.SeriesLabels.Reset();
			labels.ItemFormatString = new ChartAxisFormatSource()[component == null ? ChartType.ColumnChart : component.ChartType, axisNumber];
			labels.SetNoUpdate(false);
			majorGridLines = new GridlinesAppearance(this, "MajorGridLines", Color.Gainsboro);
			minorGridLines = new GridlinesAppearance(this, "MinorGridLines", Color.WhiteSmoke);
			stripLines = new StripLineAppearance(this, "StripLines");
			scrollScale = new ScrollScaleAppearance(this, "ScrollScale");
			timeAxisStyle = new TimeAxisAppearance(this, "TimeAxisStyle");
		}

		#region Properties

		/// <summary>
		/// Whether the axis is drawn.
		/// </summary>
		public bool Visible
		{
			get { return visible; }
			set { visible = value; UpdateAll(false, true); }
		}

		/// <summary>
		/// The space, in pixels, the axis labels take beside the plot.
		/// </summary>
		public int Extent
		{
			get { return extent; }
			set
			{
				ValidatePropertyInt("Extent", value, 0, int.MaxValue);
				extent = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The colour of the axis line and ticks.
		/// </summary>
		public Color LineColor
		{
			get { return lineColor; }
			set { lineColor = value; UpdateAll(false, true); }
		}

		/// <summary>
		/// The width of the axis line and ticks, in pixels.
		/// </summary>
		public int LineThickness
		{
			get { return lineThickness; }
			set { lineThickness = value; UpdateAll(false, true); }
		}

		/// <summary>
		/// Whether the tick step is TickmarkInterval or TickmarkPercentage of the window.
		/// </summary>
		public AxisTickStyle TickmarkStyle
		{
			get { return tickmarkStyle; }
			set { tickmarkStyle = value; UpdateAll(false, true); }
		}

		/// <summary>
		/// The tick step under DataInterval (on a time axis, in 100-nanosecond ticks).
		/// </summary>
		public double TickmarkInterval
		{
			get { return tickmarkInterval; }
			set { tickmarkInterval = value; UpdateAll(false, true); }
		}

		/// <summary>
		/// The tick step under Percentage, as a percentage of the window.
		/// </summary>
		public double TickmarkPercentage
		{
			get { return tickmarkPercentage; }
			set
			{
				ValidatePropertyDouble("TickmarkPercentage", value, 0, 100);
				tickmarkPercentage = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The item labels, and through SeriesLabels the series labels.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public AxisLabelAppearance Labels
		{
			get { return labels; }
		}

		/// <summary>
		/// The grid lines at the major values.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public GridlinesAppearance MajorGridLines
		{
			get { return majorGridLines; }
		}

		/// <summary>
		/// The grid lines at the minor values.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public GridlinesAppearance MinorGridLines
		{
			get { return minorGridLines; }
		}

		/// <summary>
		/// The bands behind every Interval-th group.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public StripLineAppearance StripLines
		{
			get { return stripLines; }
		}

		/// <summary>
		/// The visible window of the axis.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ScrollScaleAppearance ScrollScale
		{
			get { return scrollScale; }
		}

		/// <summary>
		/// How a time axis places its ticks.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public TimeAxisAppearance TimeAxisStyle
		{
			get { return timeAxisStyle; }
		}

		#endregion Properties
	}
}
