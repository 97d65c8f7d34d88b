using System;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.ColorModel.SymbolModel
{
	/// <summary>
	/// The symbol values with a meaning of their own.
	/// </summary>
	public sealed class ChartSymbols
	{
		private ChartSymbols()
		{
		}

		/// <summary>
		/// The icon value 0: the points are drawn as a character in the character font rather
		/// than as an icon.
		/// </summary>
		public const SymbolIcon Character = (SymbolIcon)0;
	}
}
