using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region SymbolIconSize

	/// <summary>
	/// The size of scatter point icons. Each fixed size is its height in pixels.
	/// </summary>
	public enum SymbolIconSize
	{
		/// <summary>
		/// The size is picked from the number of points.
		/// </summary>
		Auto = 0,

		/// <summary>
		/// Small icons.
		/// </summary>
		Small = 6,

		/// <summary>
		/// Medium icons.
		/// </summary>
		Medium = 9,

		/// <summary>
		/// Large icons.
		/// </summary>
		Large = 12
	}

	#endregion SymbolIconSize
}
