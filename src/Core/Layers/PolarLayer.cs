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
		/// Returned by CenterResolved and RadiusResolved; set from the bounds each time the layer
		/// fills the scene.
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

		/// <summary>
		/// Draws the scatter chart's points, lines and labels around the centre of the bounds and,
		/// when the appearance fills areas, the area each series' points enclose beneath them.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			_CenterResolved = new Point(outerBounds.X + outerBounds.Width / 2, outerBounds.Y + outerBounds.Height / 2);
			_RadiusResolved = Math.Min(outerBounds.Width, outerBounds.Height) / 2;
			int first = scene.Count;
			base.FillSceneGraph(scene);
			if (!((PolarChartAppearance)GetAppearance()).FillArea)
				return;
			for (int i = scene.Count - 1; i >= first; i--)
			{
				PointSet points = scene[i] as PointSet;
				if (points == null)
					continue;
				Polygon area = new Polygon(points.points);
				area.PE = points.PE;
				area.Row = points.Row;
				area.Column = points.Column;
				area.Path = Path;
				scene.Insert(i, area);
			}
		}

		/// <summary>
		/// The X value is the angle in the appearance's unit, 0 pointing right and growing
		/// counter-clockwise; the Y value is the distance from the centre, the largest Y value
		/// reaching the radius.
		/// </summary>
		protected override Point MapPoint(IAdvanceAxis X, IAdvanceAxis Y, object x, object y, int columnY)
		{
			double angle = Convert.ToDouble(x);
			if (((PolarChartAppearance)GetAppearance()).AngleUnit == AngleUnit.Degrees)
				angle *= Math.PI / 180;
			double max = data.GetDataMaxColumn(columnY);
			double distance = max == 0 ? 0 : Convert.ToDouble(y) * _RadiusResolved / max;
			return new Point(_CenterResolved.X + (int)Math.Round(distance * Math.Cos(angle)), _CenterResolved.Y - (int)Math.Round(distance * Math.Sin(angle)));
		}

		/// <summary>
		/// Labels of the polar chart take their keywords through the polar step.
		/// </summary>
		protected override string DrawScatterSpecificToolTips(string toolTipFormatString, object vals)
		{
			return DrawPolarSpecificToolTips(toolTipFormatString, vals);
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
