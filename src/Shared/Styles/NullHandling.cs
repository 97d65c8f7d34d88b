using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region NullHandling

	/// <summary>
	/// How a null data value is treated when a chart is drawn.
	/// </summary>
	public enum NullHandling
	{
		/// <summary>
		/// The null value is drawn as zero.
		/// </summary>
		Zero,

		/// <summary>
		/// The null value is not drawn.
		/// </summary>
		DontPlot
	}

	#endregion NullHandling
}
