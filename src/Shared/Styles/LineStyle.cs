using System;
using System.ComponentModel;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// The style for lines representing data
	/// </summary>
	[Serializable()]
	public class LineStyle : ICloneable
	{
		/// <summary>
		/// Unlike LabelStyle, the setters here notify no parent, so changing a property does not
		/// refresh anything.
		/// </summary>
		LineCapStyle startStyle = DefaultConstants.D_LineStartStyle;
		LineCapStyle endStyle = DefaultConstants.D_LineEndStyle;
		LineDrawStyle drawStyle = DefaultConstants.D_LineDrawStyle;
		bool midPointAnchors = DefaultConstants.D_LineMidPointAnchors;

		/// <summary>
		/// Constructor
		/// </summary>
		public LineStyle() 
		{

		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="copy"></param>
		public LineStyle(LineStyle copy) 
		{
			// Throws if copy is null.
			startStyle = copy.startStyle;
			endStyle = copy.endStyle;
			drawStyle = copy.drawStyle;
			midPointAnchors = copy.midPointAnchors;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="startStyle"></param>
		/// <param name="endStyle"></param>
		/// <param name="drawStyle"></param>
		public LineStyle(LineCapStyle startStyle, LineCapStyle endStyle, LineDrawStyle drawStyle)
		{
			// midPointAnchors keeps its DefaultConstants value with this constructor.
			this.startStyle = startStyle;
			this.endStyle = endStyle;
			this.drawStyle = drawStyle;
		}

		/// <summary>
		/// Starting style for lines representing data
		/// </summary>
		[LocalizedDescription("SR_340")]
		public LineCapStyle StartStyle
		{
			get
			{
				return startStyle;
			}
			set
			{
				startStyle = value;
			}
		}
		
		/// <summary>
		/// Ending style for lines representing data
		/// </summary>
		[LocalizedDescription("SR_341")]
		public LineCapStyle EndStyle
		{
			get
			{
				return endStyle;
			}
			set
			{
				endStyle = value;
			}
		}
		
		/// <summary>
		/// Drawing style for lines representing data
		/// </summary>
		[LocalizedDescription("SR_342")]
		public LineDrawStyle DrawStyle
		{
			get
			{
				return drawStyle;
			}
			set
			{
				drawStyle = value;
			}
		}

		/// <summary>
		/// Show data anchors between data plot points
		/// </summary>
		[LocalizedDescription("SR_343")]
		public bool MidPointAnchors
		{
			get
			{
				return midPointAnchors;
			}
			set
			{
				midPointAnchors = value;
			}
		}

		#region ICloneable implementation

		object ICloneable.Clone( )
		{
			return this.Clone( );
		}

		/// <summary>
		/// Returns a memberwise cloned object
		/// </summary>
		/// <returns>A memberwise cloned object</returns>
		public LineStyle Clone( )
		{
			LineStyle newObj = new LineStyle( );

			newObj.DrawStyle = this.DrawStyle;
			newObj.EndStyle = this.EndStyle;
			newObj.MidPointAnchors = this.MidPointAnchors;
			newObj.StartStyle = this.StartStyle;

			return newObj;
		}

		#endregion ICloneable implementation

		#region CR 23667

		/// <summary>
		/// Returns false for null. All four properties must be equal.
		/// </summary>
		public bool Match( LineStyle styleB )
		{
			return
				( null != styleB &&
				( ( this.DrawStyle == styleB.DrawStyle ) &&
				( this.EndStyle == styleB.EndStyle ) &&
				( this.MidPointAnchors == styleB.MidPointAnchors ) &&
				( this.StartStyle == styleB.StartStyle ) ) );
		}

		[EditorBrowsable( EditorBrowsableState.Never)]
		public bool ShouldSerialize( )
		{
			// The defaults come from a freshly constructed LineStyle, so they always follow the
			// DefaultConstants field initialisers.
			return (!this.Match( new LineStyle( ) ));
		}

		#endregion // CR 23667
	}
}
