using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region ChartType

	/// <summary>
	/// The kind of chart that the engine builds and that each primitive records as the chart it belongs to.
	/// </summary>
	public enum ChartType
	{
		/// <summary>
		/// Vertical columns, one per data value.
		/// </summary>
		ColumnChart,

		/// <summary>
		/// Horizontal bars, one per data value.
		/// </summary>
		BarChart,

		/// <summary>
		/// Columns whose series are stacked on one another.
		/// </summary>
		StackColumnChart,

		/// <summary>
		/// Bars whose series are stacked on one another.
		/// </summary>
		StackBarChart,

		/// <summary>
		/// One line per series.
		/// </summary>
		LineChart,

		/// <summary>
		/// One smoothed line per series.
		/// </summary>
		SplineChart,

		/// <summary>
		/// Smoothed lines with the area beneath them filled.
		/// </summary>
		SplineAreaChart,

		/// <summary>
		/// Columns and lines drawn together on shared axes.
		/// </summary>
		ColumnLineChart,

		/// <summary>
		/// Points placed by an X and a Y value.
		/// </summary>
		ScatterChart,

		/// <summary>
		/// A scatter chart drawn together with a line chart.
		/// </summary>
		ScatterLineChart,

		/// <summary>
		/// Points placed by an angle and a radius.
		/// </summary>
		PolarChart,

		/// <summary>
		/// Cells coloured by the value of the data.
		/// </summary>
		HeatMapChart,

		/// <summary>
		/// Time entries drawn as bars along a time axis.
		/// </summary>
		GanttChart,

		/// <summary>
		/// Lines that change value in steps.
		/// </summary>
		StepLineChart,

		/// <summary>
		/// Step lines with the area beneath them filled.
		/// </summary>
		StepAreaChart,

		/// <summary>
		/// Points placed by X and Y with a size taken from a third value.
		/// </summary>
		BubbleChart,

		/// <summary>
		/// The line shapes of a stacked step chart.
		/// </summary>
		StackLine,

		/// <summary>
		/// The filled shapes of a stacked step chart.
		/// </summary>
		StackArea
	}

	#endregion ChartType
}
