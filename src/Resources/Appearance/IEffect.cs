using System;

using Infragistics.UltraChart.Core;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A change made to the finished scene of a chart, after the skin and before the overrides.
	/// </summary>
	public interface IEffect
	{
		/// <summary>
		/// Changes the scene.
		/// </summary>
		void Apply(SceneGraph scene);
	}
}
