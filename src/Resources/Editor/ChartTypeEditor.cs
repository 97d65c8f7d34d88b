/*
 * Provides a chart type editor by subclassing ChartUIEditorBase with ChartTypeCtrl as its control
 * type.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Editor
{
	#region ChartTypeEditor
	/// <summary>
	/// Chart Type Editor
	/// </summary>
	public class ChartTypeEditor : ChartUIEditorBase
	{
		/// <summary>
		/// No further setup is done here.
		/// </summary>
		public ChartTypeEditor() : base(typeof(ChartTypeCtrl))
		{
		}
	}
	#endregion // ChartTypeEditor
}
