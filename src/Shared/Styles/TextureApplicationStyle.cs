using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region TextureApplicationStyle

	/// <summary>
	/// How a texture is applied to a fill.
	/// </summary>
	public enum TextureApplicationStyle
	{
		/// <summary>
		/// The texture is applied as it is.
		/// </summary>
		Normal
	}

	#endregion TextureApplicationStyle
}
