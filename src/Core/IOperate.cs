namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// The data bounds of a ruler and of its visible window.
	/// </summary>
	public interface IOperate
	{
		/// <summary>
		/// Minimum data value.
		/// </summary>
		object Minimum { get; set; }

		/// <summary>
		/// Maximum data value.
		/// </summary>
		object Maximum { get; set; }

		/// <summary>
		/// Minimum of the visible window.
		/// </summary>
		object WindowMinimum { get; set; }

		/// <summary>
		/// Maximum of the visible window.
		/// </summary>
		object WindowMaximum { get; set; }

		/// <summary>
		/// WindowMaximum minus WindowMinimum.
		/// </summary>
		object WindowRange { get; }

		/// <summary>
		/// Maximum minus Minimum.
		/// </summary>
		object TotalRange { get; }

		/// <summary>
		/// The zero of the ruler's data type.
		/// </summary>
		object Zero { get; }
	}
}
