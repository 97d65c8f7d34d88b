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
	}
}
