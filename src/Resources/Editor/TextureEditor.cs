using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The property grid's editor named in the paint element's attributes: a drop-down list of texture presets.
	/// </summary>
	public class TextureEditor : ChartUIEditorBase
	{
		/// <summary>
		/// The base class receives TextureCtrl as the control type used for editing.
		/// </summary>
		public TextureEditor() : base(typeof(TextureCtrl))
		{
		}
	}
}
