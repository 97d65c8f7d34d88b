using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core.ColorModel
{
	/// <summary>
	/// Gives each data element its colours.
	/// </summary>
	public interface IColorModel
	{
		/// <summary>
		/// The fill colour of the element at the row and column with the value.
		/// </summary>
		Color getFillColor(int row, int column, double value);

		/// <summary>
		/// The outline colour of the element at the row and column with the value.
		/// </summary>
		Color getOutlineColor(int row, int column, double value);
	}
}
