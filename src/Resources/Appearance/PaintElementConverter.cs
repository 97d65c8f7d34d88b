using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Lets a property grid expand a paint element into its properties.
	/// </summary>
	public class PaintElementConverter : ExpandableObjectConverter
	{
	}
}
