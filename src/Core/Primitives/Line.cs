using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A straight line between two points.
	/// </summary>
	public class Line : PrimitiveShape
	{
		/// <summary>
		/// The dash style and end caps, or null for a plain solid line.
		/// </summary>
		public LineStyle lineStyle;

		/// <summary>
		/// Where the line starts.
		/// </summary>
		public Point p1;

		/// <summary>
		/// Where the line ends.
		/// </summary>
		public Point p2;

		/// <summary>
		/// A solid line from p1 to p2.
		/// </summary>
		public Line(Point p1, Point p2)
		{
			this.p1 = p1;
			this.p2 = p2;
		}

		/// <summary>
		/// A line from p1 to p2 in the style.
		/// </summary>
		public Line(Point p1, Point p2, LineStyle lineStyle) : this(p1, p2)
		{
			this.lineStyle = lineStyle;
		}

		/// <summary>
		/// Whether the point lies within the stroke (at least two pixels either side) of the line.
		/// </summary>
		public override bool HitTest(Point point)
		{
			using (GraphicsPath path = new GraphicsPath())
			using (Pen pen = new Pen(Color.Black, Math.Max(4, PE.StrokeWidth)))
			{
				path.AddLine(p1, p2);
				return path.IsOutlineVisible(point, pen);
			}
		}

		/// <summary>
		/// Strokes the line, with an arrow head at an end whose cap style is ArrowAnchor.
		/// </summary>
		public override void Render(Graphics g)
		{
			using (Pen pen = PaintElement.GetPen(PE))
			{
				if (lineStyle != null)
				{
					DashStyle dash;
					if (Enum.TryParse(lineStyle.DrawStyle.ToString(), out dash))
						pen.DashStyle = dash;
					if (lineStyle.StartStyle == LineCapStyle.ArrowAnchor)
						pen.StartCap = LineCap.ArrowAnchor;
					if (lineStyle.EndStyle == LineCapStyle.ArrowAnchor)
						pen.EndCap = LineCap.ArrowAnchor;
				}
				g.DrawLine(pen, p1, p2);
			}
		}
	}
}
