using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The property grid's editor named in the paint element's attributes: a drop-down list of hatch patterns.
	/// </summary>
	public class HatchEditor : ChartUIEditorBase
	{
		/// <summary>
		/// The base class receives HatchCtrl as the control type used for editing.
		/// </summary>
		public HatchEditor() : base(typeof(HatchCtrl))
		{
		}
	}
}
