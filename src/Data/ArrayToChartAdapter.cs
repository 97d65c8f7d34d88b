#region Using directives

using System;
using System.Collections;

#endregion

namespace Infragistics.UltraChart.Data
{
	#region ArrayToChartAdapter

	/// <summary>
	/// Charts a numeric array: rank 1 is one row, rank 2 is indexed [row, column].
	/// </summary>
	public class ArrayToChartAdapter : DataTableToChartAdapter
	{
		/// <summary>
		/// Charts a copy of the array.
		/// </summary>
		public ArrayToChartAdapter(Array data) : base(MakeTable(Rows(data), null))
		{
		}

		/// <summary>
		/// The rows of the array.
		/// </summary>
		private static IList Rows(Array data)
		{
			if (data.Rank == 1)
			{
				return new object[] { data };
			}
			object[] rows = new object[data.GetLength(0)];
			for (int i = 0; i < rows.Length; i++)
			{
				object[] cells = new object[data.GetLength(1)];
				for (int j = 0; j < cells.Length; j++)
				{
					cells[j] = data.GetValue(i, j);
				}
				rows[i] = cells;
			}
			return rows;
		}
	}

	#endregion
}
