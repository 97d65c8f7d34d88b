using System;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The default label formats of each axis of each chart type.
	/// </summary>
	public class ChartAxisFormatSource
	{
		/// <summary>
		/// The label format of a time axis: the date of the tick.
		/// </summary>
		public const string TimeLabelFormat = "<ITEM_LABEL:d>";

		/// <summary>
		/// The default label format of the chart type's axis.
		/// </summary>
		public string this[ChartType chartType, AxisNumber axisNumber]
		{
			get
			{
				AxisItemLabelFormat format = GetItemFormats(chartType, axisNumber);
				return format == AxisItemLabelFormat.Custom ? TimeLabelFormat : FormatStringFrom(format);
			}
		}

		/// <summary>
		/// What the chart type's axis labels show by default: the date on the X axis of the
		/// charts over time, the item label elsewhere.
		/// </summary>
		public AxisItemLabelFormat GetItemFormats(ChartType chartType, AxisNumber axisNumber)
		{
			bool timeChart = chartType == ChartType.GanttChart || chartType == ChartType.StepLineChart || chartType == ChartType.StepAreaChart;
			if (timeChart && axisNumber == AxisNumber.X_Axis)
				return AxisItemLabelFormat.Custom;
			return DefaultConstants.D_AxisLabelItemFormat;
		}

		/// <summary>
		/// The format string of the label format; Custom and None have none.
		/// </summary>
		public static string FormatStringFrom(AxisItemLabelFormat format)
		{
			switch (format)
			{
				case AxisItemLabelFormat.DataValue: return DefaultConstants.D_AxisLabelFormatData;
				case AxisItemLabelFormat.ItemLabel: return DefaultConstants.D_AxisLabelFormatItem;
				case AxisItemLabelFormat.Label_and_Data: return DefaultConstants.D_AxisLabelFormatItemData;
			}
			return string.Empty;
		}
	}
}
