using System;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Picks how the chart's elements are coloured.
	/// </summary>
	public class ColorAppearance : ChartAppearance
	{
		#region Fields

		private ColorModels modelStyle;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// The built-in colour model, of the component.
		/// </summary>
		public ColorAppearance(IChartComponent component) : base(component)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// How the chart's elements are coloured: by the built-in model (0) or, with CustomSkin, by the skin's paint elements.
		/// </summary>
		public ColorModels ModelStyle
		{
			get { return modelStyle; }
			set
			{
				modelStyle = value;
				UpdateAll(false, true);
			}
		}

		#endregion Properties
	}
}
