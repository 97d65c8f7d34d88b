using System;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The look of a line held by another appearance, such as the lines that join scatter
	/// points: its tension, dash pattern and thickness.
	/// </summary>
	[Serializable]
	public class SplineAppearance : AppearanceHelper
	{
		#region Fields

		/// <summary>
		/// The default thickness, in pixels.
		/// </summary>
		private const int DefaultThickness = 1;

		private float splineTension = DefaultConstants.D_SplineChartSplineTension;
		private LineDrawStyle drawStyle = DefaultConstants.D_LineDrawStyle;
		private int thickness = DefaultThickness;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// A line look with no parent.
		/// </summary>
		public SplineAppearance()
		{
		}

		/// <summary>
		/// The line look held by the parent's property; a line has no margins, so the margins
		/// are not kept.
		/// </summary>
		public SplineAppearance(ChartAppearance parent, string propertyName, Margins margins) : base(parent, propertyName)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// How far the line bends through its points: 0 draws straight segments, 0.5 at most.
		/// </summary>
		public float SplineTension
		{
			get { return splineTension; }
			set
			{
				ValidatePropertyDouble("SplineTension", value, 0.0, 0.5);
				splineTension = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// The dash pattern of the line.
		/// </summary>
		public LineDrawStyle DrawStyle
		{
			get { return drawStyle; }
			set
			{
				drawStyle = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// The thickness of the line, in pixels.
		/// </summary>
		public int Thickness
		{
			get { return thickness; }
			set
			{
				ValidatePropertyInt("Thickness", value, 0, int.MaxValue);
				thickness = value;
				UpdateParentProperty();
			}
		}

		#endregion Properties

		/// <summary>
		/// Whether any property differs from its default.
		/// </summary>
		public bool ShouldSerialize()
		{
			return splineTension != DefaultConstants.D_SplineChartSplineTension
				|| drawStyle != DefaultConstants.D_LineDrawStyle || thickness != DefaultThickness;
		}
	}
}
