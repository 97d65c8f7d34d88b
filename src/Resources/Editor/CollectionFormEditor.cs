using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Opens a collection dialog on the appearance being edited. The dialog commits and cancels
	/// in place, so the same collection object is returned.
	/// </summary>
	public abstract class CollectionFormEditor : UITypeEditor
	{
		/// <summary>
		/// A modal dialog.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// The dialog on the edited appearance, or null when the edited object is not the
		/// appearance the dialog is for.
		/// </summary>
		protected abstract Form CreateForm(ITypeDescriptorContext context);

		/// <summary>
		/// Shows the dialog through the grid's editor service, or on its own when there is none,
		/// and returns the same collection; nothing opens unless CreateForm gives a dialog.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context == null)
				return value;
			IWindowsFormsEditorService service = provider == null ? null :
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			using (Form form = CreateForm(context))
			{
				if (form == null)
					return value;
				if (service != null)
					service.ShowDialog(form);
				else
					form.ShowDialog();
			}
			return value;
		}
	}
}
