using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Sets or resets the transform for the primitives that follow it in the scene graph.
	/// </summary>
	public class GraphicsContext : Primitive
	{
		/// <summary>
		/// The transform to set, or null.
		/// </summary>
		public Matrix Transform;

		/// <summary>
		/// Whether to go back to the identity transform.
		/// </summary>
		public bool ResetTransform;

		/// <summary>
		/// Applies the transform to the graphics.
		/// </summary>
		public override void Render(Graphics g)
		{
			if (ResetTransform)
				g.ResetTransform();
			else if (Transform != null)
				g.Transform = Transform;
		}
	}
}
