/*
 * Draws a spline area chart by reusing the area layer, which is given the tension from the
 * spline-area appearance and a flat bottom.
 */
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Summary description for SplineAreaLayer.
	/// </summary>
	public class SplineAreaLayer : AreaLayer
	{
		public SplineAreaLayer(IChartComponent component, ChartCore  core) : base(component, core)
		{}

		public override ChartAppearance GetAppearance()
		{
			return component.GetChartAppearance(ChartAppearanceTypes.SplineArea);
		}

		public override string GetDataInvalidMessage()
		{
			return SR.GetString("SR_107");
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			SplineAreaChartAppearance chartApp = (SplineAreaChartAppearance)GetAppearance();
			// Both inherited settings are written before the base call, so the area drawing uses
			// this appearance's tension.
			splineTension = chartApp.SplineTension;
			flatBottom = true;
			base.FillSceneGraph(scene);
		}
	}
}
