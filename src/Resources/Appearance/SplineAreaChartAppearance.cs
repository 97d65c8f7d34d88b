using System;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The look of the spline-area chart: a line chart look for the curves along the top of the
	/// areas, with their tension.
	/// </summary>
	[Serializable]
	public class SplineAreaChartAppearance : LineChartAppearance
	{
		private float splineTension = DefaultConstants.D_SplineChartSplineTension;

		/// <summary>
		/// The spline-area appearance of the component.
		/// </summary>
		public SplineAreaChartAppearance(IChartComponent component) : base(component)
		{
		}

		/// <summary>
		/// How far the curves bend through the points: 0 draws straight segments, 0.5 at most.
		/// </summary>
		public float SplineTension
		{
			get { return splineTension; }
			set
			{
				ValidatePropertyDouble("SplineTension", value, 0.0, 0.5);
				splineTension = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Whether any property differs from its default.
		/// </summary>
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || splineTension != DefaultConstants.D_SplineChartSplineTension;
		}
	}
}
