using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A line through data points: straight segments, or a cardinal spline when splineTension is
	/// above 0, stroked through its paint element and line style.
	/// </summary>
	public class Polyline : PrimitiveShape
	{
		#region Fields

		/// <summary>
		/// The points it runs through; null entries are passed over.
		/// </summary>
		public DataPoint[] points;

		/// <summary>
		/// The caps at its ends, its dash pattern and whether its inner points get anchors.
		/// </summary>
		public LineStyle lineStyle;

		/// <summary>
		/// The tension of the spline through the points; 0 draws straight segments.
		/// </summary>
		public float splineTension;

		private bool highLightLine;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// A line through the points in the default line style.
		/// </summary>
		public Polyline(DataPoint[] points) : this(points, new LineStyle())
		{
		}

		/// <summary>
		/// A line through the points in the line style.
		/// </summary>
		public Polyline(DataPoint[] points, LineStyle lineStyle)
		{
			this.points = points;
			this.lineStyle = lineStyle;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Whether a light streak is drawn along the middle of the line.
		/// </summary>
		public bool HighLightLine
		{
			get { return highLightLine; }
			set { highLightLine = value; }
		}

		#endregion Properties

		#region Drawing

		/// <summary>
		/// The pixel positions of the points that are set.
		/// </summary>
		internal static Point[] GetPoints(DataPoint[] points)
		{
			ArrayList list = new ArrayList();
			if (points != null)
				foreach (DataPoint dataPoint in points)
					if (dataPoint != null)
						list.Add(dataPoint.point);
			return (Point[])list.ToArray(typeof(Point));
		}

		/// <summary>
		/// The line as a path: the spline or the segments.
		/// </summary>
		private GraphicsPath GetPath(Point[] pts)
		{
			GraphicsPath path = new GraphicsPath();
			if (splineTension > 0)
				path.AddCurve(pts, splineTension);
			else
				path.AddLines(pts);
			return path;
		}

		/// <summary>
		/// The points, each standing for its row and column.
		/// </summary>
		public override Primitive[] GetPrimitives()
		{
			return Array.FindAll(points, delegate(DataPoint p) { return p != null; });
		}

		/// <summary>
		/// Whether the point lies on the line, give or take a few pixels.
		/// </summary>
		public override bool HitTest(Point point)
		{
			Point[] pts = GetPoints(points);
			if (pts.Length < 2)
				return false;
			using (GraphicsPath path = GetPath(pts))
			using (Pen pen = new Pen(Color.Black, Math.Max(PE.StrokeWidth, 1) + 4))
				return path.IsOutlineVisible(point, pen);
		}

		/// <summary>
		/// Strokes the line, its highlight and its mid-point anchors.
		/// </summary>
		public override void Render(Graphics g)
		{
			Point[] pts = GetPoints(points);
			if (pts.Length < 2 || PE.StrokeWidth <= 0)
				return;
			using (GraphicsPath path = GetPath(pts))
			{
				using (Pen pen = PaintElement.GetPen(PE))
				{
					pen.LineJoin = LineJoin.Round;
					pen.DashStyle = GetDashStyle(lineStyle.DrawStyle);
					pen.StartCap = GetCap(lineStyle.StartStyle);
					pen.EndCap = GetCap(lineStyle.EndStyle);
					g.DrawPath(pen, path);
				}
				if (highLightLine)
				{
					using (Pen streak = new Pen(Color.FromArgb(140, Color.White), Math.Max(1, PE.StrokeWidth / 3)))
						g.DrawPath(streak, path);
				}
			}
			if (lineStyle.MidPointAnchors)
			{
				for (int i = 1; i < pts.Length - 1; i++)
					DataPoint.DrawAnchor(g, PE, pts[i]);
			}
		}

		/// <summary>
		/// The pen dash pattern of the draw style.
		/// </summary>
		internal static DashStyle GetDashStyle(LineDrawStyle drawStyle)
		{
			switch (drawStyle)
			{
				case LineDrawStyle.Dash: return DashStyle.Dash;
				case LineDrawStyle.Dot: return DashStyle.Dot;
				case LineDrawStyle.DashDot: return DashStyle.DashDot;
			}
			return DashStyle.Solid;
		}

		/// <summary>
		/// The pen cap of the cap style.
		/// </summary>
		internal static LineCap GetCap(LineCapStyle capStyle)
		{
			return capStyle == LineCapStyle.ArrowAnchor ? LineCap.ArrowAnchor : LineCap.Flat;
		}

		#endregion Drawing
	}
}
