/*
 * Draws a spline chart by running the line layer with the tension taken from the spline
 * appearance; only the appearance type and the invalid-data message key differ from the base.
 */
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Layers {
    /// <summary>
    /// Summary description for SplineLayer.
    /// </summary>
    public class SplineLayer : LineLayer {
        public SplineLayer(IChartComponent component, ChartCore core) : base(component, core) {}
        
        public override string GetDataInvalidMessage() {
            return SR.GetString("SR_1014");
        }
        public override ChartAppearance GetAppearance() {
            return component.GetChartAppearance(ChartAppearanceTypes.Spline);
        }
        public override void FillSceneGraph(SceneGraph scene) {
            SplineChartAppearance chart = (SplineChartAppearance) GetAppearance();
            // The tension is set on every fill, before the base call, so a change to it shows on
            // the next redraw.
            splineTension = chart.SplineTension;
            base.FillSceneGraph(scene);
        }
    }
}
