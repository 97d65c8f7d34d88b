using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core.ColorModel
{
	/// <summary>
	/// The default colour model: one colour a series (row), taken in turn from a palette, with a
	/// darker outline.
	/// </summary>
	public class SeriesColorModel : IColorModel
	{
		private Color[] palette;

		/// <summary>
		/// A model on the palette.
		/// </summary>
		public SeriesColorModel(Color[] palette)
		{
			this.palette = palette;
		}

		/// <summary>
		/// The palette colour of the row.
		/// </summary>
		public Color getFillColor(int row, int column, double value)
		{
			return palette[Math.Abs(row) % palette.Length];
		}

		/// <summary>
		/// The row's colour, darkened.
		/// </summary>
		public Color getOutlineColor(int row, int column, double value)
		{
			return MiscFunctions.DarkenColor(getFillColor(row, column, value), 0.3);
		}
	}
}
