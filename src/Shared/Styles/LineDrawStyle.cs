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
		/// A dashed line.
		/// </summary>
		Dash,

		/// <summary>
		/// A dotted line.
		/// </summary>
		Dot,

		/// <summary>
		/// A line of dashes and dots.
		/// </summary>
		DashDot
	}

	#endregion LineDrawStyle
}
