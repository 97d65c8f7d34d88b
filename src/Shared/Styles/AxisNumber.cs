using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region AxisNumber

	/// <summary>
	/// Identifies one of the axes of a chart.
	/// </summary>
	public enum AxisNumber
	{
		/// <summary>
		/// The primary X axis.
		/// </summary>
		X_Axis,

		/// <summary>
		/// The primary Y axis.
		/// </summary>
		Y_Axis,

		/// <summary>
		/// The secondary X axis.
		/// </summary>
		X2_Axis,

		/// <summary>
		/// The secondary Y axis.
		/// </summary>
		Y2_Axis,

		/// <summary>
		/// The Z axis.
		/// </summary>
		Z_Axis
	}

	#endregion AxisNumber
}
