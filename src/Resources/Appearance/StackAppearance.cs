using System;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// How the stacked chart types stack their rows.
	/// </summary>
	[Serializable]
	public class StackAppearance : ChartAppearance
	{
		private StackStyle stackStyle;

		/// <summary>
		/// The stack appearance of the component.
		/// </summary>
		public StackAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// Normal stacks the values; Complete scales each stack to the full axis.
		/// </summary>
		public StackStyle StackStyle
		{
			get { return stackStyle; }
			set
			{
				stackStyle = value;
				UpdateAll(false, true);
			}
		}
	}
}
