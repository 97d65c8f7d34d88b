using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Opens PaintElementCollectionEditorForm on the paint elements of the SkinAppearance being edited. The dialog
	/// commits and cancels in place, so the same collection object is returned.
	/// </summary>
	public class PaintElementCollectionEditor : UITypeEditor
	{
		/// <summary>
		/// A modal dialog.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Shows the dialog through the grid's editor service, or on its own when there is none,
		/// and returns the same collection; nothing opens unless the edited object is a
		/// SkinAppearance.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context == null || !(context.Instance is SkinAppearance))
				return value;
			IWindowsFormsEditorService service = provider == null ? null :
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			using (PaintElementCollectionEditorForm form = new PaintElementCollectionEditorForm(context))
			{
				if (service != null)
					service.ShowDialog(form);
				else
					form.ShowDialog();
			}
			return value;
		}
	}
}
