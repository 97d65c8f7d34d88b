using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Effects
{
	/// <summary>
	/// Opens EffectsCollectionEditorForm on the effects of the EffectsAppearance being edited.
	/// </summary>
	public class EffectsCollectionEditor : CollectionFormEditor
	{
		/// <summary>
		/// The dialog, when the edited object is a EffectsAppearance.
		/// </summary>
		protected override Form CreateForm(ITypeDescriptorContext context)
		{
			return context.Instance is EffectsAppearance ? new EffectsCollectionEditorForm(context) : null;
		}
	}
}
