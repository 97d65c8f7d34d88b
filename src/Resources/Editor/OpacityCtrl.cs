using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The drop-down list of opacities in steps of a tenth, each drawn as black over a check pattern.
	/// </summary>
	[ToolboxItem(false)]
	public class OpacityCtrl : ListPickerCtrl
	{
		/// <summary>
		/// Builds the list for the editor that shows it.
		/// </summary>
		public OpacityCtrl(ChartUIEditorBase editor) : base(editor)
		{
		}

		/// <summary>
		/// The opacities offered, from 0 (clear) to 255 (opaque).
		/// </summary>
		protected override System.Collections.IEnumerable GetItems(object current)
		{
			for (int step = 0; step <= 10; step++)
				yield return (byte)Math.Round(step * 255 / 10.0);
		}

		/// <summary>
		/// The opacity as a percentage.
		/// </summary>
		protected override string GetText(object item)
		{
			return Math.Round((byte)item * 100 / 255.0) + " %";
		}

		/// <summary>
		/// Draws black at the opacity over a grey check pattern.
		/// </summary>
		protected override bool DrawSample(Graphics g, Rectangle bounds, object item)
		{
			using (Brush check = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
				g.FillRectangle(check, bounds);
			using (Brush brush = new SolidBrush(Color.FromArgb((byte)item, Color.Black)))
				g.FillRectangle(brush, bounds);
			return true;
		}
	}
}
