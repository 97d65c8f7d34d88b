using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The property grid's editor named in the attributes of line end styles: a drop-down list of them.
	/// </summary>
	public class LineCapStyleEditor : ChartUIEditorBase
	{
		/// <summary>
		/// The base class receives LineCapStyleCtrl as the control type used for editing.
		/// </summary>
		public LineCapStyleEditor() : base(typeof(LineCapStyleCtrl))
		{
		}
	}
}
