using System;
using System.Drawing;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Something drawn over the chart at a location: on a data element or at a point.
	/// </summary>
	public interface IAnnotation
	{
		/// <summary>
		/// Where the annotation is drawn.
		/// </summary>
		Location Location { get; set; }

		/// <summary>
		/// Adds the annotation's primitives to the scene, at the data element.
		/// </summary>
		void RenderAnnotation(SceneGraph scene, Primitive parent);

		/// <summary>
		/// Adds the annotation's primitives to the scene, at the point.
		/// </summary>
		void RenderAnnotation(SceneGraph scene, Point renderPoint);
	}
}
