namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// Maps data values of a ruler to screen coordinates and back.
	/// </summary>
	public interface IMapWindow
	{
		/// <summary>
		/// Maps a data value to a screen coordinate.
		/// </summary>
		double Map(object d_i);

		/// <summary>
		/// Maps a screen coordinate back to a data value.
		/// </summary>
		object MapInverse(double d_i);

		/// <summary>
		/// True if the data value lies inside the visible window and the range in effect.
		/// </summary>
		bool ItemVisible(object d_i);

		/// <summary>
		/// Screen coordinate of the window minimum.
		/// </summary>
		double MapMinimum { get; set; }

		/// <summary>
		/// Screen coordinate of the window maximum.
		/// </summary>
		double MapMaximum { get; set; }

		/// <summary>
		/// MapMaximum minus MapMinimum.
		/// </summary>
		double MapRange { get; }
	}
}
