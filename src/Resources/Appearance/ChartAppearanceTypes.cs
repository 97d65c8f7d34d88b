using System;

namespace Infragistics.UltraChart.Resources.Appearance
{
	#region ChartAppearanceTypes

	/// <summary>
	/// Names the appearance objects that a layer asks the chart component for.
	/// </summary>
	public enum ChartAppearanceTypes
	{
		/// <summary>
		/// The data appearance.
		/// </summary>
		Data,

		/// <summary>
		/// The bar chart appearance.
		/// </summary>
		Bar,

		/// <summary>
		/// The column chart appearance.
		/// </summary>
		Column,

		/// <summary>
		/// The column and line chart appearance.
		/// </summary>
		ColumnLine,

		/// <summary>
		/// The line chart appearance.
		/// </summary>
		Line,

		/// <summary>
		/// The spline chart appearance.
		/// </summary>
		Spline,

		/// <summary>
		/// The spline area chart appearance.
		/// </summary>
		SplineArea,

		/// <summary>
		/// The stacking appearance.
		/// </summary>
		Stack,

		/// <summary>
		/// The scatter chart appearance.
		/// </summary>
		Scatter,

		/// <summary>
		/// The scatter and line chart appearance.
		/// </summary>
		ScatterLine,

		/// <summary>
		/// The polar chart appearance.
		/// </summary>
		Polar,

		/// <summary>
		/// The legend appearance.
		/// </summary>
		Legend,

		/// <summary>
		/// The heat map chart appearance.
		/// </summary>
		HeatMap,

		/// <summary>
		/// The Gantt chart appearance.
		/// </summary>
		Gantt,

		/// <summary>
		/// The border appearance.
		/// </summary>
		Border,

		/// <summary>
		/// The colour appearance.
		/// </summary>
		Color,

		/// <summary>
		/// The skin appearance.
		/// </summary>
		Skin,

		/// <summary>
		/// The effects appearance.
		/// </summary>
		Effects,

		/// <summary>
		/// The overrides appearance.
		/// </summary>
		Override,

		/// <summary>
		/// The title above the chart.
		/// </summary>
		TitleTop,

		/// <summary>
		/// The title left of the chart.
		/// </summary>
		TitleLeft,

		/// <summary>
		/// The title right of the chart.
		/// </summary>
		TitleRight,

		/// <summary>
		/// The title below the chart.
		/// </summary>
		TitleBottom,

		/// <summary>
		/// The annotations drawn over the chart.
		/// </summary>
		Annotations,

		/// <summary>
		/// The drill-down levels.
		/// </summary>
		DrillDown,

		/// <summary>
		/// The primary X axis.
		/// </summary>
		AxisX,

		/// <summary>
		/// The primary Y axis.
		/// </summary>
		AxisY,

		/// <summary>
		/// The secondary X axis.
		/// </summary>
		AxisX2,

		/// <summary>
		/// The secondary Y axis.
		/// </summary>
		AxisY2,

		/// <summary>
		/// The Z axis.
		/// </summary>
		AxisZ
	}

	#endregion ChartAppearanceTypes
}
