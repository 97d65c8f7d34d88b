using System;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Handles a click on a data element (or the sender "Drill.Prev" to go back) for drill-down.
	/// </summary>
	public delegate void DrillDownEventHandler(object sender, ChartDataEventArgs e);
}
