using System;

using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// The layer of a bubble chart: the X, Y and Z columns are validated and mapped as for a
	/// scatter chart; it draws no bubbles of its own.
	/// </summary>
	public class BubbleLayer : XYChartLayer
	{
		/// <summary>
		/// A bubble layer of the component.
		/// </summary>
		public BubbleLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}
	}
}
