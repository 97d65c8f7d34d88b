namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// The exponent range of a logarithmic ruler.
	/// </summary>
	public interface IMapLog
	{
		/// <summary>
		/// Base of the logarithm.
		/// </summary>
		double LogBase { get; set; }

		/// <summary>
		/// Exponent of the minimum in effect.
		/// </summary>
		double Exponent_min { get; }

		/// <summary>
		/// Exponent of the maximum in effect.
		/// </summary>
		double Exponent_max { get; }

		/// <summary>
		/// Exponent_max minus Exponent_min.
		/// </summary>
		double Exponent_Range { get; }

		/// <summary>
		/// Exponent at the window minimum.
		/// </summary>
		double ExponentWindowMin { get; }

		/// <summary>
		/// Exponent at the window maximum.
		/// </summary>
		double ExponentWindowMax { get; }

		/// <summary>
		/// ExponentWindowMax minus ExponentWindowMin.
		/// </summary>
		double ExponentWindowRange { get; }
	}
}
