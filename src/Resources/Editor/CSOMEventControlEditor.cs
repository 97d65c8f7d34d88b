/*
 * Defines a ChartUIEditorBase subclass whose only addition is the control type it supplies.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Summary description for CSOMEventControlEditor.
	/// </summary>
	public class CSOMEventControlEditor : ChartUIEditorBase
	{
		/// <summary>
		/// The base receives the control type, and this class adds no state.
		/// </summary>
		public CSOMEventControlEditor() : base(typeof(CSOMEventControl))
		{			
			
		}	

	}
}
