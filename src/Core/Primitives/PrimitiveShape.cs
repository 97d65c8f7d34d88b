using System;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A primitive with an area or outline that a skin's paint element may repaint; text and
	/// graphics contexts are not shapes.
	/// </summary>
	public abstract class PrimitiveShape : Primitive
	{
		/// <summary>
		/// The shape's outline in pixels, which shadow and 3-D effects follow; null when the shape
		/// gives none. The caller disposes it.
		/// </summary>
		public virtual GraphicsPath GetOutline()
		{
			return null;
		}
	}
}
