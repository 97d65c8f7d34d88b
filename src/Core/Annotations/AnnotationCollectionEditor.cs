using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Core.Annotations
{
	/// <summary>
	/// Opens AnnotationCollectionEditorForm on the annotations of the AnnotationsAppearance being edited.
	/// </summary>
	public class AnnotationCollectionEditor : CollectionFormEditor
	{
		/// <summary>
		/// The dialog, when the edited object is a AnnotationsAppearance.
		/// </summary>
		protected override Form CreateForm(ITypeDescriptorContext context)
		{
			return context.Instance is AnnotationsAppearance ? new AnnotationCollectionEditorForm(context) : null;
		}
	}
}
