/*
 * Supplies a drop-down editor whose base builds an AxesVisiblityCtrl by reflection, so that
 * control needs a ChartUIEditorBase constructor.
 */
#region Using directives

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

#endregion

namespace Infragistics.UltraChart.Resources.Editor
{
	public class AxesVisiblityEditor : ChartUIEditorBase
	{
		public AxesVisiblityEditor() : base(typeof( AxesVisiblityCtrl ))
		{
		}
	}
}
