using System;
using System.Collections;
using System.Drawing;

using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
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
		private object dataSource;
		private IChartData data;
		private IColorModel colorModel = new SeriesColorModel(palette);
		private SceneGraph scene = new SceneGraph();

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
		/// The scene drawn last.
		/// </summary>
		public SceneGraph Scene
		{
			get { return scene; }
		}

		#endregion Properties

		#region Scene

		/// <summary>
		/// Builds the scene of the chart within the bounds.
		/// </summary>
		public SceneGraph CreateSceneGraph(Rectangle bounds)
		{
			LoadData();
			BuildGrid();
			scene = new SceneGraph();
			Rectangle plot = Rectangle.Inflate(bounds, -PlotMargin, -PlotMargin);
			foreach (ChartLayer layer in CreateLayers())
			{
				layer.SetupDataFilter();
				if (!layer.ValidateData())
				{
					scene = new SceneGraph();
					LabelStyle style = new LabelStyle();
					style.HorizontalAlign = StringAlignment.Center;
					style.VerticalAlign = StringAlignment.Center;
					scene.Add(new Text(plot, layer.GetDataInvalidMessage(), style));
					return scene;
				}
				layer.SetBounds(plot);
				layer.FillSceneGraph(scene);
			}
			return scene;
		}

		/// <summary>
		/// Builds the scene of the chart within the bounds and draws it.
		/// </summary>
		public void Render(Graphics g, Rectangle bounds)
		{
			foreach (Primitive primitive in CreateSceneGraph(bounds))
			{
				primitive.Render(g);
			}
			g.ResetTransform();
		}

		/// <summary>
		/// Reads the data again when the data source changed.
		/// </summary>
		private void LoadData()
		{
			DataAppearance dataAppearance = (DataAppearance)component.GetChartAppearance(ChartAppearanceTypes.Data);
			if (!dataAppearance.IsDirty && dataAppearance.DataSource == dataSource)
				return;
			dataSource = dataAppearance.DataSource;
			IChartData adapter = dataSource == null ? null : ChartDataAdapter.CreateAdapter(dataSource, null, null, null);
			data = adapter == null ? null : new ChartDataFilter(adapter);
			dataAppearance.SetDirty(false);
		}

		/// <summary>
		/// The axes of the chart type.
		/// </summary>
		private void BuildGrid()
		{
			grid.Clear();
			grid["X"] = new NumericRuler();
			grid["Y"] = new NumericRuler();
			grid["X2"] = new NumericRuler();
			grid["Y2"] = new NumericRuler();
		}

		/// <summary>
		/// The layers of the chart type, in drawing order.
		/// </summary>
		private ArrayList CreateLayers()
		{
			ArrayList layers = new ArrayList();
			switch (ChartType)
			{
				case ChartType.ColumnChart:
				case ChartType.StackColumnChart:
					ColumnLayer column = new ColumnLayer(component, this);
					column.Stacked = ChartType == ChartType.StackColumnChart;
					layers.Add(column);
					break;
				case ChartType.LineChart:
					layers.Add(new LineLayer(component, this));
					break;
				case ChartType.SplineChart:
					layers.Add(new SplineLayer(component, this));
					break;
				case ChartType.SplineAreaChart:
					layers.Add(new SplineAreaLayer(component, this));
					break;
				case ChartType.ColumnLineChart:
					layers.Add(new ColumnLayer(component, this));
					layers.Add(new LineLayer(component, this));
					break;
			}
			return layers;
		}

		#endregion Scene
	}
}
