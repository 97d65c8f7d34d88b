using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region AxisItemLabelFormat

	/// <summary>
	/// What an axis item label shows.
	/// </summary>
	public enum AxisItemLabelFormat
	{
		/// <summary>
		/// Nothing.
		/// </summary>
		None,

		/// <summary>
		/// The data value.
		/// </summary>
		DataValue,

		/// <summary>
		/// The item label.
		/// </summary>
		ItemLabel,

		/// <summary>
		/// The item label and the data value.
		/// </summary>
		Label_and_Data,

		/// <summary>
		/// A format string given by the user.
		/// </summary>
		Custom
	}

	#endregion AxisItemLabelFormat
}
