using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region LineCapStyle

	/// <summary>
	/// The shape drawn at the start or end of a line.
	/// </summary>
	public enum LineCapStyle
	{
		/// <summary>
		/// The line ends without a cap.
		/// </summary>
		NoAnchor,

		/// <summary>
		/// The line ends with an arrow head.
		/// </summary>
		ArrowAnchor
	}

	#endregion LineCapStyle
}
