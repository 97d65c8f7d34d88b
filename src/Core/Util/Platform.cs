using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core.Util
{
	/// <summary>
	/// Measures text on this platform.
	/// </summary>
	public sealed class Platform
	{
		private static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

		private Platform()
		{
		}

		/// <summary>
		/// The size of the text in pixels in the font; empty for no text.
		/// </summary>
		public static SizeF GetStringSizePixels(string text, Font font)
		{
			if (string.IsNullOrEmpty(text) || font == null)
				return SizeF.Empty;
			lock (measure)
			{
				return measure.MeasureString(text, font);
			}
		}

		/// <summary>
		/// The average width in pixels of the texts in the font, at most the maximum; 0 for none.
		/// </summary>
		public static int GetStringArrayAverageSizePixels(string[] texts, Font font, int maximum)
		{
			if (texts == null || texts.Length == 0)
				return 0;
			double sum = 0;
			foreach (string text in texts)
				sum += GetStringSizePixels(text, font).Width;
			return (int)Math.Min(maximum, Math.Ceiling(sum / texts.Length));
		}
	}
}
