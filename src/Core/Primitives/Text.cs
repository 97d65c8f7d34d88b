using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A string drawn at a point or in a rectangle through its label style.
	/// </summary>
	public class Text : Primitive
	{
		/// <summary>
		/// How the string is drawn.
		/// </summary>
		public LabelStyle labelStyle;

		private Point point;
		private Rectangle bounds = Rectangle.Empty;
		private string text;

		/// <summary>
		/// A string aligned on the point.
		/// </summary>
		public Text(Point point, string text, LabelStyle labelStyle)
		{
			this.point = point;
			this.text = text;
			this.labelStyle = labelStyle;
		}

		/// <summary>
		/// A string at the point in a new label style.
		/// </summary>
		public Text(Point point, string text) : this(point, text, new LabelStyle())
		{
		}

		/// <summary>
		/// How the string is drawn.
		/// </summary>
		public LabelStyle GetLabelStyle()
		{
			return labelStyle;
		}

		/// <summary>
		/// A string aligned in the rectangle.
		/// </summary>
		public Text(Rectangle bounds, string text, LabelStyle labelStyle) : this(bounds.Location, text, labelStyle)
		{
			this.bounds = bounds;
		}

		/// <summary>
		/// Draws the string, turned by the label style's orientation about the point or the
		/// rectangle's centre; with FontSizeBestFit the font is sized to fill the rectangle.
		/// </summary>
		public override void Render(Graphics g)
		{
			float angle = GetAngle(labelStyle);
			SizeF area = Math.Abs(angle) == 90f ? new SizeF(bounds.Height, bounds.Width) : (SizeF)bounds.Size;
			Font fitted = labelStyle.FontSizeBestFit && !bounds.IsEmpty ? FitFont(g, labelStyle.Font, area) : null;
			Font font = fitted != null ? fitted : labelStyle.Font;
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(labelStyle.FontColor))
			{
				format.Alignment = labelStyle.HorizontalAlign;
				format.LineAlignment = labelStyle.VerticalAlign;
				if (!labelStyle.WrapText)
					format.FormatFlags |= StringFormatFlags.NoWrap;
				if (angle != 0f)
				{
					GraphicsState state = g.Save();
					if (bounds.IsEmpty)
						g.TranslateTransform(point.X, point.Y);
					else
						g.TranslateTransform(bounds.X + bounds.Width / 2f, bounds.Y + bounds.Height / 2f);
					g.RotateTransform(angle);
					if (bounds.IsEmpty)
						g.DrawString(text, font, brush, PointF.Empty, format);
					else
						g.DrawString(text, font, brush, new RectangleF(-area.Width / 2, -area.Height / 2, area.Width, area.Height), format);
					g.Restore(state);
				}
				else if (bounds.IsEmpty)
					g.DrawString(text, font, brush, point, format);
				else
					g.DrawString(text, font, brush, bounds, format);
			}
			if (fitted != null)
				fitted.Dispose();
		}

		/// <summary>
		/// The turn of the text in degrees, clockwise: vertical right-facing text runs down,
		/// left-facing text runs up, custom text turns by the style's RotationAngle.
		/// </summary>
		private static float GetAngle(LabelStyle style)
		{
			switch (style.Orientation)
			{
				case TextOrientation.VerticalRightFacing:
					return 90f;
				case TextOrientation.VerticalLeftFacing:
					return -90f;
				case TextOrientation.Custom:
					return style.RotationAngle;
			}
			return 0f;
		}

		/// <summary>
		/// The font scaled so that the string just fits the area, or null when it cannot be measured.
		/// </summary>
		private Font FitFont(Graphics g, Font font, SizeF area)
		{
			SizeF size = g.MeasureString(text, font);
			if (string.IsNullOrEmpty(text) || size.Width <= 0 || size.Height <= 0 || area.Width <= 0 || area.Height <= 0)
				return null;
			float scale = Math.Min(area.Width / size.Width, area.Height / size.Height) * 0.95f;
			return new Font(font.FontFamily, Math.Max(1f, font.Size * scale), font.Style, font.Unit);
		}
	}
}
