using System;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Resources.Effects
{
	/// <summary>
	/// The property-grid editor of an effects collection.
	/// </summary>
	public class EffectsCollectionEditor : UITypeEditor
	{
	}
}
