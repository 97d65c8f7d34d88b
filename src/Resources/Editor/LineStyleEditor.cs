using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The property grid's editor named in the attributes of line drawing styles: a drop-down list of them.
	/// </summary>
	public class LineStyleEditor : ChartUIEditorBase
	{
		/// <summary>
		/// The base class receives LineStyleCtrl as the control type used for editing.
		/// </summary>
		public LineStyleEditor() : base(typeof(LineStyleCtrl))
		{
		}
	}
}
