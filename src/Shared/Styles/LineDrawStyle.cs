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
		Solid
	}

	#endregion LineDrawStyle
}
