namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// The kind of values a ruler holds.
	/// </summary>
	public enum RulerGenre
	{
		/// <summary>
		/// Values on a continuous scale, such as numbers or dates.
		/// </summary>
		Continuous
	}
}
