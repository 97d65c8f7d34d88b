using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A shape of any outline, filled and stroked through its paint element: the shadows and
	/// sides that effects add.
	/// </summary>
	public class PathShape : PrimitiveShape
	{
		private GraphicsPath path;

		/// <summary>
		/// A shape on the path, which it keeps.
		/// </summary>
		public PathShape(GraphicsPath path)
		{
			this.path = path;
		}

		/// <summary>
		/// A copy of the shape's path.
		/// </summary>
		public override GraphicsPath GetOutline()
		{
			return (GraphicsPath)path.Clone();
		}

		/// <summary>
		/// Whether the point lies inside the path.
		/// </summary>
		public override bool HitTest(Point point)
		{
			return path.IsVisible(point);
		}

		/// <summary>
		/// Fills and strokes the path.
		/// </summary>
		public override void Render(Graphics g)
		{
			g.FillPath(PaintElement.GetBrush(PE, path), path);
			if (PE.StrokeWidth > 0)
			{
				using (Pen pen = PaintElement.GetPen(PE))
					g.DrawPath(pen, path);
			}
		}
	}
}
