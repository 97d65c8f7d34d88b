using System;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// An editor control that knows the object whose property it edits.
	/// </summary>
	public interface IHaveComponent
	{
		/// <summary>
		/// The object whose property is edited.
		/// </summary>
		object Component { get; set; }
	}
}
