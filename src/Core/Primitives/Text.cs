using System;
using System.Drawing;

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
		/// Draws the string.
		/// </summary>
		public override void Render(Graphics g)
		{
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(labelStyle.FontColor))
			{
				format.Alignment = labelStyle.HorizontalAlign;
				format.LineAlignment = labelStyle.VerticalAlign;
				if (!labelStyle.WrapText)
					format.FormatFlags |= StringFormatFlags.NoWrap;
				if (bounds.IsEmpty)
					g.DrawString(text, labelStyle.Font, brush, point, format);
				else
					g.DrawString(text, labelStyle.Font, brush, bounds, format);
			}
		}
	}
}
