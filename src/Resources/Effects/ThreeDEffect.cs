using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Effects
{
	/// <summary>
	/// Gives each data shape depth: a darker side reaching up and to the right behind it.
	/// </summary>
	public class ThreeDEffect : Effect
	{
		#region Fields

		private int depth = 8;

		#endregion Fields

		/// <summary>
		/// A depth of 8 pixels, of the component.
		/// </summary>
		public ThreeDEffect(IChartComponent component) : base(component)
		{
		}

		#region Properties

		/// <summary>
		/// How far the sides reach up and to the right, in pixels.
		/// </summary>
		[DefaultValue(8)]
		public int Depth
		{
			get { return depth; }
			set
			{
				depth = value;
				Invalidate();
			}
		}

		#endregion Properties

		/// <summary>
		/// Puts the sides of each data shape just before it, in the shape's colour darkened.
		/// </summary>
		public override void Apply(SceneGraph scene)
		{
			foreach (PrimitiveShape shape in GetDataShapes(scene))
			{
				GraphicsPath outline = shape.GetOutline();
				if (outline == null)
					continue;
				PathShape side = new PathShape(Extrude(outline, depth));
				outline.Dispose();
				side.PE.Fill = MiscFunctions.DarkenColor(shape.PE.Fill, 0.35);
				side.PE.FillOpacity = shape.PE.FillOpacity;
				side.PE.Stroke = shape.PE.Stroke;
				side.PE.StrokeWidth = Math.Min(shape.PE.StrokeWidth, 1);
				side.Path = shape.Path;
				scene.Insert(scene.IndexOf(shape), side);
			}
		}

		/// <summary>
		/// The band swept by the outline's edges moved up and right by the depth: one
		/// quadrilateral an edge, all turning the same way so that they fill as one area.
		/// </summary>
		private static GraphicsPath Extrude(GraphicsPath outline, int depth)
		{
			outline.Flatten();
			PointF[] points = outline.PathPoints;
			byte[] types = outline.PathTypes;
			GraphicsPath side = new GraphicsPath(FillMode.Winding);
			int start = 0;
			for (int i = 0; i < points.Length; i++)
			{
				bool last = i == points.Length - 1 || (types[i + 1] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start;
				PointF a = points[i];
				PointF b = last ? points[start] : points[i + 1];
				PointF[] quad = new PointF[] { a, b, new PointF(b.X + depth, b.Y - depth), new PointF(a.X + depth, a.Y - depth) };
				if (Area(quad) < 0)
					Array.Reverse(quad);
				side.AddPolygon(quad);
				if (last)
					start = i + 1;
			}
			return side;
		}

		/// <summary>
		/// The signed area of the polygon; its sign tells which way the polygon turns.
		/// </summary>
		private static float Area(PointF[] polygon)
		{
			float sum = 0;
			for (int i = 0; i < polygon.Length; i++)
			{
				PointF a = polygon[i], b = polygon[(i + 1) % polygon.Length];
				sum += a.X * b.Y - b.X * a.Y;
			}
			return sum / 2;
		}
	}
}
