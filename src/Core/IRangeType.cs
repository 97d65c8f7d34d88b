using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// The kind and the type of the values a ruler holds.
	/// </summary>
	public interface IRangeType
	{
		/// <summary>
		/// Kind of the values.
		/// </summary>
		RulerGenre Genre { get; }

		/// <summary>
		/// Type of the values.
		/// </summary>
		System.Type Type { get; }
	}
}
