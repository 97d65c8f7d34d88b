#region Using directives

using System.Collections;

#endregion

namespace Infragistics.UltraChart.Data
{
	#region IListToChartAdapter

	/// <summary>
	/// Charts a list: a list of lists or arrays gives a row per element, any other list one row
	/// with a column per element.
	/// </summary>
	public class IListToChartAdapter : DataTableToChartAdapter
	{
		/// <summary>
		/// Charts a copy of the list.
		/// </summary>
		public IListToChartAdapter(IList list) : base(MakeTable(Rows(list), null))
		{
		}

		/// <summary>
		/// The rows of the list; an element that is not a list becomes a row of one cell when
		/// other elements are lists.
		/// </summary>
		private static IList Rows(IList list)
		{
			bool nested = false;
			foreach (object item in list)
			{
				nested |= item is IList;
			}
			if (!nested)
			{
				return new object[] { list };
			}
			ArrayList rows = new ArrayList();
			foreach (object item in list)
			{
				rows.Add(item is IList ? item : new object[] { item });
			}
			return rows;
		}
	}

	#endregion
}
