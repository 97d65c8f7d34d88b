using System;
using System.Drawing;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Used by the MainLayer to plot Polar Charts.
	/// </summary>
	public class PolarLayer : ScatterLayer
	{
		/// <summary>
		/// Returned by CenterResolved and RadiusResolved; this class never assigns them, so they
		/// stay at their defaults unless set elsewhere.
		/// </summary>
		private Point _CenterResolved;
		private int _RadiusResolved;

		public PolarLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}

		public override ChartAppearance GetAppearance()
		{
			return (PolarChartAppearance)this.component.GetChartAppearance(ChartAppearanceTypes.Polar);
		}

		public override string GetDataInvalidMessage()
		{
			return SR.GetString("SR_374");
		}

		public Point CenterResolved
		{
			get
			{
				return _CenterResolved;
			}
		}

		public int RadiusResolved
		{
			get
			{
				return _RadiusResolved;
			}
		}

		private string DrawPolarSpecificToolTips(string toolTipFormatString, object vals)
		{
			// Like the scatter version, this expects an object array holding X and Y and puts X in
			// Value as well.
			object[] dat = (object[]) vals;

            this.ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE_X] = dat[0];
            this.ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE_Y] = dat[1];

            // assign the current value to Value since this is what user might expect.
            this.ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE] = dat[0];
            return toolTipFormatString;
		}
	}
}
