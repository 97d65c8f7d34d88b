using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region LabelRenderLocation

	/// <summary>
	/// Where a label is being drawn, as told to the label keywords.
	/// </summary>
	public enum LabelRenderLocation
	{
		/// <summary>
		/// On an axis.
		/// </summary>
		Axis,

		/// <summary>
		/// In a title.
		/// </summary>
		TitleLayer
	}

	#endregion LabelRenderLocation
}
