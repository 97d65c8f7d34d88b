using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region FillHatchStyle

	/// <summary>
	/// The hatch pattern of a hatch fill. A value n + 2 stands for the GDI+ HatchStyle n.
	/// </summary>
	public enum FillHatchStyle
	{
		/// <summary>
		/// No hatch pattern.
		/// </summary>
		None
	}

	#endregion FillHatchStyle
}
