namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// How the distance between two ticks of a ruler is given.
	/// </summary>
	public enum AxisTickStyle
	{
		/// <summary>
		/// TickInterval gives the distance in data units.
		/// </summary>
		DataInterval,
		/// <summary>
		/// TickPercentage gives the distance as a percentage of the total range.
		/// </summary>
		Percentage
	}
}
