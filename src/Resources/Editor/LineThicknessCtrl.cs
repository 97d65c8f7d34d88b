using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The drop-down list of line widths from 0 to 10 pixels, each drawn on a short line.
	/// </summary>
	[ToolboxItem(false)]
	public class LineThicknessCtrl : ListPickerCtrl
	{
		/// <summary>
		/// Builds the list for the editor that shows it.
		/// </summary>
		public LineThicknessCtrl(ChartUIEditorBase editor) : base(editor)
		{
		}

		/// <summary>
		/// The widths offered.
		/// </summary>
		protected override System.Collections.IEnumerable GetItems(object current)
		{
			for (int width = 0; width <= 10; width++)
				yield return width;
		}

		/// <summary>
		/// Draws a line of the width.
		/// </summary>
		protected override bool DrawSample(Graphics g, Rectangle bounds, object item)
		{
			int width = (int)item;
			if (width > 0)
			{
				using (Pen pen = new Pen(Color.Black, width))
				{
					int y = bounds.Y + bounds.Height / 2;
					g.DrawLine(pen, bounds.X + 3, y, bounds.Right - 3, y);
				}
			}
			return true;
		}
	}
}
