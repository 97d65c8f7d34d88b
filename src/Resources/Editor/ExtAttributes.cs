/*
 * Defines four property attributes that mark when a property should be shown.
 * BrowsableFieldAttribute carries a single flag and matches only an instance with the same flag.
 * The other three each hold a flags value: offset mode, paint element type or location type. They
 * match another instance of their class when the two values share a set bit, or when the other
 * instance is that class's static Default. Each class also returns a hash code computed from its
 * stored value alone.
 */
#region Using directives

using System;
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;

#endregion //Using directives

namespace Infragistics.UltraChart.Resources.Editor
{
	#region class: BrowsableFieldAttribute
	
	/// <summary>
	/// Applies only to properties, and two instances count as equal exactly when their Browsable
	/// values are equal.
	/// </summary>
	[AttributeUsage( AttributeTargets.Property )]
	public class BrowsableFieldAttribute : Attribute 
	{
		private bool browsable = true;
#pragma warning disable 1591
		public static readonly BrowsableFieldAttribute Yes = new BrowsableFieldAttribute( true );
		public static readonly BrowsableFieldAttribute No = new BrowsableFieldAttribute( false );
		/// <summary>
		/// Default is the same object as Yes, and it must be declared after Yes because static
		/// initializers run in textual order; placed earlier, it would be null.
		/// </summary>
		public static readonly BrowsableFieldAttribute Default = Yes;
#pragma warning restore 1591

		public BrowsableFieldAttribute( bool browsable ) 
		{
			this.browsable = browsable;
		}
		
		/// <summary>
		/// Null and objects of any other type fall through the as-cast to false.
		/// </summary>
		public override bool Equals( object obj ) 
		{
			if ( obj == this )
				return true;

			BrowsableFieldAttribute target = obj as BrowsableFieldAttribute;
			return ( ( target != null && target.Browsable == this.browsable ) );
		}
		
		public override int GetHashCode() 
		{
			int retVal = this.browsable.GetHashCode(  );
			return retVal;
		}
		
		/// <summary>
		/// Because Default holds true, this returns true exactly when browsable is true.
		/// </summary>
		public override bool IsDefaultAttribute() 
		{
			return Equals( Default );
		}
		
		public bool Browsable 
		{ 
			get { return browsable; } 
		}
	}
	#endregion // BrowsableFieldAttribute


	#region class BrowsableForOffsetModeAttribute

	[AttributeUsage( AttributeTargets.All )]
	public class BrowsableForOffsetModeAttribute : Attribute 
	{
		/// <summary>
		/// This starting value covering both modes is always overwritten by the constructor, so it
		/// only matters if the field is read before construction finishes.
		/// </summary>
		private LocationOffsetMode _offsetMode = LocationOffsetMode.Automatic | LocationOffsetMode.Manual;

		public BrowsableForOffsetModeAttribute( LocationOffsetMode offsetMode ) : base()
		{
			this.OffsetMode = offsetMode;
		}
		
		public override bool Equals( object obj ) 
		{
			if ( obj == this )
				return true;
			
			BrowsableForOffsetModeAttribute target = obj as BrowsableForOffsetModeAttribute;
			// Any instance equals Default whatever its mode, so filtering with Default matches
			// every property; otherwise the modes must share a flag, as with the fill and
			// location attributes.
			return ( target != null &&
				( 
				( target == BrowsableForOffsetModeAttribute.Default ) ||
				( ( this.OffsetMode & target.OffsetMode ) > 0 ) 
				) );
		}

		// Static default instance of BrowsableForOffsetModeAttribute class
		public static readonly BrowsableForOffsetModeAttribute Default = new BrowsableForOffsetModeAttribute( LocationOffsetMode.Automatic | LocationOffsetMode.Manual );
		
		public override bool IsDefaultAttribute() 
		{
			return Equals( BrowsableForOffsetModeAttribute.Default );
		}
		
		/// <summary>
		/// The hash follows the stored mode only, so changing OffsetMode after the attribute is
		/// placed in a hashed collection changes its bucket.
		/// </summary>
		public override int GetHashCode() 
		{
			int retVal = this.OffsetMode.GetHashCode(  );
			return retVal;
		}

