using System;
using System.Collections;
using System.Drawing;

using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// The engine: builds the layers for the component's chart type, hands them the data, the
	/// axes and the bounds, and collects what they draw into a scene graph.
	/// </summary>
	public class ChartCore
	{
		#region Fields

		/// <summary>
		/// The space left free around the plot, in pixels.
		/// </summary>
		private const int PlotMargin = 10;

		private static readonly Color[] palette = new Color[] {
			Color.SteelBlue, Color.IndianRed, Color.OliveDrab, Color.Goldenrod,
			Color.MediumPurple, Color.Teal, Color.Chocolate, Color.SlateGray };

		private IChartComponent component;
		private Hashtable environment = new Hashtable();
		private Hashtable grid = new Hashtable();
		private Hashtable loadedData = new Hashtable();
		private IChartData data;
		private static readonly IColorModel seriesColorModel = new SeriesColorModel(palette);
		private IColorModel colorModel = seriesColorModel;
		private SceneGraph scene = new SceneGraph();
		private Point crossHairPoint = new Point(-1, -1);
		private ChartLayer chartLayer;
		private BorderLayer border;

		#endregion Fields

		/// <summary>
		/// The engine of the component.
		/// </summary>
		public ChartCore(IChartComponent component)
		{
			this.component = component;
		}

		#region Properties

		/// <summary>
		/// The component's chart type.
		/// </summary>
		public ChartType ChartType
		{
			get { return component.ChartType; }
		}

		/// <summary>
		/// The values label keywords are replaced with.
		/// </summary>
		public Hashtable Environment
		{
			get { return environment; }
		}

		/// <summary>
		/// The axes by name: "X", "Y", "X2", "Y2".
		/// </summary>
		public Hashtable Grid
		{
			get { return grid; }
		}

		/// <summary>
		/// The chart's data, filtered for the layers.
		/// </summary>
		public IChartData Data
		{
			get { return data; }
		}

		/// <summary>
		/// Gives each element its colours.
		/// </summary>
		public IColorModel ColorModel
		{
			get { return colorModel; }
		}

		/// <summary>
		/// The chart's frame and background; the host gives it the background colour and image.
		/// </summary>
		public BorderLayer Border
		{
			get
			{
				if (border == null)
				{
					border = new BorderLayer(component, this);
					border.Path = "Border";
				}
				return border;
			}
		}

		/// <summary>
		/// The scene drawn last.
		/// </summary>
		public SceneGraph Scene
		{
			get { return scene; }
		}

		/// <summary>
		/// The pointer position the crosshair follows; none is drawn while it is outside the plot.
		/// </summary>
		public Point CrossHairPoint
		{
			get { return crossHairPoint; }
			set { crossHairPoint = value; }
		}

		/// <summary>
		/// The scene of the scroll bar; the engine draws none, so it is null.
		/// </summary>
		public SceneGraph ScrollScene
		{
			get { return null; }
		}

		/// <summary>
		/// What the scroll bar scrolls through: the columns, as nothing sets another.
		/// </summary>
		public ScrollType ScrollType
		{
			get { return ScrollType.Column; }
		}

		/// <summary>
		/// The layer that draws the chart's data.
		/// </summary>
		public ChartLayer GetChartLayer()
		{
			return chartLayer;
		}

		#endregion Properties

		#region Events

		/// <summary>
		/// Raised for each primitive just before it is drawn.
		/// </summary>
		public event EventHandler<ChartDrawItemEventArgs> DrawItem;

		/// <summary>
		/// Raised when a layer finds its data invalid, before the message is drawn in place of
		/// the chart; a handler may change the message and its style.
		/// </summary>
		public event EventHandler<ChartDataInvalidEventArgs> DataInvalid;

		#endregion Events

		#region Scene

		/// <summary>
		/// Builds the scene of the chart within the bounds.
		/// </summary>
		public SceneGraph CreateSceneGraph(Rectangle bounds)
		{
			data = LoadData((DataAppearance)component.GetChartAppearance(ChartAppearanceTypes.Data));
			PickColorModel();
			BuildGrid();
			scene = new SceneGraph();
			Border.SetBounds(bounds);
			Border.FillSceneGraph(scene);
			TitleLayer titles = new TitleLayer(component, this);
			titles.Path = "Title";
			titles.SetBounds(bounds);
			titles.FillSceneGraph(scene);
			Rectangle plot = Rectangle.Inflate(titles.GetChartBounds(), -PlotMargin, -PlotMargin);
			ArrayList layers = CreateLayers();
			foreach (ChartLayer layer in layers)
				layer.SetupDataFilter();
			// The chart layer, drawn last, is checked first, so its message is the one shown.
			for (int i = layers.Count - 1; i >= 0; i--)
			{
				ChartLayer layer = (ChartLayer)layers[i];
				if (!layer.ValidateData())
				{
					LabelStyle style = new LabelStyle();
					style.HorizontalAlign = StringAlignment.Center;
					style.VerticalAlign = StringAlignment.Center;
					ChartDataInvalidEventArgs invalid = new ChartDataInvalidEventArgs(layer.GetDataInvalidMessage(), style);
					if (DataInvalid != null)
						DataInvalid(this, invalid);
					scene.Add(new Text(plot, invalid.Text, invalid.LabelStyle));
					return scene;
				}
			}
			LegendLayer legend = CreateLegend();
			if (legend != null)
				plot = legend.TakeBounds(plot);
			SetupAxes();
			foreach (ChartLayer layer in layers)
			{
				Axis axis = layer as Axis;
				if (axis != null)
					plot = axis.ReserveSpace(plot);
			}
			foreach (ChartLayer layer in layers)
			{
				layer.SetBounds(plot);
				layer.FillSceneGraph(scene);
			}
			if (legend != null)
				legend.FillSceneGraph(scene);
			new SkinLayer(component, this).FillSceneGraph(scene);
			AnnotationsAppearance annotations = component.GetChartAppearance(ChartAppearanceTypes.Annotations) as AnnotationsAppearance;
			if (annotations != null)
				annotations.RenderAnnotations(scene, bounds, grid);
			AddCrossHair(plot);
			return scene;
		}

		/// <summary>
		/// The colour model: the heat map's colours spread over the data's range for a heat map,
		/// one colour a series otherwise.
		/// </summary>
		private void PickColorModel()
		{
			colorModel = seriesColorModel;
			if (ChartType != ChartType.HeatMapChart || data == null)
				return;
			HeatMapChartAppearance heatMap = (HeatMapChartAppearance)component.GetChartAppearance(ChartAppearanceTypes.HeatMap);
			colorModel = new DataValueLinearColorModel(heatMap.StartColor, heatMap.EndColor, data.GetDataMin(), data.GetDataMax());
		}

		/// <summary>
		/// The legend of a scatter, polar or heat-map chart, when the legend appearance shows it.
		/// </summary>
		private LegendLayer CreateLegend()
		{
			if (ChartType != ChartType.ScatterChart && ChartType != ChartType.PolarChart && ChartType != ChartType.HeatMapChart)
				return null;
			if (!((LegendAppearance)component.GetChartAppearance(ChartAppearanceTypes.Legend)).Visible)
				return null;
			IconLegendLayer legend = new IconLegendLayer(component, this);
			legend.chart = chartLayer;
			return legend;
		}

		/// <summary>
		/// Draws the crosshair through the pointer when it is inside the plot; for a polar chart
		/// its centre and radius are the polar layer's.
		/// </summary>
		private void AddCrossHair(Rectangle plot)
		{
			if (!plot.Contains(crossHairPoint))
				return;
			CrossHairLayer crossHair = new CrossHairLayer(component, this);
			crossHair.ChartType = ChartType;
			crossHair.hairx = crossHairPoint.X;
			crossHair.hairy = crossHairPoint.Y;
			PolarLayer polar = chartLayer as PolarLayer;
			if (polar != null)
			{
				crossHair.Center = polar.CenterResolved;
				crossHair.Radius = polar.RadiusResolved;
			}
			crossHair.SetBounds(plot);
			crossHair.FillSceneGraph(scene);
		}

		/// <summary>
		/// Builds the scene of the chart within the bounds and draws it.
		/// </summary>
		public void Render(Graphics g, Rectangle bounds)
		{
			foreach (Primitive primitive in CreateSceneGraph(bounds))
			{
				if (DrawItem != null)
					DrawItem(this, new ChartDrawItemEventArgs(primitive));
				primitive.Render(g);
			}
			g.ResetTransform();
		}

		/// <summary>
		/// The filtered data of a data appearance, read again when its source or its settings
		/// changed.
		/// </summary>
		private IChartData LoadData(DataAppearance dataAppearance)
		{
			if (dataAppearance.IsDirty || !loadedData.Contains(dataAppearance))
			{
				object dataSource = dataAppearance.DataSource;
				IChartData adapter = dataSource == null ? null : ChartDataAdapter.CreateAdapter(dataSource, null, null, null);
				loadedData[dataAppearance] = adapter == null ? null : new ChartDataFilter(adapter, dataAppearance.SwapRowsAndColumns);
				dataAppearance.SetDirty(false);
			}
			return (IChartData)loadedData[dataAppearance];
		}

		/// <summary>
		/// The axes of the chart type.
		/// </summary>
		private void BuildGrid()
		{
			grid.Clear();
			switch (ChartType)
			{
				case ChartType.GanttChart:
					grid["X"] = new TimeAxis(component, this, AxisNumber.X_Axis);
					grid["Y"] = new GroupedLabelAxis(component, this, AxisNumber.Y_Axis);
					break;
				case ChartType.StepLineChart:
				case ChartType.StepAreaChart:
					grid["X"] = new TimeAxis(component, this, AxisNumber.X_Axis);
					grid["Y"] = new NumericRuler();
					break;
				default:
					grid["X"] = new NumericRuler();
					grid["Y"] = new NumericRuler();
					break;
			}
			grid["X2"] = new NumericRuler();
			grid["Y2"] = new NumericRuler();
		}

		/// <summary>
		/// The layers of the chart type, in drawing order.
		/// </summary>
		private ArrayList CreateLayers()
		{
			ArrayList layers = new ArrayList();
			// The axes that draw come first, so the chart is drawn over their grid.
			foreach (string name in new string[] { "Y", "X" })
			{
				if (grid[name] is Axis)
					layers.Add(grid[name]);
			}
			chartLayer = null;
			switch (ChartType)
			{
				case ChartType.ColumnChart:
				case ChartType.StackColumnChart:
					ColumnLayer column = new ColumnLayer(component, this);
					column.Stacked = ChartType == ChartType.StackColumnChart;
					chartLayer = column;
					break;
				case ChartType.HeatMapChart:
					chartLayer = new HeatMapLayer(component, this);
					break;
				case ChartType.GanttChart:
					chartLayer = new GanttLayer(component, this);
					break;
				case ChartType.StepLineChart:
				case ChartType.StepAreaChart:
					chartLayer = new StepLineLayer(component, this, ChartType == ChartType.StepAreaChart);
					break;
				case ChartType.ScatterChart:
					chartLayer = new ScatterLayer(component, this);
					break;
				case ChartType.PolarChart:
					chartLayer = new PolarLayer(component, this);
					break;
				case ChartType.ScatterLineChart:
					// The line and the scatter each draw the data of their own part.
					ScatterLineAppearance scatterLine = (ScatterLineAppearance)component.GetChartAppearance(ChartAppearanceTypes.ScatterLine);
					LineLayer line = new LineLayer(component, this);
					line.ChartData = LoadData(scatterLine.LineData);
					layers.Add(line);
					chartLayer = new ScatterLayer(component, this);
					chartLayer.ChartData = LoadData(scatterLine.ScatterData);
					break;
				case ChartType.BarChart:
				case ChartType.StackBarChart:
					BarLayer bar = new BarLayer(component, this);
					bar.Stacked = ChartType == ChartType.StackBarChart;
					chartLayer = bar;
					break;
				case ChartType.LineChart:
					chartLayer = new LineLayer(component, this);
					break;
				case ChartType.SplineChart:
					chartLayer = new SplineLayer(component, this);
					break;
				case ChartType.SplineAreaChart:
					chartLayer = new SplineAreaLayer(component, this);
					break;
				case ChartType.ColumnLineChart:
					layers.Add(new ColumnLayer(component, this));
					chartLayer = new LineLayer(component, this);
					break;
			}
			if (chartLayer != null)
				layers.Add(chartLayer);
			return layers;
		}

		/// <summary>
		/// Gives the time axis the dates of the data and the grouped axis its labels, before any
		/// axis draws.
		/// </summary>
		private void SetupAxes()
		{
			TimeAxis time = grid["X"] as TimeAxis;
			if (time == null)
				return;
			GanttLayer gantt = chartLayer as GanttLayer;
			if (gantt != null)
			{
				((GroupedLabelAxis)grid["Y"]).GroupedLabelProvider = gantt.GanttData.Series;
				time.Minimum = gantt.GanttData.Series.MinDateTime;
				time.Maximum = gantt.GanttData.Series.MaxDateTime;
				return;
			}
			DateTime min = DateTime.MaxValue;
			DateTime max = DateTime.MinValue;
			for (int i = 0; i < data.GetRowCount(); i++)
			{
				DateTime date = (DateTime)data.GetObjectValue(i, time.DateColumn);
				if (date < min)
					min = date;
				if (date > max)
					max = date;
			}
			time.Minimum = min;
			time.Maximum = max;
		}

		#endregion Scene
	}
}
