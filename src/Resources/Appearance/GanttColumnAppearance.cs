using System;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The Gantt chart's column settings; it holds no value of its own yet, so it is never saved.
	/// </summary>
	[Serializable]
	public class GanttColumnAppearance : ChartAppearance
	{
		/// <summary>
		/// The column settings of the component.
		/// </summary>
		public GanttColumnAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Whether any setting differs from its default.
		/// </summary>
		public bool ShouldSerialize()
		{
			return false;
		}

		/// <summary>
		/// Resets every setting to its default.
		/// </summary>
		public void Reset()
		{
		}
	}
}
