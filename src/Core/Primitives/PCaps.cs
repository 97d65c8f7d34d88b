using System;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// The capabilities a primitive carries: which edges and parts it draws, and what it stands for.
	/// </summary>
	[Flags]
	public enum PCaps
	{
		/// <summary>No capability.</summary>
		None = 0,
		/// <summary>Every shape may take a skin's paint element; the skin pass needs no own bit.</summary>
		Skin = 0,
		/// <summary>The top edge (columns).</summary>
		Top = 1,
		/// <summary>The bottom edge (columns).</summary>
		Bottom = 2,
		/// <summary>The left edge (columns and bars).</summary>
		Left = 4,
		/// <summary>The right edge.</summary>
		Right = 8,
		/// <summary>The upper edge (bars).</summary>
		Up = 16,
		/// <summary>The lower edge (bars).</summary>
		Down = 32,
		/// <summary>An outline (lines and points).</summary>
		Outline = 64,
		/// <summary>A fill (lines and points).</summary>
		Fill = 128,
		/// <summary>A highlight.</summary>
		Highlight = 256,
		/// <summary>The same as Highlight.</summary>
		HighLight = Highlight,
		/// <summary>A shadow.</summary>
		Shadow = 512,
		/// <summary>A line; above 1023, so the scene graph hit-tests it first.</summary>
		Line = 1024,
		/// <summary>Every capability.</summary>
		All = 2047
	}
}
