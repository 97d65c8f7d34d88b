using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region ColorModels

	/// <summary>
	/// How the colours of a chart are picked. The default (0) is the built-in colour model.
	/// </summary>
	public enum ColorModels
	{
		/// <summary>
		/// The colours come from the skin paint elements.
		/// </summary>
		CustomSkin = 1
	}

	#endregion ColorModels
}
