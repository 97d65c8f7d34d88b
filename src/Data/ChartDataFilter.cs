#region Using directives

using System;
using System.Collections;

#endregion

namespace Infragistics.UltraChart.Data
{
	#region ChartDataFilter

	/// <summary>
	/// A view of chart data without the columns left out through IncludeColumn; every column is
	/// in the view until then. Column indices of the view count only the columns in it, and the
	/// ranges are computed over those columns. Swapped, the view is turned over: its rows are the
	/// real columns in it and its columns the real rows.
	/// </summary>
	public class ChartDataFilter : ChartDataAdapter, IChartDataFilter
	{
		private IChartData rawData;

		/// <summary>
		/// Real column numbers left out of the view.
		/// </summary>
		private ArrayList excluded = new ArrayList();

		private bool swapRowsAndColumns;

		/// <summary>
		/// Views the given data with all of its columns.
		/// </summary>
		public ChartDataFilter(IChartData data) : this(data, false)
		{
		}

		/// <summary>
		/// Views the given data with all of its columns, turned over when rows and columns swap.
		/// </summary>
		public ChartDataFilter(IChartData data, bool swapRowsAndColumns)
		{
			rawData = data;
			this.swapRowsAndColumns = swapRowsAndColumns;
		}

		#region IChartDataFilter

		/// <summary>
		/// Index in the view of a real column; -1 if the column is left out or does not exist.
		/// </summary>
		public int GetFilteredColumnNumber(int column)
		{
			if (!IsColumnIncluded(column))
			{
				return -1;
			}
			int filtered = 0;
			for (int i = 0; i < column; i++)
			{
				if (IsColumnIncluded(i))
				{
					filtered++;
				}
			}
			return filtered;
		}

		/// <summary>
		/// True if the view's rows are the real columns and its columns the real rows.
		/// </summary>
		public bool GetSwapRowsAndColumns()
		{
			return swapRowsAndColumns;
		}

		/// <summary>
		/// True if the real column exists and is in the view.
		/// </summary>
		public bool IsColumnIncluded(int column)
		{
			return column >= 0 && column < rawData.GetColumnCount() && !excluded.Contains(column);
		}

		/// <summary>
		/// Real row of a row of the view; -1 if there is none.
		/// </summary>
		public int GetRealRowNumber(int row)
		{
			return (row >= 0 && row < GetRowCount()) ? row : -1;
		}

		/// <summary>
		/// Real column of a column of the view; -1 if there is none.
		/// </summary>
		public int GetRealColumnNumber(int column)
		{
			for (int i = 0; column >= 0 && i < rawData.GetColumnCount(); i++)
			{
				if (IsColumnIncluded(i) && column-- == 0)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Puts a real column into the view or leaves it out.
		/// </summary>
		public void IncludeColumn(int column, bool include)
		{
			excluded.Remove(column);
			if (!include)
			{
				excluded.Add(column);
			}
			staleMinMax = true;
		}

		/// <summary>
		/// The unfiltered data.
		/// </summary>
		public IChartData GetRawData()
		{
			return rawData;
		}

		#endregion

		#region ChartDataAdapter

		/// <summary>
		/// Number of rows.
		/// </summary>
		public override int GetRowCount()
		{
			return swapRowsAndColumns ? GetIncludedColumnCount() : rawData.GetRowCount();
		}

		/// <summary>
		/// Number of columns in the view.
		/// </summary>
		public override int GetColumnCount()
		{
			return swapRowsAndColumns ? rawData.GetRowCount() : GetIncludedColumnCount();
		}

		/// <summary>
		/// Number of real columns in the view.
		/// </summary>
		private int GetIncludedColumnCount()
		{
			int count = 0;
			for (int i = 0; i < rawData.GetColumnCount(); i++)
			{
				if (IsColumnIncluded(i))
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Numeric value of a cell; 0 for a cell that is not numeric.
		/// </summary>
		public override double GetValue(int row, int column)
		{
			if (swapRowsAndColumns)
				return rawData.GetValue(column, GetRealColumnNumber(row));
			return rawData.GetValue(row, GetRealColumnNumber(column));
		}

		/// <summary>
		/// Raw value of a cell; null for a missing or empty cell.
		/// </summary>
		public override object GetObjectValue(int row, int column)
		{
			if (swapRowsAndColumns)
				return rawData.GetObjectValue(column, GetRealColumnNumber(row));
			return rawData.GetObjectValue(row, GetRealColumnNumber(column));
		}

		/// <summary>
		/// Text of a cell; empty for a missing cell.
		/// </summary>
		public override string GetStringValue(int row, int column)
		{
			if (swapRowsAndColumns)
				return rawData.GetStringValue(column, GetRealColumnNumber(row));
			return rawData.GetStringValue(row, GetRealColumnNumber(column));
		}

		/// <summary>
		/// Label of a row.
		/// </summary>
		public override object GetRowLabel(int row)
		{
			return swapRowsAndColumns ? rawData.GetColumnLabel(GetRealColumnNumber(row)) : rawData.GetRowLabel(row);
		}

		/// <summary>
		/// Label of a column.
		/// </summary>
		public override object GetColumnLabel(int column)
		{
			return swapRowsAndColumns ? rawData.GetRowLabel(column) : rawData.GetColumnLabel(GetRealColumnNumber(column));
		}

		/// <summary>
		/// True if the index is valid and the column holds numbers.
		/// </summary>
		public override bool IsColumnNumeric(int column)
		{
			if (swapRowsAndColumns)
				return IsEachCell(column, row => IsColumnNumeric(row, column));
			return rawData.IsColumnNumeric(GetRealColumnNumber(column));
		}

		/// <summary>
		/// True if the cell holds a number.
		/// </summary>
		public override bool IsColumnNumeric(int row, int column)
		{
			if (swapRowsAndColumns)
				return rawData.IsColumnNumeric(column, GetRealColumnNumber(row));
			return rawData.IsColumnNumeric(row, GetRealColumnNumber(column));
		}

		/// <summary>
		/// True if the index is valid and the column holds dates.
		/// </summary>
		public override bool IsColumnDateTime(int column)
		{
			if (swapRowsAndColumns)
				return IsEachCell(column, row => GetObjectValue(row, column) is DateTime);
			return rawData.IsColumnDateTime(GetRealColumnNumber(column));
		}

		/// <summary>
		/// True if the index is valid and the column holds text.
		/// </summary>
		public override bool IsColumnString(int column)
		{
			if (swapRowsAndColumns)
				return IsEachCell(column, row => GetObjectValue(row, column) is string);
			return rawData.IsColumnString(GetRealColumnNumber(column));
		}

		/// <summary>
		/// True if the column of the swapped view exists and the test holds for each of its rows.
		/// </summary>
		private bool IsEachCell(int column, Predicate<int> test)
		{
			if (column < 0 || column >= GetColumnCount())
			{
				return false;
			}
			for (int row = 0; row < GetRowCount(); row++)
			{
				if (!test(row))
				{
					return false;
				}
			}
			return true;
		}

		#endregion
	}

	#endregion
}
