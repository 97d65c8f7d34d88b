using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Opens PaintElementCollectionEditorForm on the paint elements of the SkinAppearance being edited.
	/// </summary>
	public class PaintElementCollectionEditor : CollectionFormEditor
	{
		/// <summary>
		/// The dialog, when the edited object is a SkinAppearance.
		/// </summary>
		protected override Form CreateForm(ITypeDescriptorContext context)
		{
			return context.Instance is SkinAppearance ? new PaintElementCollectionEditorForm(context) : null;
		}
	}
}
