using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region CacheLevel

	/// <summary>
	/// How much of the drawn chart is thrown away when the chart is invalidated.
	/// </summary>
	public enum CacheLevel
	{
		/// <summary>
		/// The layers are built again.
		/// </summary>
		LayerLevelCache
	}

	#endregion CacheLevel
}
