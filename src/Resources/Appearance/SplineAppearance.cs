using System;
using System.ComponentModel;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// How the lines that join a scatter chart's points are drawn: their tension, dash style and
	/// thickness.
	/// </summary>
	[Serializable]
	public class SplineAppearance : AppearanceHelper
	{
		#region Fields

		private float splineTension = DefaultConstants.D_SplineChartSplineTension;
		private LineDrawStyle drawStyle = DefaultConstants.D_LineDrawStyle;
		private int thickness = DefaultThickness;

		/// <summary>
		/// The thickness of a new line, in pixels.
		/// </summary>
		private const int DefaultThickness = 1;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// A spline appearance with no parent.
		/// </summary>
		public SplineAppearance()
		{
		}

		/// <summary>
		/// The spline appearance held by the parent's property; the margins are those its
		/// owner passes and take no part in drawing the lines.
		/// </summary>
		public SplineAppearance(ChartAppearance parent, string propertyName, Margins margins) : base(parent, propertyName)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// How far the line bends between the points: 0 draws straight segments.
		/// </summary>
		[NotifyParentProperty(true)]
		public float SplineTension
		{
			get { return splineTension; }
			set
			{
				splineTension = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// The dash style of the line.
		/// </summary>
		[NotifyParentProperty(true)]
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
		[NotifyParentProperty(true)]
		public int Thickness
		{
			get { return thickness; }
			set
			{
				thickness = value;
				UpdateParentProperty();
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Whether any property differs from its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			return splineTension != DefaultConstants.D_SplineChartSplineTension || drawStyle != DefaultConstants.D_LineDrawStyle || thickness != DefaultThickness;
		}

		#endregion Methods
	}
}
