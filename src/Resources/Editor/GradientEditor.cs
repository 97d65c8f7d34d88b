using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The property grid's editor named in the paint element's attributes: a drop-down list of gradient styles.
	/// </summary>
	public class GradientEditor : ChartUIEditorBase
	{
		/// <summary>
		/// The base class receives GradientCtrl as the control type used for editing.
		/// </summary>
		public GradientEditor() : base(typeof(GradientCtrl))
		{
		}
	}
}
