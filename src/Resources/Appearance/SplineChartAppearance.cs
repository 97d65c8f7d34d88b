using System;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The look of the spline chart: a line chart look with the tension of its curves.
	/// </summary>
	[Serializable]
	public class SplineChartAppearance : LineChartAppearance
	{
		private float splineTension = DefaultConstants.D_SplineChartSplineTension;

		/// <summary>
		/// The spline appearance of the component.
		/// </summary>
		public SplineChartAppearance(IChartComponent component) : base(component)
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
