using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The drop-down list of gradient styles, each drawn as a swatch.
	/// </summary>
	[ToolboxItem(false)]
	public class GradientCtrl : ListPickerCtrl
	{
		/// <summary>
		/// Builds the list for the editor that shows it.
		/// </summary>
		public GradientCtrl(ChartUIEditorBase editor) : base(editor)
		{
		}

		/// <summary>
		/// Fills the swatch with the gradient from blue to white.
		/// </summary>
		protected override bool DrawSample(Graphics g, Rectangle bounds, object item)
		{
			PaintElement pe = new PaintElement(Color.SteelBlue, Color.White, (GradientStyle)item);
			pe.ElementType = PaintElementType.Gradient;
			using (Brush brush = PaintElement.GetBrush(pe, bounds))
				g.FillRectangle(brush, bounds);
			return true;
		}
	}
}
