using System;
using System.Drawing;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A series of points drawn alike: each as a symbol icon centred on it, or as a character
	/// whose top-left corner is at it. Slots of the array may be null.
	/// </summary>
	public class PointSet : PrimitiveShape
	{
		#region Fields

		/// <summary>
		/// The points; null slots are skipped.
		/// </summary>
		public DataPoint[] points;

		private SymbolIcon icon;
		private SymbolIconSize iconSize;
		private Font font;
		private char character;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// The points drawn as the icon of the size.
		/// </summary>
		public PointSet(DataPoint[] points, SymbolIcon icon, SymbolIconSize iconSize) : this(points)
		{
			this.icon = icon;
			this.iconSize = iconSize;
		}

		/// <summary>
		/// The points drawn as the character in the font.
		/// </summary>
		public PointSet(DataPoint[] points, Font font, char character) : this(points)
		{
			this.font = font;
			this.character = character;
		}

		/// <summary>
		/// The points, each hit-tested as its mark in the set.
		/// </summary>
		private PointSet(DataPoint[] points)
		{
			this.points = points;
			foreach (DataPoint p in points)
			{
				if (p != null)
					p.set = this;
			}
		}

		#endregion Constructors

		#region Drawing

		/// <summary>
		/// The points, each standing for its row.
		/// </summary>
		public override Primitive[] GetPrimitives()
		{
			return Array.FindAll(points, delegate(DataPoint p) { return p != null; });
		}

		/// <summary>
		/// Whether the point lies on the mark of one of the points.
		/// </summary>
		public override bool HitTest(Point point)
		{
			foreach (DataPoint p in points)
			{
				if (p != null && HitTest(p, point))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Whether the point lies on the mark of the data point: the icon centred on it, or the
		/// character whose top-left corner is at it.
		/// </summary>
		internal bool HitTest(DataPoint p, Point point)
		{
			Size size = font == null ? new Size((int)iconSize, (int)iconSize) : Size.Ceiling(Util.Platform.GetStringSizePixels(character.ToString(), font));
			return font == null ? Math.Abs(point.X - p.point.X) <= size.Width / 2 && Math.Abs(point.Y - p.point.Y) <= size.Height / 2 : new Rectangle(p.point, size).Contains(point);
		}

		/// <summary>
		/// Draws the mark of each point: the icon in the fill and stroke, or the character in the
		/// fill colour (the stroke colour when the fill is transparent).
		/// </summary>
		public override void Render(Graphics g)
		{
			Color color = PE.FillOpacity > 0 ? Color.FromArgb(PE.FillOpacity, PE.Fill) : PE.Stroke;
			using (Brush brush = new SolidBrush(color))
			{
				foreach (DataPoint p in points)
				{
					if (p == null)
						continue;
					if (font == null)
						Symbol.RenderIcon(g, PE, icon, p.point, (int)iconSize);
					else
						g.DrawString(character.ToString(), font, brush, p.point);
				}
			}
		}

		#endregion Drawing
	}
}
