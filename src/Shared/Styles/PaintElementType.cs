using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region PaintElementType

	/// <summary>
	/// The kind of fill a PaintElement paints. The values are bits, so several can be combined with |.
	/// </summary>
	[Flags]
	public enum PaintElementType
	{
		/// <summary>
		/// No fill.
		/// </summary>
		None = 0,

		/// <summary>
		/// A solid colour fill.
		/// </summary>
		SolidFill = 0x01,

		/// <summary>
		/// An image fill.
		/// </summary>
		Image = 0x02,

		/// <summary>
		/// A hatch pattern fill.
		/// </summary>
		Hatch = 0x04,

		/// <summary>
		/// A gradient fill.
		/// </summary>
		Gradient = 0x08,

		/// <summary>
		/// A fill from a brush supplied by the caller.
		/// </summary>
		CustomBrush = 0x10,

		/// <summary>
		/// A texture fill.
		/// </summary>
		Texture = 0x20
	}

	#endregion PaintElementType
}
