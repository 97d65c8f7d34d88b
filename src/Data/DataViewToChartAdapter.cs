#region Using directives

using System.Data;

#endregion

namespace Infragistics.UltraChart.Data
{
	#region DataViewToChartAdapter

	/// <summary>
	/// Charts the rows of a DataView in the view's sort order and through its filter.
	/// </summary>
	public class DataViewToChartAdapter : DataTableToChartAdapter
	{
		/// <summary>
		/// Charts a copy of the rows the view shows.
		/// </summary>
		public DataViewToChartAdapter(DataView view) : base(view.ToTable())
		{
		}
	}

	#endregion
}
