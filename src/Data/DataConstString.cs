namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// Messages of the data adapters.
	/// </summary>
	public static class DataConstString
	{
		/// <summary>
		/// Message of the exception thrown for a data source of an unsupported type.
		/// </summary>
		public const string DataExcpText = "The data source is of a type that cannot be charted.";
	}
}
