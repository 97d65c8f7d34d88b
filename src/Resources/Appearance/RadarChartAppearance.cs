using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The purpose of this class is to contain the attributes necessary to draw a Radar Chart.
	/// </summary>
	public class RadarChartAppearance : ChartTypeAppearance
	{
		#region Member Variables
		/// <summary>
		/// Defaults come from DefaultConstants, and the ShouldSerialize methods compare against the
		/// same members.
		/// </summary>
		int									lineThickness = DefaultConstants.D_RadarDataLineThickness;
		Shared.Styles.LineDrawStyle			drawStyle = DefaultConstants.D_RadarDataLineStyle;
		bool								colorFill = DefaultConstants.D_RadarColorFill;
		Shared.Styles.LineCapStyle			endStyle = DefaultConstants.D_RadarDataLineEndStyle;
		bool								midPointAnchors = DefaultConstants.D_RadarMidPoints;
		/// <summary>
		/// Starts at 0. ShouldSerializeSplineTension and ResetSplineTension both use
		/// D_SplineChartSplineTension.
		/// </summary>
		float								splineTension = 0;
		#endregion Member Variables

		#region Constructors
		/// <summary>
		/// Constructor of the RadarChartAppearance object.
		/// </summary>
		public RadarChartAppearance()  
		{
		}

		/// <summary>
		/// Constructor of the RadarChartAppearance object for the supplied IChartComponent.
		/// </summary>
		/// <param name="component">An IChartComponent object.</param>
		public RadarChartAppearance(IChartComponent component) : base(component)
		{
		}
		#endregion Constructors

		#region New Public Properties
		/// <summary>
		/// Gets or sets the value that determines the line cap style.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_7")]
		[Editor(typeof(Infragistics.UltraChart.Resources.Editor.LineCapStyleEditor), typeof(UITypeEditor))]
		public Shared.Styles.LineCapStyle LineEndCapStyle
		{
			get
			{
				return endStyle;
			}
			set
			{
				endStyle = value;
				UpdateAll(false,true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineEndCapStyle()
		{
			return this.endStyle != DefaultConstants.D_RadarDataLineEndStyle;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineEndCapStyle()
		{
			// ResetLineEndCapStyle, ResetLineThickness, ResetSplineTension and ResetColorFill
			// write fields directly and trigger no UpdateAll. ResetMidPointAnchors and
			// ResetLineDrawStyle go through their setters.
			this.endStyle = DefaultConstants.D_RadarDataLineEndStyle;
		}



		/// <summary>
		/// Gets or sets the boolean value that determines if the mid points of the axis are to be plotted.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_4")]
		public bool MidPointAnchors
		{
			get
			{
				return this.midPointAnchors;
			}
			set
			{
				this.midPointAnchors = value;
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMidPointAnchors()
		{
			return this.midPointAnchors != DefaultConstants.D_RadarMidPoints;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMidPointAnchors()
		{
			this.MidPointAnchors = DefaultConstants.D_RadarMidPoints;
		}




		/// <summary>
		/// Gets or sets the value that determines the line drawing style.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_8")]
		[Editor(typeof(Infragistics.UltraChart.Resources.Editor.LineStyleEditor), typeof(UITypeEditor))]
		public Shared.Styles.LineDrawStyle LineDrawStyle
		{
			get
			{
				return this.drawStyle;
			}
			set
			{
				this.drawStyle = value;
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineDrawStyle()
		{
			return this.drawStyle != DefaultConstants.D_RadarDataLineStyle;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineDrawStyle()
		{
			this.LineDrawStyle = DefaultConstants.D_RadarDataLineStyle;
		}



		/// <summary>
		/// Gets or sets the value of the line thickness for the Radar chart axis. 
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_103")]
		[Editor(typeof(Infragistics.UltraChart.Resources.Editor.LineThicknessEditor), typeof(UITypeEditor))]
		public int LineThickness
		{
			get
			{
				return this.lineThickness;
			}
			set
			{
				// Stored without a range check.
				this.lineThickness = value;
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineThickness()
		{
			return this.lineThickness != DefaultConstants.D_RadarDataLineThickness;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineThickness()
		{
			this.lineThickness = DefaultConstants.D_RadarDataLineThickness;
		}

		/// <summary>
		/// Gets or sets the value of the spline tension that is used when spline style is
		/// set to be used. This value determins the curvature of the spline.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_213")]
		public float SplineTension
		{
			get 
			{
				return this.splineTension;
			}
			set 
			{ 
				// The tension must lie within 0.0..0.5 and is checked before it is stored. For
				// example, 0.25 passes and 0.6 falls outside the range.
				ValidatePropertyDouble("SplineTension", value, 0.0, 0.5 ); 
				this.splineTension = value; 
				UpdateAll(false,true); 
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSplineTension()
		{
			return this.splineTension != DefaultConstants.D_SplineChartSplineTension;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSplineTension()
		{
			this.splineTension = DefaultConstants.D_SplineChartSplineTension;
		}


		/// <summary>
		/// Gets or sets the boolean value that determines if the Axis is to be colored with the axis color.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_1051")]
		public bool ColorFill
		{
			get
			{
				return this.colorFill;
			}
			set
			{
				this.colorFill = value;
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColorFill()
		{
			return this.colorFill != DefaultConstants.D_RadarColorFill;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColorFill()
		{
			this.colorFill = DefaultConstants.D_RadarColorFill;
		}



		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// Values not listed here are not part of this check, even if their own ShouldSerialize
			// method returns true.
			return this.ShouldSerializeColorFill() || this.ShouldSerializeLineEndCapStyle() || this.ShouldSerializeMidPointAnchors() || this.ShouldSerializeLineDrawStyle() || this.ShouldSerializeLineThickness();
		}
		#endregion New Public Properties
	}
}
