using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// The editor named on the axis labels' OrientationAngle; until its drop-down control joins
	/// the build it edits the value as plain text.
	/// </summary>
	public class ShadowControlEditor : UITypeEditor
	{
	}
}
