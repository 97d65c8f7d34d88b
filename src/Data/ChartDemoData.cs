using System;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// The sample table a chart shows in place of its own data: three rows of three numbers.
	/// The scatter and bubble layers read it from fixed columns.
	/// </summary>
	public class ChartDemoData : ArrayToChartAdapter
	{
		/// <summary>
		/// The sample table.
		/// </summary>
		public ChartDemoData() : base(new double[,] { { 1, 4, 2 }, { 2, 2, 5 }, { 3, 5, 3 } })
		{
		}
	}
}
