namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// A row x column table of chart data: rows are series, columns are items.
	/// </summary>
	public interface IChartData
	{
		/// <summary>
		/// Number of rows (series).
		/// </summary>
		int GetRowCount();

		/// <summary>
		/// Number of columns (items).
		/// </summary>
		int GetColumnCount();

		/// <summary>
		/// Numeric value of a cell; 0 for a cell that is not numeric.
		/// </summary>
		double GetValue(int row, int column);

		/// <summary>
		/// Raw value of a cell; null for a missing or empty cell.
		/// </summary>
		object GetObjectValue(int row, int column);

		/// <summary>
		/// Text of a cell; never null.
		/// </summary>
		string GetStringValue(int row, int column);

		/// <summary>
		/// Label of a row.
		/// </summary>
		object GetRowLabel(int row);

		/// <summary>
		/// Label of a column.
		/// </summary>
		object GetColumnLabel(int column);

		/// <summary>
		/// True if the index is valid and the column holds numbers.
		/// </summary>
		bool IsColumnNumeric(int column);

		/// <summary>
		/// True if the cell holds a number.
		/// </summary>
		bool IsColumnNumeric(int row, int column);

		/// <summary>
		/// True if the index is valid and the column holds dates.
		/// </summary>
		bool IsColumnDateTime(int column);

		/// <summary>
		/// True if the index is valid and the column holds text.
		/// </summary>
		bool IsColumnString(int column);

		/// <summary>
		/// Greatest numeric value.
		/// </summary>
		double GetDataMax();

		/// <summary>
		/// Least numeric value.
		/// </summary>
		double GetDataMin();

		/// <summary>
		/// Greatest numeric value of a column; 0 for an invalid index.
		/// </summary>
		double GetDataMaxColumn(int column);

		/// <summary>
		/// Least numeric value of a column; 0 for an invalid index.
		/// </summary>
		double GetDataMinColumn(int column);

		/// <summary>
		/// Greatest numeric value of a row; 0 for an invalid index.
		/// </summary>
		double GetDataMaxRow(int row);

		/// <summary>
		/// Least numeric value of a row; 0 for an invalid index.
		/// </summary>
		double GetDataMinRow(int row);

		/// <summary>
		/// If true, the ranges are stretched to include zero.
		/// </summary>
		void SetZeroAlignment(bool zero);

		/// <summary>
		/// Takes the row labels from a column.
		/// </summary>
		void SetRowLabelsColumn(int column);

		/// <summary>
		/// The column the row labels come from, or -1.
		/// </summary>
		int GetRowLabelsColumn();

		/// <summary>
		/// If true, the chart labels with row labels instead of column labels.
		/// </summary>
		void SetUseRowLabels(bool use);

		/// <summary>
		/// True if the chart labels with row labels.
		/// </summary>
		bool GetUseRowLabels();
	}
}
