namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// The visible window of a ruler given as scroll position and scale.
	/// </summary>
	public interface IScrollScaleWindow
	{
		/// <summary>
		/// Position of the window in the free space, from 0 at the start to 1 at the end.
		/// </summary>
		double Scroll { get; set; }

		/// <summary>
		/// Fraction of the range that the window covers.
		/// </summary>
		double Scale { get; set; }
	}
}
