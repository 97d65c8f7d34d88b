using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The property-grid editor of an override collection: the framework's collection editor,
	/// which adds, removes, orders and edits the overrides in its own dialog; the chart is
	/// redrawn when it closes.
	/// </summary>
	public class OverridesCollectionEditor : CollectionEditor
	{
		/// <summary>
		/// An editor of the collection type the grid names.
		/// </summary>
		public OverridesCollectionEditor(Type type) : base(type)
		{
		}

		/// <summary>
		/// Edits the overrides in the collection editor's dialog and redraws the chart.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			object result = base.EditValue(context, provider, value);
			OverrideCollection overrides = value as OverrideCollection;
			if (overrides != null && overrides.Component != null)
				overrides.Component.Invalidate(Shared.Styles.CacheLevel.LayerLevelCache);
			return result;
		}
	}
}
