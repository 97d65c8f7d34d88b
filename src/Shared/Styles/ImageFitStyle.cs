using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region ImageFitStyle

	/// <summary>
	/// How an image fill is fitted to the bounds it fills.
	/// </summary>
	public enum ImageFitStyle
	{
		/// <summary>
		/// The image is stretched over the bounds.
		/// </summary>
		Stretched,

		/// <summary>
		/// The image keeps its size, centred in the bounds.
		/// </summary>
		Centered,

		/// <summary>
		/// The image keeps its size and is repeated over the bounds.
		/// </summary>
		Tiled
	}

	#endregion ImageFitStyle
}
