using System;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The base of the appearances that belong to one chart type.
	/// </summary>
	[Serializable]
	public class ChartTypeAppearance : ChartAppearance
	{
		/// <summary>
		/// An appearance with no component.
		/// </summary>
		public ChartTypeAppearance()
		{
		}

		/// <summary>
		/// An appearance of the component.
		/// </summary>
		public ChartTypeAppearance(IChartComponent component) : base(component)
		{
		}
	}
}
