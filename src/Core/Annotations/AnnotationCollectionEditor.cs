using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Annotations
{
	/// <summary>
	/// Opens AnnotationCollectionEditorForm on the annotations of the AnnotationsAppearance being edited. The dialog
	/// commits and cancels in place, so the same collection object is returned.
	/// </summary>
	public class AnnotationCollectionEditor : UITypeEditor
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
		/// AnnotationsAppearance.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context == null || !(context.Instance is AnnotationsAppearance))
				return value;
			IWindowsFormsEditorService service = provider == null ? null :
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			using (AnnotationCollectionEditorForm form = new AnnotationCollectionEditorForm(context))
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