		public LocationOffsetMode OffsetMode
		{ 
			get { return this._offsetMode; } 
			set { this._offsetMode = value; }
		}
	}
	#endregion //BrowsableForOffsetModeAttribute


	#region class BrowsableForPaintElementTypeAttribute

	[AttributeUsage( AttributeTargets.All )]
	public class BrowsableForPaintElementTypeAttribute : Attribute 
	{
		/// <summary>
		/// Starts as all six fill kinds, but the constructor replaces it with the value passed in.
		/// </summary>
		private PaintElementType _paintElementType = PaintElementType.SolidFill |
			PaintElementType.Image |
			PaintElementType.Hatch |
			PaintElementType.Gradient |
			PaintElementType.CustomBrush |
			PaintElementType.Texture;

		public BrowsableForPaintElementTypeAttribute( PaintElementType paintElementType ) : base()
		{
			this.PaintElementType = paintElementType;
		}

		/// <summary>
		/// The match is one-sided: a.Equals(Default) holds for any a because Default is compared by
		/// reference, while Default.Equals(a) holds only when a shares a set bit with Default's
		/// combined types.
		/// </summary>
		public override bool Equals( object obj ) 
		{
			if ( obj == this )
				return true;
			
			BrowsableForPaintElementTypeAttribute target = obj as BrowsableForPaintElementTypeAttribute;
			return ( target != null &&
				( 
				( target == BrowsableForPaintElementTypeAttribute.Default ) ||
				( ( this.PaintElementType & target.PaintElementType ) > 0 ) 
				) );
		}
		
		// Static default instance of BrowsableForPaintElementTypeAttribute class
		public static readonly BrowsableForPaintElementTypeAttribute Default = new BrowsableForPaintElementTypeAttribute( PaintElementType.SolidFill |
			PaintElementType.Image |
			PaintElementType.Hatch |
			PaintElementType.Gradient |
			PaintElementType.CustomBrush |
			PaintElementType.Texture );
				
		public override bool IsDefaultAttribute() 
		{
			return Equals( BrowsableForPaintElementTypeAttribute.Default );
		}
		
		public override int GetHashCode() 
		{
			int retVal = this.PaintElementType.GetHashCode(  );
			return retVal;
		}

		/// <summary>
		/// Assigning a new value after construction changes both Equals and GetHashCode results for
		/// this instance.
		/// </summary>
		public PaintElementType PaintElementType
		{ 
			get { return this._paintElementType; } 
			set
			{ 
				this._paintElementType = value;
			} 
		}
	}
	#endregion //BrowsableForPaintElementTypeAttribute


	#region class BrowsableForLocationTypeAttribute

	[AttributeUsage( AttributeTargets.All )]
	public class BrowsableForLocationTypeAttribute : Attribute 
	{
		private LocationType _locationType = LocationType.RowColumn |
			LocationType.DataValues |
			LocationType.Pixels |
			LocationType.Percentage;

		public BrowsableForLocationTypeAttribute( LocationType locationType ) : base()
		{
			this.LocationType = locationType;
		}


		/// <summary>
		/// Follows the same rule as the paint-type attribute: match the Default instance by
		/// reference, otherwise require at least one location flag in common.
		/// </summary>
		public override bool Equals( object obj ) 
		{
			if ( obj == this )
				return true;
			
			BrowsableForLocationTypeAttribute target = obj as BrowsableForLocationTypeAttribute;
			return ( target != null &&
				( target == BrowsableForLocationTypeAttribute.Default ||
				( ( this.LocationType & target.LocationType ) > 0 ) 
				) );
		}
		
		// Static default instance of BrowsableForLocationTypeAttribute class
		public static readonly BrowsableForLocationTypeAttribute Default = new BrowsableForLocationTypeAttribute( LocationType.RowColumn |
			LocationType.DataValues |
			LocationType.Pixels |
			LocationType.Percentage );
		
		public override bool IsDefaultAttribute() 
		{
			return Equals( BrowsableForLocationTypeAttribute.Default );
		}
		
		public override int GetHashCode() 
		{
			int retVal = this.LocationType.GetHashCode(  );
			return retVal;
		}

		public LocationType LocationType
		{ 
			get { return this._locationType; } 
			set
			{ 
				this._locationType = value;
			} 
		}
	}
	#endregion //BrowsableForLocationTypeAttribute


}
