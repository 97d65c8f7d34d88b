using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The drop-down list of hatch patterns, each drawn as a swatch.
	/// </summary>
	[ToolboxItem(false)]
	public class HatchCtrl : ListPickerCtrl
	{
		/// <summary>
		/// Builds the list for the editor that shows it.
		/// </summary>
		public HatchCtrl(ChartUIEditorBase editor) : base(editor)
		{
		}

		/// <summary>
		/// Fills the swatch with the hatch pattern in black on white.
		/// </summary>
		protected override bool DrawSample(Graphics g, Rectangle bounds, object item)
		{
			PaintElement pe = new PaintElement(Color.Black, Color.White);
			pe.ElementType = PaintElementType.Hatch;
			pe.Hatch = (FillHatchStyle)item;
			using (Brush brush = PaintElement.GetBrush(pe, bounds))
				g.FillRectangle(brush, bounds);
			return true;
		}
	}
}
