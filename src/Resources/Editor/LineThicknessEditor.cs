using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The property grid's editor named in the attributes of line widths: a drop-down list of widths.
	/// </summary>
	public class LineThicknessEditor : ChartUIEditorBase
	{
		/// <summary>
		/// The base class receives LineThicknessCtrl as the control type used for editing.
		/// </summary>
		public LineThicknessEditor() : base(typeof(LineThicknessCtrl))
		{
		}
	}
}
