using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The look of the column-line chart: its column part and its line part.
	/// </summary>
	[Serializable]
	public class ColumnLineChartAppearance : ChartTypeAppearance
	{
		private ColumnChartAppearance column;
		private LineChartAppearance line;

		/// <summary>
		/// The column-line appearance of the component.
		/// </summary>
		public ColumnLineChartAppearance(IChartComponent component) : base(component)
		{
			column = new ColumnChartAppearance(component);
			line = new LineChartAppearance(component);
		}

		/// <summary>
		/// The look of the columns.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnChartAppearance Column
		{
			get { return column; }
		}

		/// <summary>
		/// The look of the lines.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LineChartAppearance Line
		{
			get { return line; }
		}
	}
}
