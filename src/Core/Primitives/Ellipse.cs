using System;
using System.Drawing;

using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A circle round a centre, filled and stroked with its paint element.
	/// </summary>
	public class Ellipse : PrimitiveShape
	{
		#region Fields

		/// <summary>
		/// The centre.
		/// </summary>
		public Point center;

		/// <summary>
		/// The radius, in pixels.
		/// </summary>
		public int radius;

		#endregion Fields

		/// <summary>
		/// A circle of the radius round the centre.
		/// </summary>
		public Ellipse(Point center, int radius)
		{
			this.center = center;
			this.radius = radius;
		}

		#region Drawing

		/// <summary>
		/// The square the circle fills.
		/// </summary>
		private Rectangle Bounds
		{
			get { return new Rectangle(center.X - radius, center.Y - radius, 2 * radius, 2 * radius); }
		}

		/// <summary>
		/// Whether the point lies in the circle.
		/// </summary>
		public override bool HitTest(Point point)
		{
			double dx = point.X - center.X, dy = point.Y - center.Y;
			return dx * dx + dy * dy <= (double)radius * radius;
		}

		/// <summary>
		/// Fills and strokes the circle.
		/// </summary>
		public override void Render(Graphics g)
		{
			Rectangle bounds = Bounds;
			if (PE.FillOpacity > 0)
				g.FillEllipse(PaintElement.GetBrush(PE, bounds), bounds);
			if (PE.StrokeWidth > 0)
			{
				using (Pen pen = PaintElement.GetPen(PE))
					g.DrawEllipse(pen, bounds);
			}
		}

		#endregion Drawing
	}
}
