using System;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Base class for annotations that can be displayed at an offset from the point they annotate.
	/// </summary>
	public abstract class OffsetableAnnotation : Annotation
	{
		#region Private Variables
		
		private Location _offset;
		private LocationOffsetMode _offsetMode = LocationOffsetMode.Automatic;

		#endregion Private Variables

		#region Constructor
		public OffsetableAnnotation( ) : base( )
		{
			// Offset starts as a fresh Location, so a newly built instance never has a null
			// Offset. Derived classes or callers may still assign null.
			this.Offset = new Location();
		}
		#endregion Constructor

		#region Public Properties
		#region Offset
		/// <summary>
		/// Specifies the location that is usually displayed directly above the chart when the OffsetMode
		/// is Automatic. When the OffsetMode is Manual, the OffsetLocation indicates the point (in 
		/// pixel coordinates) to display the annotation.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ TypeConverter(typeof(ExpandableObjectConverter)) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content ) ]
		[ PersistenceMode( PersistenceMode.InnerProperty ) ]
		[ LocalizedDescription("SR_328") ]
		[ Infragistics.UltraChart.Resources.Editor.BrowsableForOffsetMode( Infragistics.UltraChart.Shared.Styles.LocationOffsetMode.Manual ) ]
		public Location Offset
		{
			get
			{
				return this._offset;
			}
			set
			{
				this._offset = value;
			}
		}
	
		/// <summary>
		/// Returns true if the Offset property value requires serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeOffset( )
		{
			// This throws if Offset has been set to null, because it is read without a null check.
			return this.Offset.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the OffSet property to its default state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetOffset( )
		{
			this.Offset = new Location();
		}
		#endregion Offset

		#region OffsetMode
		/// <summary>
		/// Specifies how the annotation's Location is calculated.
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>OffsetMode</b> determines how the Offset property of the annotation 
		/// is  interpreted: either as a number of pixels to offset the annotation from the chart
		/// (automatic mode), or the pixel coordinates (manual mode).
		/// </p>
		/// </remarks>
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ NotifyParentProperty(true) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ LocalizedDescription("SR_329") ]
		public LocationOffsetMode OffsetMode
		{
			get
			{
				return this._offsetMode;
			}
			set
			{
				this._offsetMode = value;
			}
		}

		/// <summary>
		/// Returns true if the OffsetMode differs from its default value and thus requires serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeOffsetMode( ) 
		{
			// Only a non-default mode is persisted. Automatic is the default and must stay in step
			// with the field initialiser and ResetOffsetMode.
			return ( this.OffsetMode != LocationOffsetMode.Automatic ); 
		}

		/// <summary>
		/// Resets the OffsetMode property to its default state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetOffsetMode( ) 
		{ 
			this.OffsetMode = LocationOffsetMode.Automatic; 
		}
		#endregion OffsetMode

		#endregion Public Properties
		#region Public Methods

		#region RenderAnnotation
		/// <summary>
		/// Each overload takes the annotated point and the bubble position, either as a Primitive
		/// or as a Point. Primitives are turned into points by the implementing class.
		/// </summary>
		public abstract void RenderAnnotation( SceneGraph scene, Primitive parent, Primitive offsetParent );

		public abstract void RenderAnnotation( SceneGraph scene, Primitive parent, Point offsetPoint );

		public abstract void RenderAnnotation( SceneGraph scene, Point renderPoint, Primitive offsetParent );

		public abstract void RenderAnnotation( SceneGraph scene, Point renderPoint, Point offsetPoint );
		#endregion RenderAnnotation

		#endregion Public Methods
	}
}
