namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// Labels of items grouped in series, as a grouped label axis shows them.
	/// </summary>
	public interface IProvideGroupedLabels
	{
		/// <summary>
		/// Number of series.
		/// </summary>
		int SeriesCountTotal { get; }

		/// <summary>
		/// Number of items over all series.
		/// </summary>
		int ItemCountTotal { get; }

		/// <summary>
		/// Number of items in a series.
		/// </summary>
		int GetItemCountSeries(int seriesIndex);

		/// <summary>
		/// Label of a series.
		/// </summary>
		string GetSeriesLabel(int seriesIndex);

		/// <summary>
		/// Label of an item within a series.
		/// </summary>
		string GetItemLabel(int seriesIndex, int itemIndex);
	}
}
