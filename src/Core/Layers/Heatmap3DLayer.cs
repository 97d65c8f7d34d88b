using System;

using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// The layer of a three-dimensional heat map, whose legend is the gradient scale; it draws
	/// nothing of its own.
	/// </summary>
	public class Heatmap3DLayer : ChartLayer
	{
		/// <summary>
		/// A 3-D heat map layer of the component.
		/// </summary>
		public Heatmap3DLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}
	}
}
