using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region LocationType

	/// <summary>
	/// How the location of an annotation is given. The values are bits, so they can be combined with |.
	/// </summary>
	[Flags]
	public enum LocationType
	{
		/// <summary>
		/// By the row and column of a data point.
		/// </summary>
		RowColumn = 0x01,

		/// <summary>
		/// By data values on the axes.
		/// </summary>
		DataValues = 0x02,

		/// <summary>
		/// In pixels.
		/// </summary>
		Pixels = 0x04,

		/// <summary>
		/// As a percentage of the chart size.
		/// </summary>
		Percentage = 0x08
	}

	#endregion LocationType
}
