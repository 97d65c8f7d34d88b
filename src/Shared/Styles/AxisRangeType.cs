namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// How the range of a ruler or axis is chosen.
	/// </summary>
	public enum AxisRangeType
	{
		/// <summary>
		/// The range follows the data (Minimum and Maximum); the default.
		/// </summary>
		Automatic = 0,
		/// <summary>
		/// The range is set by RangeMin and RangeMax.
		/// </summary>
		Custom
	}
}
