using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// An ellipse filling its bounding rectangle; a circle when made from a centre and radius.
	/// </summary>
	public class Ellipse : PrimitiveShape
	{
		/// <summary>
		/// The dash style of the outline, or null for a solid one.
		/// </summary>
		public LineStyle lineStyle;

		/// <summary>
		/// The rectangle the ellipse fills.
		/// </summary>
		public Rectangle rect;

		/// <summary>
		/// A circle around the centre.
		/// </summary>
		public Ellipse(Point center, int radius) : this(new Rectangle(center.X - radius, center.Y - radius, radius * 2, radius * 2))
		{
		}

		/// <summary>
		/// The ellipse filling the rectangle.
		/// </summary>
		public Ellipse(Rectangle rect)
		{
			this.rect = rect;
		}

		/// <summary>
		/// Whether the point lies in the ellipse.
		/// </summary>
		public override bool HitTest(Point point)
		{
			if (rect.Width <= 0 || rect.Height <= 0)
				return false;
			double dx = (point.X - (rect.X + rect.Width / 2.0)) / (rect.Width / 2.0);
			double dy = (point.Y - (rect.Y + rect.Height / 2.0)) / (rect.Height / 2.0);
			return dx * dx + dy * dy <= 1.0;
		}

		/// <summary>
		/// Fills and strokes the ellipse.
		/// </summary>
		public override void Render(Graphics g)
		{
			g.FillEllipse(PaintElement.GetBrush(PE, rect), rect);
			if (PE.StrokeWidth > 0)
			{
				using (Pen pen = PaintElement.GetPen(PE))
				{
					DashStyle dash;
					if (lineStyle != null && Enum.TryParse(lineStyle.DrawStyle.ToString(), out dash))
						pen.DashStyle = dash;
					g.DrawEllipse(pen, rect);
				}
			}
		}
	}
}
