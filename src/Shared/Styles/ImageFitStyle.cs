using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region ImageFitStyle

	/// <summary>
	/// How an image fill is fitted to the bounds it fills.
	/// </summary>
	public enum ImageFitStyle
	{
	}

	#endregion ImageFitStyle
}
