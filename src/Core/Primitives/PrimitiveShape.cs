using System;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A primitive with an area or outline that a skin's paint element may repaint; text and
	/// graphics contexts are not shapes.
	/// </summary>
	public abstract class PrimitiveShape : Primitive
	{
	}
}
