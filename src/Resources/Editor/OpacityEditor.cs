using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The property grid's editor named in the paint element's attributes: a drop-down list of opacities.
	/// </summary>
	public class OpacityEditor : ChartUIEditorBase
	{
		/// <summary>
		/// The base class receives OpacityCtrl as the control type used for editing.
		/// </summary>
		public OpacityEditor() : base(typeof(OpacityCtrl))
		{
		}
	}
}
