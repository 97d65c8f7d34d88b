using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region SymbolIcon

	/// <summary>
	/// The icon drawn for a scatter point. The value 0 means that a character is drawn instead of an icon; the icons from Plus to UpsideDownTriangle form one range.
	/// </summary>
	public enum SymbolIcon
	{
		/// <summary>
		/// A plus sign.
		/// </summary>
		Plus = 1,

		/// <summary>
		/// A triangle pointing down.
		/// </summary>
		UpsideDownTriangle = 2,

		/// <summary>
		/// Each series takes its own icon from the range.
		/// </summary>
		Random = 3
	}

	#endregion SymbolIcon
}
