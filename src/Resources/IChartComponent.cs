using System;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// The chart control that hosts the library: the engine and the appearances read and change
	/// the chart through it.
	/// </summary>
	public interface IChartComponent : System.ComponentModel.IComponent
	{
		/// <summary>
		/// The chart type drawn.
		/// </summary>
		ChartType ChartType { get; }

		/// <summary>
		/// The appearance object of the kind, created on first request and kept.
		/// </summary>
		ChartAppearance GetChartAppearance(ChartAppearanceTypes type);

		/// <summary>
		/// Redraws the chart from the given cache level on.
		/// </summary>
		void Invalidate(CacheLevel level);

		/// <summary>
		/// The value of the component's property of that name.
		/// </summary>
		object GetProperty(string name);

		/// <summary>
		/// Sets the component's property of that name.
		/// </summary>
		void SetProperty(string name, object value);
	}
}
