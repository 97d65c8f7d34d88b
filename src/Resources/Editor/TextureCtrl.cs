using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The drop-down list of texture presets, each drawn as a swatch.
	/// </summary>
	[ToolboxItem(false)]
	public class TextureCtrl : ListPickerCtrl
	{
		/// <summary>
		/// Builds the list for the editor that shows it.
		/// </summary>
		public TextureCtrl(ChartUIEditorBase editor) : base(editor)
		{
		}

		/// <summary>
		/// Fills the swatch with the texture over grey.
		/// </summary>
		protected override bool DrawSample(Graphics g, Rectangle bounds, object item)
		{
			PaintElement pe = new PaintElement(Color.SteelBlue);
			pe.ElementType = PaintElementType.Texture;
			pe.Texture = (TexturePresets)item;
			using (Brush brush = PaintElement.GetBrush(pe, bounds))
				g.FillRectangle(brush, bounds);
			return true;
		}
	}
}
