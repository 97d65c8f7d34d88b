using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region AngleUnit

	/// <summary>
	/// The unit in which the angles of a polar chart are given.
	/// </summary>
	public enum AngleUnit
	{
	}

	#endregion AngleUnit
}
