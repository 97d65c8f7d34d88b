using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region TextOrientation

	/// <summary>
	/// The direction in which text is drawn.
	/// </summary>
	public enum TextOrientation
	{
		/// <summary>
		/// Text runs from left to right.
		/// </summary>
		Horizontal,

		/// <summary>
		/// Text is turned so that it reads from bottom to top.
		/// </summary>
		VerticalLeftFacing,

		/// <summary>
		/// Text is turned so that it reads from top to bottom.
		/// </summary>
		VerticalRightFacing,

		/// <summary>
		/// Text is turned by its own rotation angle.
		/// </summary>
		Custom
	}

	#endregion TextOrientation
}
