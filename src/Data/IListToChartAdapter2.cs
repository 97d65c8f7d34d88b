#region Using directives

using System.Collections;
using System.ComponentModel;

#endregion

namespace Infragistics.UltraChart.Data
{
	#region IListToChartAdapter2

	/// <summary>
	/// Charts a binding list: a row per item and a column per item property.
	/// </summary>
	public class IListToChartAdapter2 : DataTableToChartAdapter
	{
		/// <summary>
		/// Charts a copy of the list's property values.
		/// </summary>
		public IListToChartAdapter2(IList list) : base(Read(list))
		{
		}

		/// <summary>
		/// Reads the properties the list names (ITypedList) or those of its first item; an item
		/// that is not of a property's component type gives an empty cell.
		/// </summary>
		private static System.Data.DataTable Read(IList list)
		{
			PropertyDescriptorCollection properties = list is ITypedList ? ((ITypedList)list).GetItemProperties(null)
				: list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : PropertyDescriptorCollection.Empty;
			ArrayList labels = new ArrayList();
			ArrayList rows = new ArrayList();
			foreach (PropertyDescriptor property in properties)
			{
				labels.Add(property.Name);
			}
			foreach (object item in list)
			{
				object[] cells = new object[properties.Count];
				for (int i = 0; i < cells.Length; i++)
				{
					cells[i] = properties[i].ComponentType.IsInstanceOfType(item) ? properties[i].GetValue(item) : null;
				}
				rows.Add(cells);
			}
			return MakeTable(rows, labels);
		}
	}

	#endregion
}
