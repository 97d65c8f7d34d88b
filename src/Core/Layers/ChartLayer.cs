using System;
using System.Collections;

using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// A layer that draws the chart's data on the engine's axes.
	/// </summary>
	public class ChartLayer : Layer
	{
		#region Fields

		/// <summary>
		/// The chart's data.
		/// </summary>
		protected IChartData data;

		/// <summary>
		/// Whether the data fits the chart.
		/// </summary>
		protected bool dataIsValid;

		/// <summary>
		/// Gives each element its colours.
		/// </summary>
		protected IColorModel colorModel;

		private bool stacked;

		#endregion Fields

		/// <summary>
		/// A layer on the engine's data, colour model and axes.
		/// </summary>
		public ChartLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
			if (core != null)
			{
				data = core.Data;
				colorModel = core.ColorModel;
			}
		}

		#region Properties

		/// <summary>
		/// The chart's data.
		/// </summary>
		public IChartData ChartData
		{
			get { return data; }
			internal set { data = value; }
		}

		/// <summary>
		/// Gives each element its colours.
		/// </summary>
		public IColorModel ChartColorModel
		{
			get { return colorModel; }
		}

		/// <summary>
		/// The axes by name: "X", "Y", "X2", "Y2".
		/// </summary>
		public Hashtable Grid
		{
			get { return Core.Grid; }
		}

		/// <summary>
		/// Whether the rows are stacked.
		/// </summary>
		public bool Stacked
		{
			get { return stacked; }
			set { stacked = value; }
		}

		#endregion Properties

		#region Data

		/// <summary>
		/// Chooses the data columns the layer reads.
		/// </summary>
		public virtual void SetupDataFilter()
		{
		}

		/// <summary>
		/// Checks that there is data to draw.
		/// </summary>
		protected virtual void ValidateDataForChart()
		{
			dataIsValid = data.GetRowCount() > 0 && data.GetColumnCount() > 0;
		}

		/// <summary>
		/// Checks the data and tells whether it fits the chart.
		/// </summary>
		internal bool ValidateData()
		{
			// With no data, as for a scatter-line part without a source, there is nothing to check.
			dataIsValid = false;
			if (data != null)
				ValidateDataForChart();
			return dataIsValid;
		}

		/// <summary>
		/// The message drawn in place of the chart when the data does not fit it.
		/// </summary>
		public virtual string GetDataInvalidMessage()
		{
			return string.Empty;
		}

		#endregion Data
	}
}
