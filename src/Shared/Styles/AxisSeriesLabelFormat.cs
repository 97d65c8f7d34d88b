using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region AxisSeriesLabelFormat

	/// <summary>
	/// What an axis series label shows.
	/// </summary>
	public enum AxisSeriesLabelFormat
	{
		/// <summary>
		/// The series label.
		/// </summary>
		SeriesLabel,

		/// <summary>
		/// Nothing besides the item labels.
		/// </summary>
		None,

		/// <summary>
		/// A format string given by the user.
		/// </summary>
		Custom
	}

	#endregion AxisSeriesLabelFormat
}
