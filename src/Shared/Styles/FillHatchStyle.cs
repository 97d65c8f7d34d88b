using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region FillHatchStyle

	/// <summary>
	/// The hatch pattern of a hatch fill. A value n + 2 stands for the GDI+ HatchStyle n.
	/// </summary>
	public enum FillHatchStyle
	{
		/// <summary>
		/// No hatch pattern.
		/// </summary>
		None,

		/// <summary>
		/// Horizontal lines.
		/// </summary>
		Horizontal = 2,

		/// <summary>
		/// Vertical lines.
		/// </summary>
		Vertical,

		/// <summary>
		/// Diagonal lines from upper left to lower right.
		/// </summary>
		ForwardDiagonal,

		/// <summary>
		/// Diagonal lines from upper right to lower left.
		/// </summary>
		BackwardDiagonal,

		/// <summary>
		/// Horizontal and vertical lines that cross.
		/// </summary>
		Cross,

		/// <summary>
		/// Diagonal lines that cross.
		/// </summary>
		DiagonalCross,

		/// <summary>
		/// A 5 percent dot pattern.
		/// </summary>
		Percent05,

		/// <summary>
		/// A 10 percent dot pattern.
		/// </summary>
		Percent10,

		/// <summary>
		/// A 20 percent dot pattern.
		/// </summary>
		Percent20,

		/// <summary>
		/// A 25 percent dot pattern.
		/// </summary>
		Percent25,

		/// <summary>
		/// A 30 percent dot pattern.
		/// </summary>
		Percent30,

		/// <summary>
		/// A 40 percent dot pattern.
		/// </summary>
		Percent40,

		/// <summary>
		/// A 50 percent dot pattern.
		/// </summary>
		Percent50,

		/// <summary>
		/// A 60 percent dot pattern.
		/// </summary>
		Percent60,

		/// <summary>
		/// A 70 percent dot pattern.
		/// </summary>
		Percent70,

		/// <summary>
		/// A 75 percent dot pattern.
		/// </summary>
		Percent75,

		/// <summary>
		/// An 80 percent dot pattern.
		/// </summary>
		Percent80,

		/// <summary>
		/// A 90 percent dot pattern.
		/// </summary>
		Percent90,

		/// <summary>
		/// Thin, close diagonal lines sloping down to the right.
		/// </summary>
		LightDownwardDiagonal,

		/// <summary>
		/// Thin, close diagonal lines sloping up to the right.
		/// </summary>
		LightUpwardDiagonal,

		/// <summary>
		/// Thick, close diagonal lines sloping down to the right.
		/// </summary>
		DarkDownwardDiagonal,

		/// <summary>
		/// Thick, close diagonal lines sloping up to the right.
		/// </summary>
		DarkUpwardDiagonal,

		/// <summary>
		/// Wide diagonal lines sloping down to the right.
		/// </summary>
		WideDownwardDiagonal,

		/// <summary>
		/// Wide diagonal lines sloping up to the right.
		/// </summary>
		WideUpwardDiagonal,

		/// <summary>
		/// Close vertical lines.
		/// </summary>
		LightVertical,

		/// <summary>
		/// Close horizontal lines.
		/// </summary>
		LightHorizontal,

		/// <summary>
		/// Very close vertical lines.
		/// </summary>
		NarrowVertical,

		/// <summary>
		/// Very close horizontal lines.
		/// </summary>
		NarrowHorizontal,

		/// <summary>
		/// Thick, close vertical lines.
		/// </summary>
		DarkVertical,

		/// <summary>
		/// Thick, close horizontal lines.
		/// </summary>
		DarkHorizontal,

		/// <summary>
		/// Dashed diagonal lines sloping down to the right.
		/// </summary>
		DashedDownwardDiagonal,

		/// <summary>
		/// Dashed diagonal lines sloping up to the right.
		/// </summary>
		DashedUpwardDiagonal,

		/// <summary>
		/// Dashed horizontal lines.
		/// </summary>
		DashedHorizontal,

		/// <summary>
		/// Dashed vertical lines.
		/// </summary>
		DashedVertical,

		/// <summary>
		/// Small confetti.
		/// </summary>
		SmallConfetti,

		/// <summary>
		/// Large confetti.
		/// </summary>
		LargeConfetti,

		/// <summary>
		/// Horizontal zigzag lines.
		/// </summary>
		ZigZag,

		/// <summary>
		/// Horizontal wavy lines.
		/// </summary>
		Wave,

		/// <summary>
		/// Layered bricks slanting down to the left.
		/// </summary>
		DiagonalBrick,

		/// <summary>
		/// Horizontal layered bricks.
		/// </summary>
		HorizontalBrick,

		/// <summary>
		/// Woven strands.
		/// </summary>
		Weave,

		/// <summary>
		/// A plaid.
		/// </summary>
		Plaid,

		/// <summary>
		/// Divots.
		/// </summary>
		Divot,

		/// <summary>
		/// Crossing horizontal and vertical dotted lines.
		/// </summary>
		DottedGrid,

		/// <summary>
		/// Crossing diagonal dotted lines.
		/// </summary>
		DottedDiamond,

		/// <summary>
		/// Diagonal layered shingles.
		/// </summary>
		Shingle,

		/// <summary>
		/// A trellis.
		/// </summary>
		Trellis,

		/// <summary>
		/// Adjacent spheres.
		/// </summary>
		Sphere,

		/// <summary>
		/// A small grid of horizontal and vertical lines.
		/// </summary>
		SmallGrid,

		/// <summary>
		/// A small checkerboard.
		/// </summary>
		SmallCheckerBoard,

		/// <summary>
		/// A large checkerboard.
		/// </summary>
		LargeCheckerBoard,

		/// <summary>
		/// Crossing diagonal lines, as outlined diamonds.
		/// </summary>
		OutlinedDiamond,

		/// <summary>
		/// A checkerboard turned on its corner, as solid diamonds.
		/// </summary>
		SolidDiamond
	}

	#endregion FillHatchStyle
}
