namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// How a ruler maps numbers to screen space.
	/// </summary>
	public enum NumericAxisType
	{
		/// <summary>
		/// Even spacing of values; the default.
		/// </summary>
		Linear = 0,
		/// <summary>
		/// Even spacing of exponents in the ruler's LogBase.
		/// </summary>
		Logarithmic
	}
}
