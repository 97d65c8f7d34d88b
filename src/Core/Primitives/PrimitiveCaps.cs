using System;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Groups of capabilities that tell what a primitive stands for.
	/// </summary>
	public sealed class PrimitiveCaps
	{
		private PrimitiveCaps()
		{
		}

		/// <summary>
		/// Elements drawn as areas: columns and bars.
		/// </summary>
		public const PCaps Elements = PCaps.Top | PCaps.Bottom | PCaps.Left | PCaps.Right | PCaps.Up | PCaps.Down;

		/// <summary>
		/// Values drawn as points and lines.
		/// </summary>
		public const PCaps Values = PCaps.Outline | PCaps.Fill | PCaps.Highlight | PCaps.Shadow | PCaps.Line;
	}
}
