using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The property grid's editor named in the attributes of label angles: a dial that sets the angle.
	/// </summary>
	public class ShadowControlEditor : ChartUIEditorBase
	{
		/// <summary>
		/// The base class receives ShadowControl as the control type used for editing.
		/// </summary>
		public ShadowControlEditor() : base(typeof(ShadowControl))
		{
		}
	}
}
