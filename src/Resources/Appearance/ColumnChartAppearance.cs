using System;
using System.ComponentModel;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The look of the column charts.
	/// </summary>
	[Serializable]
	public class ColumnChartAppearance : ChartTypeAppearance
	{
		#region Fields

		private NullHandling nullHandling = NullHandling.Zero;
		private int seriesSpacing = 1;
		private int columnSpacing = 0;
		private ChartTextCollection chartText = new ChartTextCollection();

		#endregion Fields

		/// <summary>
		/// The column appearance of the component.
		/// </summary>
		public ColumnChartAppearance(IChartComponent component) : base(component)
		{
			chartText.cApp = this;
		}

		#region Properties

		/// <summary>
		/// How a null value is drawn.
		/// </summary>
		public NullHandling NullHandling
		{
			get { return nullHandling; }
			set
			{
				nullHandling = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The gap between two rows (series), in column widths.
		/// </summary>
		public int SeriesSpacing
		{
			get { return seriesSpacing; }
			set
			{
				ValidatePropertyInt("SeriesSpacing", value, 0, int.MaxValue);
				seriesSpacing = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The gap between two columns of a row, in column widths.
		/// </summary>
		public int ColumnSpacing
		{
			get { return columnSpacing; }
			set
			{
				ValidatePropertyInt("ColumnSpacing", value, 0, int.MaxValue);
				columnSpacing = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The labels drawn on the columns.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartTextCollection ChartText
		{
			get { return chartText; }
		}

		#endregion Properties
	}
}
