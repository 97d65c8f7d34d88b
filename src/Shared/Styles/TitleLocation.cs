using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region TitleLocation

	/// <summary>
	/// The side of the chart on which a title is placed.
	/// </summary>
	public enum TitleLocation
	{
		/// <summary>
		/// Above the chart.
		/// </summary>
		Top,

		/// <summary>
		/// Left of the chart.
		/// </summary>
		Left,

		/// <summary>
		/// Right of the chart.
		/// </summary>
		Right,

		/// <summary>
		/// Below the chart.
		/// </summary>
		Bottom
	}

	#endregion TitleLocation
}
