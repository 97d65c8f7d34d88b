using System;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Told when the chart drills down from a data element.
	/// </summary>
	public interface IDrillDown
	{
		/// <summary>
		/// Called before the chart switches to the chart type and data source of the element at
		/// the row and column.
		/// </summary>
		void Drill(int row, int column, ChartType chartType, object dataSource);
	}
}
