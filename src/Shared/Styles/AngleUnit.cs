using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region AngleUnit

	/// <summary>
	/// The unit in which the angles of a polar chart are given.
	/// </summary>
	public enum AngleUnit
	{
		/// <summary>
		/// Degrees: a full turn is 360.
		/// </summary>
		Degrees,

		/// <summary>
		/// Radians: a full turn is 2 pi.
		/// </summary>
		Radians
	}

	#endregion AngleUnit
}
