#region Using directives

using System;
using System.Collections;
using System.Data;

#endregion

namespace Infragistics.UltraChart.Data
{
	#region XMLToChartAdapter

	/// <summary>
	/// Charts a table read from an XML file, whose cells are all text: numbers and ISO dates in
	/// the text are charted as such.
	/// </summary>
	public class XMLToChartAdapter : DataTableToChartAdapter
	{
		/// <summary>
		/// Charts the given table of text cells.
		/// </summary>
		public XMLToChartAdapter(DataTable table) : base(Parse(table))
		{
		}

		/// <summary>
		/// Copies the table with each cell's text parsed.
		/// </summary>
		private static DataTable Parse(DataTable table)
		{
			ArrayList rows = new ArrayList();
			ArrayList labels = new ArrayList();
			foreach (DataColumn column in table.Columns)
			{
				labels.Add(column.ColumnName);
			}
			foreach (DataRow row in table.Rows)
			{
				object[] cells = new object[table.Columns.Count];
				for (int i = 0; i < cells.Length; i++)
				{
					cells[i] = row[i] is DBNull ? null : ParseCell(row[i].ToString());
				}
				rows.Add(cells);
			}
			return MakeTable(rows, labels);
		}
	}

	#endregion
}
