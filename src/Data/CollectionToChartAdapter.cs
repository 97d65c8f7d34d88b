#region Using directives

using System.Collections;

#endregion

namespace Infragistics.UltraChart.Data
{
	#region CollectionToChartAdapter

	/// <summary>
	/// Charts the items of a collection as IListToChartAdapter charts a list.
	/// </summary>
	public class CollectionToChartAdapter : IListToChartAdapter
	{
		/// <summary>
		/// Charts a copy of the collection's items.
		/// </summary>
		public CollectionToChartAdapter(CollectionBase data) : base((IList)data)
		{
		}
	}

	#endregion
}
