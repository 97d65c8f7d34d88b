/*
 * Holds the settings used to draw a label: font, color, wrapping, clipping, best-fit sizing,
 * alignment, orientation, rotation, flip and an x/y offset. Each property setter stores the value
 * and then calls the inherited UpdateParentProperty. Each property also has a
 * ShouldSerialize/Reset pair named in the pattern the component model designer finds by
 * reflection. These pairs, and the whole-object ShouldSerialize and Reset, choose their defaults
 * from the inherited parentAppearance: the Gantt owners label style under a GanttChartAppearance,
 * and otherwise the DefaultConstants text values, or false and 0 for Flip, Dx and Dy. Copy, Clone
 * and CopyTo all duplicate the twelve settings, but they differ in whether the Font is cloned and
 * whether setters run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// Represents the style of a label.
	/// </summary>
	[Serializable()]
	public class LabelStyle : AppearanceHelper, ICloneable
	{
		/// <summary>
		/// X and y offsets for the text. Both start at 0, which is also the default that the
		/// non-Gantt ShouldSerializeDx/Dy and ResetDx/Dy use.
		/// </summary>
		private int dx=0;
		private int dy=0;
		/// <summary>
		/// These initializers use the same DefaultConstants expressions that the non-Gantt
		/// ShouldSerialize and Reset methods compare against and restore.
		/// </summary>
		private Font fontStyle = DefaultConstants.D_TextFont;
		private Color fontColor = DefaultConstants.D_TextColor;
		private bool wrapText = DefaultConstants.D_TextWrapText;
		private bool clipText = DefaultConstants.D_TextClipText;
		private bool fontSizeBestFit = DefaultConstants.D_TextFontSizeBestFit;
		private StringAlignment horizontalAlign = DefaultConstants.D_TextHorizontalAlign;
		private StringAlignment verticalAlign = DefaultConstants.D_TextVerticalAlign;
		private TextOrientation orientation = DefaultConstants.D_TextOrientation;
		private int rotationAngle = DefaultConstants.D_TextRotationAngle;
		private bool flip = false;

		/// <summary>
		/// Leaves every setting at its field initializer. While parentAppearance is null, each "is
		/// GanttChartAppearance" test fails, so the serialize and reset methods take the non-Gantt
		/// branch.
		/// </summary>
		public LabelStyle()
		{
		}
		
		/// <summary>
		/// rotationAngle, flip, dx and dy keep their defaults after this constructor.
		/// </summary>
		public LabelStyle(Font font, Color color, bool wrap, bool clip, bool bestFit, StringAlignment h, StringAlignment v, TextOrientation orient)
		{
			// Writes the fields directly, so unlike the property setters, no UpdateParentProperty
			// call is made during construction.
			fontStyle = font;
			fontColor = color;
			wrapText = wrap;
			clipText = clip;
			fontSizeBestFit = bestFit;
			horizontalAlign = h;
			verticalAlign = v;
			orientation = orient;
		}

		//get deep copy
		public LabelStyle Copy()
		{
			// Builds through the eight-argument constructor and then sets the four fields it
			// leaves at their defaults. Fields are written directly, so no UpdateParentProperty
			// runs on the copy. The Font object is shared with this instance, not cloned as it is
			// in Clone.
			LabelStyle temp = new LabelStyle(fontStyle, fontColor, wrapText, clipText, fontSizeBestFit, horizontalAlign,verticalAlign, orientation);
			temp.rotationAngle = this.rotationAngle;
			temp.flip = this.flip;
			temp.dx = this.dx;
			temp.dy = this.dy;
			return temp;
		}
		
		/// <summary>
		/// Style of a font.
		/// </summary>
		[LocalizedDescription("SR_344")]
		[NotifyParentProperty(true)]
		public Font Font
		{
			get
			{
				return fontStyle;
			}
			set
			{
				fontStyle = value;
				// Stores the value before notifying, as every setter here does, so code reached
				// from UpdateParentProperty that reads this property gets the new value.
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeFont()
		{
			// The default is the Gantt owners label style's font under a Gantt appearance, and
			// D_TextFont otherwise. Returns true only when the current font differs from that
			// default.
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.Font != DefaultConstants.D_GanttChartOwnersLabelStyle.Font );
			else
				return ( this.Font != DefaultConstants.D_TextFont );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFont()
		{
			// Goes through the Font setter, so a reset also calls UpdateParentProperty. It uses
			// the same Gantt/non-Gantt choice as ShouldSerializeFont.
			if ( this.parentAppearance is GanttChartAppearance )
				this.Font = DefaultConstants.D_GanttChartOwnersLabelStyle.Font;
			else
				this.Font = DefaultConstants.D_TextFont;
		}

		/// <summary>
		/// Color of a font.
		/// </summary>
		[LocalizedDescription("SR_345")]
		[NotifyParentProperty(true)]
		public Color FontColor
		{
			get
			{
				return fontColor;
			}
			set
			{
				fontColor = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeFontColor()
		{
			// Color equality also compares how a color was made, so a named color and the same
			// ARGB built with FromArgb count as different here.
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.FontColor != DefaultConstants.D_GanttChartOwnersLabelStyle.FontColor );
			else
				return ( this.FontColor != DefaultConstants.D_TextColor );
		}
		
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFontColor()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				this.FontColor = DefaultConstants.D_GanttChartOwnersLabelStyle.FontColor;
			else
				this.FontColor = DefaultConstants.D_TextColor;
		}

		/// <summary>
		/// Wrap text in a lable.
		/// </summary>
		[LocalizedDescription("SR_346")]
		[NotifyParentProperty(true)]
		public bool WrapText
		{
			get
			{
				return wrapText;
			}
			set
			{
				wrapText = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeWrapText()
		{
			// Same pattern as the other properties: the Gantt default applies under a Gantt
			// appearance, and the DefaultConstants text default applies otherwise.
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.WrapText != DefaultConstants.D_GanttChartOwnersLabelStyle.WrapText );
			else
				return ( this.WrapText != DefaultConstants.D_TextWrapText );
		}
		
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetWrapText()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				this.WrapText = DefaultConstants.D_GanttChartOwnersLabelStyle.WrapText;
			else
				this.WrapText = DefaultConstants.D_TextWrapText;
		}

		/// <summary>
		/// Alignment of text to horizontal axis.
		/// </summary>
		[LocalizedDescription("SR_347")]
		[NotifyParentProperty(true)]
		public StringAlignment HorizontalAlign
		{
			get
			{
				return horizontalAlign;
			}
			set
			{
				horizontalAlign = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeHorizontalAlign()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.HorizontalAlign != DefaultConstants.D_GanttChartOwnersLabelStyle.HorizontalAlign );
			else
				return ( this.HorizontalAlign != DefaultConstants.D_TextHorizontalAlign );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetHorizontalAlign()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				this.HorizontalAlign = DefaultConstants.D_GanttChartOwnersLabelStyle.HorizontalAlign;
			else
				this.HorizontalAlign = DefaultConstants.D_TextHorizontalAlign;
		}

		/// <summary>
		/// Alignment of text to vertical axis.
		/// </summary>
		[LocalizedDescription("SR_348")]
		public StringAlignment VerticalAlign
		{
			get
			{
				return verticalAlign;
			}
			set
			{
				verticalAlign = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeVerticalAlign()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.VerticalAlign != DefaultConstants.D_GanttChartOwnersLabelStyle.VerticalAlign );
			else
				return ( this.VerticalAlign != DefaultConstants.D_TextVerticalAlign );
		}
		
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetVerticalAlign()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				this.VerticalAlign = DefaultConstants.D_GanttChartOwnersLabelStyle.VerticalAlign;
			else
				this.VerticalAlign = DefaultConstants.D_TextVerticalAlign;
		}

		/// <summary>
		/// DO text clipping in a lable.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_349")]
		public bool ClipText
		{
			get
			{
				return clipText;
			}
			set
			{
				clipText = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeClipText()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.ClipText != DefaultConstants.D_GanttChartOwnersLabelStyle.ClipText );
			else
				return ( this.ClipText != DefaultConstants.D_TextClipText );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetClipText()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				this.ClipText = DefaultConstants.D_GanttChartOwnersLabelStyle.ClipText;
			else
				this.ClipText = DefaultConstants.D_TextClipText;
		}

		/// <summary>
		/// Set orientation of text (Horizontal or Vertical).
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_350")]
		public TextOrientation Orientation
		{
			get
			{
				return orientation;
			}
			set
			{
				orientation = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeOrientation()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.Orientation != DefaultConstants.D_GanttChartOwnersLabelStyle.Orientation );
			else
				return ( this.Orientation != DefaultConstants.D_TextOrientation );
		}
		
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetOrientation()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				this.Orientation = DefaultConstants.D_GanttChartOwnersLabelStyle.Orientation;
			else
				this.Orientation = DefaultConstants.D_TextOrientation;
		}
		
		/// <summary>
		/// Angle of text from Horizontal + in Degree.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_351")]
		public int RotationAngle
		{
			get
			{
				return rotationAngle;
			}
			set
			{
				rotationAngle = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeRotationAngle()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.RotationAngle != DefaultConstants.D_GanttChartOwnersLabelStyle.RotationAngle );
			else
				return ( this.RotationAngle != DefaultConstants.D_TextRotationAngle );
		}
		
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetRotationAngle()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				this.RotationAngle = DefaultConstants.D_GanttChartOwnersLabelStyle.RotationAngle;
			else
				this.RotationAngle = DefaultConstants.D_TextRotationAngle;
		}
	
		/// <summary>
		/// Represent the best fit font size.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_352")]
		public bool FontSizeBestFit
		{
			get
			{
				return fontSizeBestFit;
			}
			set
			{
				fontSizeBestFit = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeFontSizeBestFit()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.FontSizeBestFit != DefaultConstants.D_GanttChartOwnersLabelStyle.FontSizeBestFit );
			else
				return ( this.FontSizeBestFit != DefaultConstants.D_TextFontSizeBestFit );
		}
		
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFontSizeBestFit()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				this.FontSizeBestFit = DefaultConstants.D_GanttChartOwnersLabelStyle.FontSizeBestFit;
			else
				this.FontSizeBestFit = DefaultConstants.D_TextFontSizeBestFit;
		}
		
		/// <summary>
		/// Overriden from System.Object
		/// </summary>
		/// <returns>Class name</returns>
		public override string ToString()
		{
			// Returns a localized resource string rather than any setting, so two styles with
			// different settings give the same text.
			return SR.GetString("SR_56");
		}

		/// <summary>
		/// Flipping of text up to 180 degree.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_353")]
		public bool Flip
		{
			get
			{
				return flip;
			}
			set
			{
				flip = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeFlip()
		{
			// The non-Gantt default for Flip is false, so returning Flip itself is the same test
			// as Flip != false.
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.Flip != DefaultConstants.D_GanttChartOwnersLabelStyle.Flip );
			else
				return this.Flip;
		}
		
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetFlip()
		{
			// Here false matches the flip field's initializer, so a reset style reads the same as
			// a fresh one.
			if ( this.parentAppearance is GanttChartAppearance )
				this.Flip = DefaultConstants.D_GanttChartOwnersLabelStyle.Flip;
			else
				this.Flip = false;
		}

		/// <summary>
		/// Adjust text by X-Coordinate.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_354")]
		public int Dx
		{
			get
			{
				return this.dx;
			}
			set
			{
				this.dx = value;
				UpdateParentProperty();
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDx()
		{
			// The non-Gantt default offset is 0. For example, Dx = 5 makes this true, and the
			// whole-object ShouldSerialize then returns true as well.
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.Dx != DefaultConstants.D_GanttChartOwnersLabelStyle.Dx );
			else
				return ( this.Dx != 0 );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetDx()
		{
			// Under a non-Gantt parent this returns Dx to 0. In the example of Dx = 5,
			// ShouldSerializeDx is false afterwards.
			if ( this.parentAppearance is GanttChartAppearance )
				this.Dx = DefaultConstants.D_GanttChartOwnersLabelStyle.Dx;
			else
				this.Dx = 0;
		}

		/// <summary>
		/// Adjust text by Y-Coordinate.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_355")]
		public int Dy
		{
			get
			{
				return dy;
			}
			set
			{
				dy = value;
				UpdateParentProperty();
			}
		}
		
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeDy()
		{
			// Mirrors ShouldSerializeDx: under a non-Gantt parent, any Dy other than 0 counts as
			// changed.
			if ( this.parentAppearance is GanttChartAppearance )
				return ( this.Dy != DefaultConstants.D_GanttChartOwnersLabelStyle.Dy );
			else
				return ( this.Dy != 0 );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetDy()
		{
			if ( this.parentAppearance is GanttChartAppearance )
				this.Dy = DefaultConstants.D_GanttChartOwnersLabelStyle.Dy;
			else
				this.Dy = 0;
		}

		#region ICloneable implementation

		object ICloneable.Clone( )
		{
			// Explicit interface member that returns the typed Clone result, so callers through
			// ICloneable get a LabelStyle typed as object.
			return this.Clone( );
		}

		/// <summary>
		/// Returns a memberwise cloned object
		/// </summary>
		/// <returns>A memberwise cloned object</returns>
		public LabelStyle Clone( )
		{
			// Starts from a new instance with initializer values and copies each of the twelve
			// settings through its setter, so every assignment calls UpdateParentProperty on the
			// new object. parentAppearance is not copied.
			LabelStyle newObj = new LabelStyle( );

			newObj.ClipText = this.ClipText;
			newObj.Dx = this.Dx;
			newObj.Dy = this.Dy;
			newObj.Flip = this.Flip;
			// Font.Clone gives the new style its own Font object, while Copy and CopyTo share it
			// instead. A null Font here throws NullReferenceException.
			newObj.Font = this.Font.Clone( ) as Font;
			newObj.FontColor = this.FontColor;
			newObj.FontSizeBestFit = this.FontSizeBestFit;
			newObj.HorizontalAlign = this.HorizontalAlign;
			newObj.Orientation = this.Orientation;
			newObj.RotationAngle = this.RotationAngle;
			newObj.VerticalAlign = this.VerticalAlign;
			newObj.WrapText = this.WrapText;

			return newObj;
		}

		#endregion ICloneable implementation

		#region CR 23667

		[EditorBrowsable( EditorBrowsableState.Never)]
		public bool ShouldSerialize( )
		{
			// Under a Gantt appearance, the whole style is compared with the Gantt default through
			// Match, and any differing setting makes it worth serializing. Otherwise the twelve
			// per-property checks are ORed, stopping at the first true.
			if ( this.parentAppearance is GanttChartAppearance )
				return ( !this.Match( DefaultConstants.D_GanttChartOwnersLabelStyle ) );
			else
				return
					( this.ShouldSerializeClipText( ) ||
					  this.ShouldSerializeDx( ) ||
					  this.ShouldSerializeDy( ) ||
					  this.ShouldSerializeFlip( ) ||
					  this.ShouldSerializeFont( ) ||
					  this.ShouldSerializeFontColor( ) ||
					  this.ShouldSerializeFontSizeBestFit( ) ||
					  this.ShouldSerializeHorizontalAlign( ) ||
					  this.ShouldSerializeOrientation( ) ||
					  this.ShouldSerializeRotationAngle( ) ||
					  this.ShouldSerializeVerticalAlign( ) ||
					  this.ShouldSerializeWrapText( ) );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void Reset( )
		{
			// Under a Gantt appearance, every setting is copied from the Gantt default through
			// CopyTo, whose setters call UpdateParentProperty. Otherwise each per-property Reset
			// runs. For example, Dx = 5 and a changed RotationAngle return to 0 and
			// D_TextRotationAngle.
			if ( this.parentAppearance is GanttChartAppearance )
				DefaultConstants.D_GanttChartOwnersLabelStyle.CopyTo( this );
			else
			{
				this.ResetClipText( );
				this.ResetDx( );
				this.ResetDy( );
				this.ResetFlip( );
				this.ResetFont( );
				this.ResetFontColor( );
				this.ResetFontSizeBestFit( );
				this.ResetHorizontalAlign( );
				this.ResetOrientation( );
				this.ResetRotationAngle( );
				this.ResetVerticalAlign( );
				this.ResetWrapText( );
			}
		}

		public bool Match( LabelStyle styleB )
		{
			// Returns false for a null styleB. Otherwise it returns true only when all twelve
			// settings are equal, and those twelve cover every field of the class.
			return
				( null != styleB &&
				( ( this.ClipText == styleB.ClipText ) &&
				( this.Dx == styleB.Dx ) &&
				( this.Dy == styleB.Dy ) &&
				( this.Flip == styleB.Flip ) &&
				( this.Font == styleB.Font ) &&
				( this.FontColor == styleB.FontColor ) &&
				( this.FontSizeBestFit == styleB.FontSizeBestFit ) &&
				( this.HorizontalAlign == styleB.HorizontalAlign ) &&
				( this.Orientation == styleB.Orientation ) &&
				( this.RotationAngle == styleB.RotationAngle ) &&
				( this.VerticalAlign == styleB.VerticalAlign ) &&
				( this.WrapText == styleB.WrapText ) ) );
		}

		public void CopyTo( LabelStyle destination )
		{
			if ( null == destination )
				destination = new LabelStyle( );

			// Writes through destination's setters, so destination's UpdateParentProperty runs
			// once per setting. Font is assigned by reference, so both styles then hold the same
			// Font object.
			destination.ClipText = this.ClipText;
			destination.Dx = this.Dx;
			destination.Dy = this.Dy;
			destination.Flip = this.Flip;
			destination.Font = this.Font;
			destination.FontColor = this.FontColor;
			destination.FontSizeBestFit = this.FontSizeBestFit;
			destination.HorizontalAlign = this.HorizontalAlign;
			destination.Orientation = this.Orientation;
			destination.RotationAngle = this.RotationAngle;
			destination.VerticalAlign = this.VerticalAlign;
			destination.WrapText = this.WrapText;
		}

		#endregion // CR 23667
	}
}
