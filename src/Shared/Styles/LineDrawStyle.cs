using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region LineDrawStyle

	/// <summary>
	/// The dash pattern used to draw a line.
	/// </summary>
	public enum LineDrawStyle
	{
		/// <summary>
		/// A solid line.
		/// </summary>
		Solid,

		/// <summary>
		/// A line of dashes.
		/// </summary>
		Dash,

		/// <summary>
		/// A line of dots.
		/// </summary>
		Dot,

		/// <summary>
		/// Dashes and dots in turn.
		/// </summary>
		DashDot,

		/// <summary>
		/// A dash and two dots in turn.
		/// </summary>
		DashDotDot
	}

	#endregion LineDrawStyle
}
