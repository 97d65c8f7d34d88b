using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A closed shape through data points, filled and stroked through its paint element: an area.
	/// </summary>
	public class Polygon : PrimitiveShape
	{
		/// <summary>
		/// Its corners, in order; null entries are passed over.
		/// </summary>
		public DataPoint[] points;

		/// <summary>
		/// A shape with the corners.
		/// </summary>
		public Polygon(DataPoint[] points)
		{
			this.points = points;
		}

		#region Drawing

		/// <summary>
		/// The outline as a closed path, or null with fewer than 3 corners.
		/// </summary>
		public override GraphicsPath GetOutline()
		{
			Point[] pts = Polyline.GetPoints(points);
			if (pts.Length < 3)
				return null;
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(pts);
			return path;
		}

		/// <summary>
		/// Whether the point lies inside the shape.
		/// </summary>
		public override bool HitTest(Point point)
		{
			using (GraphicsPath path = GetOutline())
				return path != null && path.IsVisible(point);
		}

		/// <summary>
		/// Fills and strokes the shape.
		/// </summary>
		public override void Render(Graphics g)
		{
			using (GraphicsPath path = GetOutline())
			{
				if (path == null)
					return;
				g.FillPath(PaintElement.GetBrush(PE, path), path);
				if (PE.StrokeWidth > 0)
				{
					using (Pen pen = PaintElement.GetPen(PE))
						g.DrawPath(pen, path);
				}
			}
		}

		#endregion Drawing
	}
}
