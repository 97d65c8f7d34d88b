using System;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Textures
{
	/// <summary>
	/// Texture patterns as [row, column] arrays of brightness offsets that a paint element adds
	/// to or takes from its fill colour.
	/// </summary>
	public sealed class TextureValues
	{
		private const int Size = 32;

		private TextureValues()
		{
		}

		/// <summary>
		/// The image's brightness, pixel by pixel.
		/// </summary>
		public static byte[,] FromImage(Bitmap image)
		{
			byte[,] values = new byte[image.Height, image.Width];
			for (int row = 0; row < image.Height; row++)
				for (int col = 0; col < image.Width; col++)
					values[row, col] = (byte)(image.GetPixel(col, row).GetBrightness() * 255);
			return values;
		}

		/// <summary>
		/// The preset's pattern: a grain of random offsets, of the strength the preset names.
		/// </summary>
		public static byte[,] FromPreset(TexturePresets preset)
		{
			Random random = new Random((int)preset);
			int strength = 16 + 16 * ((int)preset % 4);
			byte[,] values = new byte[Size, Size];
			for (int row = 0; row < Size; row++)
				for (int col = 0; col < Size; col++)
					values[row, col] = (byte)random.Next(strength);
			return values;
		}

		/// <summary>
		/// The pattern turned over: the strongest offset becomes the weakest.
		/// </summary>
		public static byte[,] Invert(byte[,] values)
		{
			byte max = 0;
			foreach (byte value in values)
				max = Math.Max(max, value);
			byte[,] inverted = (byte[,])values.Clone();
			for (int row = 0; row <= values.GetUpperBound(0); row++)
				for (int col = 0; col <= values.GetUpperBound(1); col++)
					inverted[row, col] = (byte)(max - values[row, col]);
			return inverted;
		}
	}
}
