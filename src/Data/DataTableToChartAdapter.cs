#region Using directives

using System;
using System.Collections;
using System.Data;
using System.Globalization;

#endregion

namespace Infragistics.UltraChart.Data
{
	#region DataTableToChartAdapter

	/// <summary>
	/// Charts a DataTable: its rows are the rows and its columns the columns. The other adapters
	/// copy their source into a table and chart that.
	/// </summary>
	public class DataTableToChartAdapter : ChartDataAdapter
	{
		private DataTable table;

		/// <summary>
		/// Charts the given table.
		/// </summary>
		public DataTableToChartAdapter(DataTable table)
		{
			this.table = table;
		}

		#region Table building

		/// <summary>
		/// Builds a table from rows of cells (each an IList) and column labels (or null). A column
		/// whose cells all have one type keeps it, one of mixed numbers holds doubles, any other
		/// holds objects; null cells are empty.
		/// </summary>
		protected static DataTable MakeTable(IList rows, IList labels)
		{
			DataTable result = new DataTable();
			int columns = labels == null ? 0 : labels.Count;
			foreach (IList row in rows)
			{
				columns = Math.Max(columns, row.Count);
			}
			for (int i = 0; i < columns; i++)
			{
				Type type = null;
				foreach (IList row in rows)
				{
					object cell = i < row.Count ? row[i] : null;
					if (cell == null || cell is DBNull || cell.GetType() == type)
					{
						continue;
					}
					type = (type == null) ? cell.GetType()
						: (IsNumber(type) && IsNumber(cell.GetType())) ? typeof(double) : typeof(object);
				}
				string label = (labels != null && i < labels.Count) ? Convert.ToString(labels[i]) : null;
				result.Columns.Add(label, type == null ? typeof(object) : type);
			}
			foreach (IList row in rows)
			{
				object[] cells = new object[columns];
				for (int i = 0; i < columns; i++)
				{
					cells[i] = (i < row.Count && row[i] != null) ? row[i] : DBNull.Value;
				}
				result.Rows.Add(cells);
			}
			return result;
		}

		/// <summary>
		/// Reads cell text: a number in the invariant culture as a double, an ISO date
		/// (yyyy-MM-dd...) as a DateTime, empty text as null, anything else as the text.
		/// </summary>
		protected static object ParseCell(string text)
		{
			double number;
			DateTime date;
			text = text.Trim();
			if (text.Length == 0)
			{
				return null;
			}
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				return number;
			}
			if (text.Length >= 10 && text[4] == '-' && text[7] == '-'
				&& DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
			{
				return date;
			}
			return text;
		}

		/// <summary>
		/// True for the integral, floating point and decimal types.
		/// </summary>
		private static bool IsNumber(Type type)
		{
			TypeCode code = Type.GetTypeCode(type);
			return code >= TypeCode.SByte && code <= TypeCode.Decimal;
		}

		#endregion

		#region ChartDataAdapter

		/// <summary>
		/// Number of rows.
		/// </summary>
		public override int GetRowCount()
		{
			return table.Rows.Count;
		}

		/// <summary>
		/// Number of columns.
		/// </summary>
		public override int GetColumnCount()
		{
			return table.Columns.Count;
		}

		/// <summary>
		/// Numeric value of a cell; 0 for a cell that is not numeric.
		/// </summary>
		public override double GetValue(int row, int column)
		{
			return IsColumnNumeric(row, column) ? Convert.ToDouble(table.Rows[row][column], CultureInfo.InvariantCulture) : 0;
		}

		/// <summary>
		/// Raw value of a cell; null for a missing or empty cell.
		/// </summary>
		public override object GetObjectValue(int row, int column)
		{
			if (row < 0 || row >= GetRowCount() || column < 0 || column >= GetColumnCount())
			{
				return null;
			}
			object cell = table.Rows[row][column];
			return cell is DBNull ? null : cell;
		}

		/// <summary>
		/// Text of a cell; empty for a missing cell.
		/// </summary>
		public override string GetStringValue(int row, int column)
		{
			object cell = GetObjectValue(row, column);
			return cell == null ? "" : cell.ToString();
		}

		/// <summary>
		/// Label of a row.
		/// </summary>
		public override object GetRowLabel(int row)
		{
			// Without a row labels column a row is labelled by its index.
			return rowLabelsColumn >= 0 ? GetStringValue(row, rowLabelsColumn) : row.ToString();
		}

		/// <summary>
		/// Label of a column.
		/// </summary>
		public override object GetColumnLabel(int column)
		{
			return (column >= 0 && column < GetColumnCount()) ? table.Columns[column].ColumnName : "";
		}

		/// <summary>
		/// True if the index is valid and the column holds numbers.
		/// </summary>
		public override bool IsColumnNumeric(int column)
		{
			// The row labels column gives labels, not values.
			return column >= 0 && column < GetColumnCount() && column != rowLabelsColumn
				&& IsNumber(table.Columns[column].DataType);
		}

		/// <summary>
		/// True if the cell holds a number.
		/// </summary>
		public override bool IsColumnNumeric(int row, int column)
		{
			object cell = GetObjectValue(row, column);
			return cell != null && column != rowLabelsColumn && IsNumber(cell.GetType());
		}

		/// <summary>
		/// True if the index is valid and the column holds dates.
		/// </summary>
		public override bool IsColumnDateTime(int column)
		{
			return column >= 0 && column < GetColumnCount() && table.Columns[column].DataType == typeof(DateTime);
		}

		/// <summary>
		/// True if the index is valid and the column holds text.
		/// </summary>
		public override bool IsColumnString(int column)
		{
			return column >= 0 && column < GetColumnCount() && table.Columns[column].DataType == typeof(string);
		}

		#endregion
	}

	#endregion
}
