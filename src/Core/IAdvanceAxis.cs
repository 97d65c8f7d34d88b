using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// A ruler or axis as the layers use it: mapping, bounds and the range in effect.
	/// </summary>
	public interface IAdvanceAxis : IMapWindow, IOperate
	{
		/// <summary>
		/// Whether the range follows the data or RangeMin and RangeMax.
		/// </summary>
		AxisRangeType RangeType { get; set; }

		/// <summary>
		/// Lower bound of a custom range.
		/// </summary>
		object RangeMin { get; set; }

		/// <summary>
		/// Upper bound of a custom range.
		/// </summary>
		object RangeMax { get; set; }

		/// <summary>
		/// RangeMax minus RangeMin.
		/// </summary>
		object RangeRange { get; }
	}
}
