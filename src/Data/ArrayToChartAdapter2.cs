namespace Infragistics.UltraChart.Data
{
	#region ArrayToChartAdapter2

	/// <summary>
	/// Charts an object array, jagged arrays included, as IListToChartAdapter charts a list.
	/// </summary>
	public class ArrayToChartAdapter2 : IListToChartAdapter
	{
		/// <summary>
		/// Charts a copy of the array.
		/// </summary>
		public ArrayToChartAdapter2(object[] data) : base(data)
		{
		}
	}

	#endregion
}
