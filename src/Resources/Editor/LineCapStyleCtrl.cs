using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The drop-down list of line end styles, each drawn on a short line.
	/// </summary>
	[ToolboxItem(false)]
	public class LineCapStyleCtrl : ListPickerCtrl
	{
		/// <summary>
		/// Builds the list for the editor that shows it.
		/// </summary>
		public LineCapStyleCtrl(ChartUIEditorBase editor) : base(editor)
		{
		}

		/// <summary>
		/// Draws a line ending in the cap of the same name.
		/// </summary>
		protected override bool DrawSample(Graphics g, Rectangle bounds, object item)
		{
			using (Pen pen = new Pen(Color.Black, 2))
			{
				if (Enum.IsDefined(typeof(LineCap), item.ToString()))
					pen.EndCap = (LineCap)Enum.Parse(typeof(LineCap), item.ToString());
				int y = bounds.Y + bounds.Height / 2;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.DrawLine(pen, bounds.X + 3, y, bounds.Right - 5, y);
				g.SmoothingMode = SmoothingMode.Default;
			}
			return true;
		}
	}
}
