using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region LegendLocation

	/// <summary>
	/// The side of the chart on which the legend is placed.
	/// </summary>
	public enum LegendLocation
	{
		/// <summary>
		/// Left of the chart.
		/// </summary>
		Left,

		/// <summary>
		/// Right of the chart.
		/// </summary>
		Right
	}

	#endregion LegendLocation
}
