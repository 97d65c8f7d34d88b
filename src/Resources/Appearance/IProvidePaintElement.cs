using System;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An object drawn with a paint element that editors may show and change.
	/// </summary>
	public interface IProvidePaintElement
	{
		/// <summary>
		/// The paint element the object is drawn with.
		/// </summary>
		PaintElement PE { get; }
	}
}
