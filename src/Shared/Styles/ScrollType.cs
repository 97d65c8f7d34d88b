using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region ScrollType

	/// <summary>
	/// What the scroll bar of a chart scrolls through.
	/// </summary>
	public enum ScrollType
	{
		/// <summary>
		/// The columns of the data.
		/// </summary>
		Column,

		/// <summary>
		/// The rows of the data.
		/// </summary>
		Row
	}

	#endregion ScrollType
}
