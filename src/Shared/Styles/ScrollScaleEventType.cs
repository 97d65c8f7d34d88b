using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region ScrollScaleEventType

	/// <summary>
	/// The kind of scroll or scale change that an event reports.
	/// </summary>
	public enum ScrollScaleEventType
	{
	}

	#endregion ScrollScaleEventType
}
