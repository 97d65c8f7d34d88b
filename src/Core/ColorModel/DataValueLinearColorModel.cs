using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core.ColorModel
{
	/// <summary>
	/// Colours each element by its value: the start colour at the minimum, the end colour at the
	/// maximum, blended linearly in between; values outside the range take the nearer end.
	/// </summary>
	public class DataValueLinearColorModel : IColorModel
	{
		#region Fields

		private Color startColor;
		private Color endColor;
		private double minimum;
		private double maximum;

		#endregion Fields

		/// <summary>
		/// A model blending from the start colour at the minimum to the end colour at the maximum.
		/// </summary>
		public DataValueLinearColorModel(Color startColor, Color endColor, double minimum, double maximum)
		{
			this.startColor = startColor;
			this.endColor = endColor;
			this.minimum = minimum;
			this.maximum = maximum;
		}

		#region Properties

		/// <summary>
		/// The value that takes the start colour.
		/// </summary>
		public double Minimum
		{
			get { return minimum; }
		}

		/// <summary>
		/// The value that takes the end colour.
		/// </summary>
		public double Maximum
		{
			get { return maximum; }
		}

		#endregion Properties

		#region IColorModel

		/// <summary>
		/// The colour of the value.
		/// </summary>
		public Color getFillColor(int row, int column, double value)
		{
			double f = maximum == minimum ? 0 : (value - minimum) / (maximum - minimum);
			f = Math.Max(0, Math.Min(1, f));
			return Color.FromArgb(
				Blend(startColor.A, endColor.A, f), Blend(startColor.R, endColor.R, f),
				Blend(startColor.G, endColor.G, f), Blend(startColor.B, endColor.B, f));
		}

		/// <summary>
		/// A darker shade of the value's colour.
		/// </summary>
		public Color getOutlineColor(int row, int column, double value)
		{
			return MiscFunctions.DarkenColor(getFillColor(row, column, value), 0.3);
		}

		private static int Blend(int start, int end, double f)
		{
			return (int)Math.Round(start + (end - start) * f);
		}

		#endregion IColorModel
	}
}
