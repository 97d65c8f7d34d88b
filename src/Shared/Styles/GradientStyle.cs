using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region GradientStyle

	/// <summary>
	/// The shape of a gradient fill.
	/// </summary>
	public enum GradientStyle
	{
		/// <summary>
		/// No gradient.
		/// </summary>
		None,

		/// <summary>
		/// The default gradient, which runs along the backward diagonal.
		/// </summary>
		Default,

		/// <summary>
		/// A gradient from the upper right to the lower left.
		/// </summary>
		BackwardDiagonal,

		/// <summary>
		/// A gradient from the upper left to the lower right.
		/// </summary>
		ForwardDiagonal,

		/// <summary>
		/// A gradient from left to right.
		/// </summary>
		Horizontal,

		/// <summary>
		/// A gradient from top to bottom.
		/// </summary>
		Vertical,

		/// <summary>
		/// A vertical gradient that rises to its peak in the middle.
		/// </summary>
		VerticalBump,

		/// <summary>
		/// A horizontal gradient that rises to its peak in the middle.
		/// </summary>
		HorizontalBump,

		/// <summary>
		/// A gradient from the centre out to a circle around the bounds.
		/// </summary>
		Circular,

		/// <summary>
		/// A gradient from the centre out to the edges of the bounds.
		/// </summary>
		Rectangular,

		/// <summary>
		/// A gradient from the centre out to an ellipse around the bounds.
		/// </summary>
		Elliptical,

		/// <summary>
		/// A gradient that makes the surface look raised.
		/// </summary>
		Raise
	}

	#endregion GradientStyle
}
