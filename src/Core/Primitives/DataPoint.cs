using System;
using System.Drawing;

using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A data item at a point: a vertex of a line or area, or a point of a point set. Drawn on
	/// its own it is a small anchor square.
	/// </summary>
	public class DataPoint : PrimitiveShape
	{
		#region Fields

		/// <summary>
		/// Where it stands, in pixels; a field, so its X and Y can be set one by one.
		/// </summary>
		public Point point;

		/// <summary>
		/// Half the side of the anchor square, in pixels.
		/// </summary>
		internal const int AnchorRadius = 3;

		/// <summary>
		/// The point set whose mark it is drawn as, or null.
		/// </summary>
		internal PointSet set;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// A point at the origin.
		/// </summary>
		public DataPoint()
		{
		}

		/// <summary>
		/// A point at x, y.
		/// </summary>
		public DataPoint(int x, int y)
		{
			point = new Point(x, y);
		}

		/// <summary>
		/// A point at the point.
		/// </summary>
		public DataPoint(Point point)
		{
			this.point = point;
		}

		#endregion Constructors

		#region Drawing

		/// <summary>
		/// Whether the point lies on its mark in a point set, else on its anchor square.
		/// </summary>
		public override bool HitTest(Point p)
		{
			if (set != null)
				return set.HitTest(this, p);
			return Math.Abs(p.X - point.X) <= AnchorRadius && Math.Abs(p.Y - point.Y) <= AnchorRadius;
		}

		/// <summary>
		/// Draws the anchor square.
		/// </summary>
		public override void Render(Graphics g)
		{
			DrawAnchor(g, PE, point);
		}

		/// <summary>
		/// Fills and strokes an anchor square centred on the point.
		/// </summary>
		internal static void DrawAnchor(Graphics g, PaintElement pe, Point center)
		{
			Rectangle square = new Rectangle(center.X - AnchorRadius, center.Y - AnchorRadius, 2 * AnchorRadius, 2 * AnchorRadius);
			using (Brush brush = new SolidBrush(Color.FromArgb(pe.FillOpacity, pe.Fill)))
				g.FillRectangle(brush, square);
			using (Pen pen = new Pen(pe.Stroke, 1))
				g.DrawRectangle(pen, square);
		}

		#endregion Drawing
	}
}
