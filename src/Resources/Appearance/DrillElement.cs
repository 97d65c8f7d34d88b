using System;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A drill-down level: a click on the element at ID shows DataSource as a ChartType chart.
	/// </summary>
	[Serializable]
	public class DrillElement
	{
		private DrillDownID id;
		private ChartType chartType;
		private object dataSource;
		private IDrillDown drillDown;

		/// <summary>
		/// The level reached from the element at the ID, told to the callback (or null).
		/// </summary>
		public DrillElement(DrillDownID id, ChartType chartType, object dataSource, IDrillDown drillDown)
		{
			this.id = id;
			this.chartType = chartType;
			this.dataSource = dataSource;
			this.drillDown = drillDown;
		}

		/// <summary>
		/// The row and column of the element clicked.
		/// </summary>
		public DrillDownID ID
		{
			get { return id; }
		}

		/// <summary>
		/// The chart type shown after the drill.
		/// </summary>
		public ChartType ChartType
		{
			get { return chartType; }
		}

		/// <summary>
		/// The data shown after the drill.
		/// </summary>
		public object DataSource
		{
			get { return dataSource; }
		}

		/// <summary>
		/// The callback told of the drill, or null.
		/// </summary>
		public IDrillDown DrillDown
		{
			get { return drillDown; }
		}
	}
}
