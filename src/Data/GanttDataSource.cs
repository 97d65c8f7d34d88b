/*
 * Holds the series collection a Gantt chart reads; GanttDataAdapter makes each series a row and
 * each item a column.
 */
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// Provides data source for Gantt Charts
	/// </summary>
	public class GanttDataSource
	{
		#region Properties

		public GanttSeriesCollection Series
		{
			get 
			{
				return _series;
			}
			set
			{
				_series = value;
			}
		}
		#endregion

		#region Private Data Members
		
		private GanttSeriesCollection _series = new GanttSeriesCollection();
		#endregion
	}
}
