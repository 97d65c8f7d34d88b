using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The look of the heat map: the colours of the lowest and highest values, blended between,
	/// and the labels drawn at the data points.
	/// </summary>
	[Serializable]
	public class HeatMapChartAppearance : ChartTypeAppearance
	{
		#region Fields

		private Color startColor = Color.SteelBlue;
		private Color endColor = Color.IndianRed;
		private ChartTextCollection chartText = new ChartTextCollection();

		#endregion Fields

		/// <summary>
		/// The heat map appearance of the component.
		/// </summary>
		public HeatMapChartAppearance(IChartComponent component) : base(component)
		{
			chartText.cApp = this;
		}

		#region Properties

		/// <summary>
		/// The colour of the data minimum.
		/// </summary>
		public Color StartColor
		{
			get { return startColor; }
			set
			{
				startColor = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The colour of the data maximum.
		/// </summary>
		public Color EndColor
		{
			get { return endColor; }
			set
			{
				endColor = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The labels drawn at the data points.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ChartTextCollection ChartText
		{
			get { return chartText; }
		}

		#endregion Properties
	}
}
