using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The property grid's editor named in the paint element's attributes.
	/// </summary>
	public class TextureEditor : UITypeEditor
	{
	}
}
