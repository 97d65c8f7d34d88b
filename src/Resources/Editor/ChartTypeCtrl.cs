using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The drop-down list of chart types.
	/// </summary>
	[ToolboxItem(false)]
	public class ChartTypeCtrl : ListPickerCtrl
	{
		/// <summary>
		/// Builds the list for the editor that shows it.
		/// </summary>
		public ChartTypeCtrl(ChartUIEditorBase editor) : base(editor)
		{
		}
	}
}
