/*
 * Declares a content alignment editor that supplies ContentAlignmentCtrl to ChartUIEditorBase and
 * adds no members beyond that constructor.
 */
#region Using directives

using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using System.Data.SqlClient;

#endregion

namespace Infragistics.UltraChart.Resources.Editor
{
	#region ContentAlignmentEditor
	/// <summary>
	/// Content Alignment Editor
	/// </summary>
	public class ContentAlignmentEditor : ChartUIEditorBase
	{		
		#region ContentAlignmentEditor
		/// <summary>
		/// The constructor body is empty, so all behavior comes from the base.
		/// </summary>
		public ContentAlignmentEditor() : base(typeof(ContentAlignmentCtrl))
		{				
			
		}		
		#endregion // ContentAlignmentEditor		
	}
	#endregion // ContentAlignmentEditor		
}
