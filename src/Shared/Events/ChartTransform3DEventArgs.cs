/*
 * Wraps a 3D view appearance and exposes its X, Y and Z rotation and its scale as read-only
 * values. Each getter reads the wrapped object when called, so later changes show through, and a
 * null appearance makes every getter throw.
 */
using System;

using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Provides data for the 3D transform event of a Chart.
	/// </summary>
	public class ChartTransform3DEventArgs : System.EventArgs
	{
		private View3DAppearance transform3DAppearance;

		public ChartTransform3DEventArgs(View3DAppearance view3DAppearance)
		{
			transform3DAppearance = view3DAppearance;
		}

		public float XRotation
		{
			get
			{
				return transform3DAppearance.XRotation;
			}
		}
		public float YRotation
		{
			get
			{
				return transform3DAppearance.YRotation;
			}
		}
		public float ZRotation
		{
			get
			{
				return transform3DAppearance.ZRotation;
			}
		}
		public float Scale
		{
			get
			{
				return transform3DAppearance.Scale;
			}
		}

	}
}
