using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The property-grid editor of an override collection.
	/// </summary>
	public class OverridesCollectionEditor : UITypeEditor
	{
	}
}
