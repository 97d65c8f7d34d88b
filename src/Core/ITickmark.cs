using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// Mapping mode and tick generation of a ruler.
	/// </summary>
	public interface ITickmark
	{
		/// <summary>
		/// Linear or logarithmic mapping.
		/// </summary>
		NumericAxisType RulerType { get; set; }

		/// <summary>
		/// Whether TickInterval or TickPercentage gives the tick distance.
		/// </summary>
		AxisTickStyle TickStyle { get; set; }

		/// <summary>
		/// Distance between two ticks in data units.
		/// </summary>
		object TickInterval { get; set; }

		/// <summary>
		/// Distance between two ticks as a percentage of the total range.
		/// </summary>
		double TickPercentage { get; set; }

		/// <summary>
		/// Whether ticks are placed so that one falls on zero.
		/// </summary>
		bool ZeroAlign { get; set; }

		/// <summary>
		/// Walks the window and calls AtMajor and AtMinor for each tick.
		/// </summary>
		void GenerateTicks();

		/// <summary>
		/// Called for each major tick with its value and screen coordinate.
		/// </summary>
		void AtMajor(object val, double mappedValue);

		/// <summary>
		/// Called for each minor tick with its value and screen coordinate.
		/// </summary>
		void AtMinor(object val, double mappedValue);
	}
}
