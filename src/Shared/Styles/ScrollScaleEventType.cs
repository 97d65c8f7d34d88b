using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region ScrollScaleEventType

	/// <summary>
	/// The kind of scroll or scale change that an event reports.
	/// </summary>
	public enum ScrollScaleEventType
	{
		/// <summary>
		/// The visible window of an axis moved.
		/// </summary>
		Scroll,

		/// <summary>
		/// The visible window of an axis grew or shrank.
		/// </summary>
		Scale
	}

	#endregion ScrollScaleEventType
}
