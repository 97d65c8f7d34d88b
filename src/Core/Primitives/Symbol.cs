using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A symbol icon of a size, centred on a point: a scatter series' mark in the legend.
	/// </summary>
	public class Symbol : PrimitiveShape
	{
		#region Fields

		/// <summary>
		/// The centre of the icon.
		/// </summary>
		public Point point;

		/// <summary>
		/// The icon drawn.
		/// </summary>
		public SymbolIcon icon;

		/// <summary>
		/// The icon's size; its value is the width in pixels.
		/// </summary>
		public SymbolIconSize iconSize;

		#endregion Fields

		/// <summary>
		/// The icon of the size centred on the point.
		/// </summary>
		public Symbol(Point point, SymbolIcon icon, SymbolIconSize iconSize)
		{
			this.point = point;
			this.icon = icon;
			this.iconSize = iconSize;
		}

		#region Drawing

		/// <summary>
		/// The outline of the icon of the width centred on the point: a plus is a cross whose arms
		/// are a third of the width thick, an upside-down triangle stands on its tip.
		/// </summary>
		internal static GraphicsPath GetIconPath(SymbolIcon icon, Point center, int size)
		{
			GraphicsPath path = new GraphicsPath();
			float h = size / 2f, t = size / 6f;
			float x = center.X, y = center.Y;
			if (icon == SymbolIcon.UpsideDownTriangle)
			{
				path.AddPolygon(new PointF[] { new PointF(x - h, y - h), new PointF(x + h, y - h), new PointF(x, y + h) });
			}
			else
			{
				path.AddPolygon(new PointF[] {
					new PointF(x - t, y - h), new PointF(x + t, y - h), new PointF(x + t, y - t), new PointF(x + h, y - t),
					new PointF(x + h, y + t), new PointF(x + t, y + t), new PointF(x + t, y + h), new PointF(x - t, y + h),
					new PointF(x - t, y + t), new PointF(x - h, y + t), new PointF(x - h, y - t), new PointF(x - t, y - t) });
			}
			return path;
		}

		/// <summary>
		/// Fills and strokes the icon's outline with the paint element.
		/// </summary>
		internal static void RenderIcon(Graphics g, PaintElement pe, SymbolIcon icon, Point center, int size)
		{
			using (GraphicsPath path = GetIconPath(icon, center, size))
			{
				if (pe.FillOpacity > 0)
					g.FillPath(PaintElement.GetBrush(pe, path), path);
				if (pe.StrokeWidth > 0)
				{
					using (Pen pen = PaintElement.GetPen(pe))
						g.DrawPath(pen, path);
				}
			}
		}

		/// <summary>
		/// Whether the point lies within the icon's square.
		/// </summary>
		public override bool HitTest(Point p)
		{
			int h = (int)iconSize / 2;
			return Math.Abs(p.X - point.X) <= h && Math.Abs(p.Y - point.Y) <= h;
		}

		/// <summary>
		/// Draws the icon.
		/// </summary>
		public override void Render(Graphics g)
		{
			RenderIcon(g, PE, icon, point, (int)iconSize);
		}

		#endregion Drawing
	}
}
