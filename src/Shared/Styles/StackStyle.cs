using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region StackStyle

	/// <summary>
	/// How the series of a stacked chart are stacked. The default (0) is plain stacking of the values.
	/// </summary>
	public enum StackStyle
	{
		/// <summary>
		/// Each stack fills the whole range, so the series show as percentages of the stack total.
		/// </summary>
		Complete = 1
	}

	#endregion StackStyle
}
