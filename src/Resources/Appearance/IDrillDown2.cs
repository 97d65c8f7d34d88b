using System;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A drill-down callback that is also told after the switch, unless it cancels.
	/// </summary>
	public interface IDrillDown2 : IDrillDown
	{
		/// <summary>
		/// When true after Drill, PostDrill is not called.
		/// </summary>
		bool Cancel { get; }

		/// <summary>
		/// Called after the chart switched to the chart type and data source.
		/// </summary>
		void PostDrill(int row, int column, ChartType chartType, object dataSource);
	}
}
