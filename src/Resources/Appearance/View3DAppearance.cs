using System;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// How a 3-D chart is turned and scaled.
	/// </summary>
	[Serializable]
	public class View3DAppearance : ChartAppearance
	{
		private float xRotation;
		private float yRotation;
		private float zRotation;
		private float scale = 100f;

		/// <summary>
		/// The 3-D view of the component.
		/// </summary>
		public View3DAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// The turn about the X axis, in degrees.
		/// </summary>
		public float XRotation
		{
			get { return xRotation; }
			set { xRotation = value; UpdateAll(false, true); }
		}

		/// <summary>
		/// The turn about the Y axis, in degrees.
		/// </summary>
		public float YRotation
		{
			get { return yRotation; }
			set { yRotation = value; UpdateAll(false, true); }
		}

		/// <summary>
		/// The turn about the Z axis, in degrees.
		/// </summary>
		public float ZRotation
		{
			get { return zRotation; }
			set { zRotation = value; UpdateAll(false, true); }
		}

		/// <summary>
		/// The size of the view, in percent.
		/// </summary>
		public float Scale
		{
			get { return scale; }
			set { scale = value; UpdateAll(false, true); }
		}
	}
}
