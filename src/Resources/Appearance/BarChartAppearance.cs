using System;
using System.ComponentModel;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The look of the bar charts.
	/// </summary>
	[Serializable]
	public class BarChartAppearance : ChartTypeAppearance
	{
		#region Fields

		private NullHandling nullHandling = NullHandling.Zero;
		private int seriesSpacing = 1;
		private int barSpacing = 0;
		private ChartTextCollection chartText = new ChartTextCollection();

		#endregion Fields

		/// <summary>
		/// The bar appearance of the component.
		/// </summary>
		public BarChartAppearance(IChartComponent component) : base(component)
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
		/// The gap between two rows (series), in bar heights.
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
		/// The gap between two bars of a row, in bar heights.
		/// </summary>
		public int BarSpacing
		{
			get { return barSpacing; }
			set
			{
				ValidatePropertyInt("BarSpacing", value, 0, int.MaxValue);
				barSpacing = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The labels drawn on the bars.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartTextCollection ChartText
		{
			get { return chartText; }
		}

		#endregion Properties
	}
}
