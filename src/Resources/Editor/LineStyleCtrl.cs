using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The drop-down list of line drawing styles, each drawn on a short line.
	/// </summary>
	[ToolboxItem(false)]
	public class LineStyleCtrl : ListPickerCtrl
	{
		/// <summary>
		/// Builds the list for the editor that shows it.
		/// </summary>
		public LineStyleCtrl(ChartUIEditorBase editor) : base(editor)
		{
		}

		/// <summary>
		/// Draws a line in the dash style of the same name.
		/// </summary>
		protected override bool DrawSample(Graphics g, Rectangle bounds, object item)
		{
			using (Pen pen = new Pen(Color.Black, 2))
			{
				if (Enum.IsDefined(typeof(DashStyle), item.ToString()))
					pen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), item.ToString());
				int y = bounds.Y + bounds.Height / 2;
				g.DrawLine(pen, bounds.X + 3, y, bounds.Right - 3, y);
			}
			return true;
		}
	}
}
