namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// A view of chart data that leaves some columns out.
	/// </summary>
	public interface IChartDataFilter
	{
		/// <summary>
		/// Index in the view of a real column; -1 if the column is left out or does not exist.
		/// </summary>
		int GetFilteredColumnNumber(int column);

		/// <summary>
		/// True if the view's rows are the real columns and its columns the real rows.
		/// </summary>
		bool GetSwapRowsAndColumns();

		/// <summary>
		/// True if the real column exists and is in the view.
		/// </summary>
		bool IsColumnIncluded(int column);

		/// <summary>
		/// Real row of a row of the view; -1 if there is none.
		/// </summary>
		int GetRealRowNumber(int row);

		/// <summary>
		/// Real column of a column of the view; -1 if there is none.
		/// </summary>
		int GetRealColumnNumber(int column);

		/// <summary>
		/// Puts a real column into the view or leaves it out.
		/// </summary>
		void IncludeColumn(int column, bool include);

		/// <summary>
		/// The unfiltered data.
		/// </summary>
		IChartData GetRawData();
	}
}
