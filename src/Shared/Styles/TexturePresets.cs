using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region TexturePresets

	/// <summary>
	/// The texture used by a texture fill.
	/// </summary>
	public enum TexturePresets
	{
		/// <summary>
		/// A light grain texture.
		/// </summary>
		LightGrain,

		/// <summary>
		/// A texture made from the fill image.
		/// </summary>
		CustomImage
	}

	#endregion TexturePresets
}
