using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A straight line between two points, stroked with its paint element and line style.
	/// </summary>
	public class Line : PrimitiveShape
	{
		#region Fields

		/// <summary>
		/// The caps of the line's ends.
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

		#endregion Fields

		#region Constructors

		/// <summary>
		/// A plain line between the points.
		/// </summary>
		public Line(Point p1, Point p2) : this(p1, p2, new LineStyle())
		{
		}

		/// <summary>
		/// A line between the points in the line style.
		/// </summary>
		public Line(Point p1, Point p2, LineStyle lineStyle)
		{
			this.p1 = p1;
			this.p2 = p2;
			this.lineStyle = lineStyle;
		}

		#endregion Constructors

		#region Drawing

		/// <summary>
		/// Whether the point lies within half the stroke width (and two pixels) of the line.
		/// </summary>
		public override bool HitTest(Point point)
		{
			double dx = p2.X - p1.X, dy = p2.Y - p1.Y;
			double length = dx * dx + dy * dy;
			double t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.X - p1.X) * dx + (point.Y - p1.Y) * dy) / length));
			double x = p1.X + t * dx - point.X, y = p1.Y + t * dy - point.Y;
			return Math.Sqrt(x * x + y * y) <= PE.StrokeWidth / 2.0 + 2;
		}

		/// <summary>
		/// Strokes the line.
		/// </summary>
		public override void Render(Graphics g)
		{
			using (Pen pen = PaintElement.GetPen(PE))
			{
				if (lineStyle != null)
				{
					if (lineStyle.StartStyle == LineCapStyle.ArrowAnchor)
						pen.StartCap = LineCap.ArrowAnchor;
					if (lineStyle.EndStyle == LineCapStyle.ArrowAnchor)
						pen.EndCap = LineCap.ArrowAnchor;
				}
				g.DrawLine(pen, p1, p2);
			}
		}

		#endregion Drawing
	}
}
