using System;
using System.Collections;
using System.ComponentModel;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Lets a property grid expand a paint element into its properties, showing only those that
	/// apply to its element type (their BrowsableForPaintElementType attribute).
	/// </summary>
	public class PaintElementConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// The paint element's properties that pass the grid's filters and fit its element type.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			PaintElement pe = value as PaintElement;
			if (pe == null)
				return base.GetProperties(context, value, attributes);
			ArrayList filter = attributes == null ? new ArrayList() : new ArrayList(attributes);
			filter.Add(new BrowsableForPaintElementTypeAttribute(pe.ElementType));
			return TypeDescriptor.GetProperties(value, (Attribute[])filter.ToArray(typeof(Attribute)));
		}
	}
}
