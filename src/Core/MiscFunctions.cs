using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// Small colour helpers.
	/// </summary>
	public sealed class MiscFunctions
	{
		private MiscFunctions()
		{
		}

		/// <summary>
		/// The colour with each channel lowered by the fraction (0 keeps it, 1 gives black); alpha stays.
		/// </summary>
		public static Color DarkenColor(Color color, double fraction)
		{
			double keep = 1.0 - Math.Max(0.0, Math.Min(1.0, fraction));
			return Color.FromArgb(color.A, (int)(color.R * keep), (int)(color.G * keep), (int)(color.B * keep));
		}

		/// <summary>
		/// The colour with the amount added to each channel (a negative amount darkens), kept
		/// within 0..255; alpha stays.
		/// </summary>
		public static Color BrightenColor(Color color, int amount)
		{
			return Color.FromArgb(color.A,
				Math.Max(0, Math.Min(255, color.R + amount)),
				Math.Max(0, Math.Min(255, color.G + amount)),
				Math.Max(0, Math.Min(255, color.B + amount)));
		}
	}
}
