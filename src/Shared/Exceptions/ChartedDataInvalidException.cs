using System;

namespace Infragistics.UltraChart.Shared.Exceptions
{
	/// <summary>
	/// The error that indicates the charted data error has occurred during Charting.
	/// </summary>
	public class ChartedDataInvalidException : System.Exception
	{
		/// <summary>
		/// Thrown for errors in the data being charted. The constructors only pass their arguments
		/// on to System.Exception.
		/// </summary>
		public ChartedDataInvalidException() : base()
		{
		}

		public ChartedDataInvalidException(string message) : base(message)
		{
		}

		public ChartedDataInvalidException(string message, System.Exception innerEx) : base(message, innerEx)
		{
		}
	}
}
