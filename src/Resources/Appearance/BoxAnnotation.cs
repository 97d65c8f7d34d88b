using System;
using System.Drawing;
using System.Web.UI;
using System.ComponentModel;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Creates a rectangular callout that can be used to overlay the chart with arbitrary text.
	/// </summary>
	public class BoxAnnotation : Annotation, IProvidePaintElement
	{
		#region Private Variables

		private int                               _height;
		private int                               _width;
		private BorderAppearance             _border;
		private string                           _text;
		private LabelStyle _textStyle;
		private PaintElement                            _pE;

		#endregion Private Variables

		#region IProvidePaintElement Implementation

		PaintElement IProvidePaintElement.PE
		{
			get
			{
				return this.PE;
			}
		}

		#endregion IProvidePaintElement Implementation

		#region Constructor

		public BoxAnnotation()
		{
			// Height and Width start at -1, which makes GetBoxSize size the box from the measured
			// text instead of using a fixed pixel size.
			this.Border = new BorderAppearance();
			this.TextStyle = new LabelStyle();
			this.PE = new PaintElement( );

			// Text is drawn at the render point, which is also the box centre, so centring both
			// ways keeps the text inside the box.
			this.TextStyle.VerticalAlign = StringAlignment.Center;
			this.TextStyle.HorizontalAlign = StringAlignment.Center;

			this.Height = -1;
			this.Width = -1;
		}

		#endregion Constructor

		#region GetBoxSize

		/// <summary>
		/// Any negative Height or Width, not only -1, means "fit to text". The measured size gets
		/// 10% added and is truncated, so text 50x20 px gives a 55x22 box. Zero or positive values
		/// are used unchanged.
		/// </summary>
		private Size GetBoxSize( )
		{
			int height, width;
			SizeF textSize;

			if ( this.TextStyle != null )
			{
				textSize = Platform.GetStringSizePixels( this.Text, this.TextStyle.Font );
			}
			else
			{
				// Measuring falls back to 12pt Arial when TextStyle is null; the render path falls
				// back to a default LabelStyle.
				textSize = Platform.GetStringSizePixels( this.Text, new Font( "Arial", 12f ) );
			}

			if ( this.Height < 0 )
			{
				height = (int)( textSize.Height * 1.1 );
			}
			else
			{
				height = this.Height;
			}

			if ( this.Width < 0 )
			{
				width = (int)( textSize.Width * 1.1 );
			}
			else
			{
				width = this.Width;
			}

			return new Size( width, height );
		}
		#endregion GetBoxSize

		#region RenderAnnotation
		public override void RenderAnnotation( SceneGraph scene, Primitive parent )
		{
			Point renderPoint = GetRenderPointFromParent( parent );

			this.RenderAnnotation( scene, renderPoint );
		}

		public override void RenderAnnotation(	SceneGraph scene, System.Drawing.Point renderPoint )
		{
			Size boxSize = this.GetBoxSize( );
			
			
			// The render point is the box centre. Integer halving moves odd sizes up and left by
			// half a pixel, so a 55x22 box at (100,100) starts at (73,89).
			Point boxStart = new Point( renderPoint.X - boxSize.Width / 2, renderPoint.Y - boxSize.Height / 2 );
			Box box = new Box( new Rectangle( boxStart, boxSize ) );

			if ( this.PE != null )
			{
				// The box gets a copy of this annotation's PaintElement, so the stroke and gradient
				// values set below do not stay in PE between renders.
				box.PE = this.PE.Clone();

				if ( this.Border != null )
				{
					box.PE.StrokeWidth = this.Border.Thickness;
				}
			}

			if ( this.Border != null )
			{
                // Stroke must be set before StrokeOpacity, because setting Stroke may reset the
                // opacity. The alpha of the border colour then becomes the stroke opacity.
                box.PE.Stroke = this.Border.Color; // must do this before stroke opacity
                box.PE.StrokeOpacity = this.Border.Color.A;
				box.Roundness = this.Border.CornerRadius;

				if( box.lineStyle == null )
				{
					box.lineStyle = new LineStyle();
				}

				box.lineStyle.DrawStyle = this.Border.DrawStyle;

				// A raised border turns the box's copy of PE into a Raise gradient.
				if ( this.Border.Raised && box.PE != null )
				{
					box.PE.FillGradientStyle = GradientStyle.Raise;
					box.PE.ElementType = PaintElementType.Gradient; 
				}
			}

			Text text = new Text( renderPoint, this.Text, this.TextStyle );
			
			if ( text.labelStyle == null )
			{
				text.labelStyle = new LabelStyle();
			}

			if ( text.labelStyle.Orientation == TextOrientation.VerticalLeftFacing )
			{
				// The box and text are rotated together about the render point, so the text stays
				// centred in the box at any angle.
				this.AddRotatedPrimitives( 90, renderPoint,
					new Primitive[] { box, text },
					scene
					);
			}
			else if ( text.labelStyle.Orientation == TextOrientation.VerticalRightFacing )
			{
				this.AddRotatedPrimitives( -90, renderPoint, 
					new Primitive[] { box, text },
					scene
					
					);
			}
			else if ( text.labelStyle.Orientation == TextOrientation.Custom )
			{
				// The sign of RotationAngle is flipped here, while VerticalRightFacing uses -90.
				// So a custom angle of 90 matches VerticalRightFacing.
				this.AddRotatedPrimitives( -text.labelStyle.RotationAngle, renderPoint,
					new Primitive[]{ box, text },
					scene
					);
			}
			else
			{
				scene.Add( box );
				scene.Add( text );
			}
		}

		#endregion RenderAnnotation
	
		#region Public Properties

			#region Height
		/// <summary>
		/// Specifies the  height  of the callout when it is rendered, in pixels.
		/// </summary>
		[ LocalizedDescription("SR_296") ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ NotifyParentProperty(true) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		public int Height
		{
			get
			{
				return this._height;
			}
			set
			{
				this._height = value;
			}
		}
			#endregion Height

			#region Width
		/// <summary>
		/// Specifies the  width  of the callout when it is rendered, in pixels.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ LocalizedDescription("SR_297") ]
		public int Width
		{
			get
			{
				return this._width;
			}
			set
			{
				this._width = value;
			}
		}
			#endregion Width

			#region Border
		/// <summary>
		/// Specifies the border of the container that holds the text contained in this annotation.
		/// </summary>
		[ LocalizedDescription("SR_298") ]
		[ NotifyParentProperty(true) ]
		[ TypeConverter(typeof(ExpandableObjectConverter)) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content ) ]
		[ PersistenceMode( PersistenceMode.InnerProperty ) ]
		public BorderAppearance Border
		{
			get
			{
				return this._border;
			}
			set
			{
				this._border = value;
			}
		}
			#endregion Border

			#region FillColor
		/// <summary>
		/// Indicates teh  color of the rectangle  of this annotation. 
		/// </summary>
		[ LocalizedDescription("SR_299") ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
		public Color FillColor
		{
			get
			{
				if ( PE != null )
				{
					return PE.Fill;
				}

				 return Color.Empty;
			}

			set
			{
				if ( PE == null )
				{
					PE = new PaintElement( value );

					return;
				}

				PE.Fill = value;
			}
		}
			#endregion FillColor

			#region Text
		/// <summary>
		/// The  Text  property specifies the textual contents of this annotation.
		/// </summary>
		[ NotifyParentProperty( true ) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ LocalizedDescription("SR_300") ]
		public string Text
		{
			get
			{
				return this._text;
			}
			set
			{
				this._text = value;
			}
		}
			#endregion Text

			#region TextStyle
		/// <summary>
		/// Specifies the appearance of the text in this annotation.
		/// </summary>
		[ LocalizedDescription("SR_301") ]
		[ NotifyParentProperty(true) ]
		[ TypeConverter(typeof(ExpandableObjectConverter)) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content ) ]
		[ PersistenceMode( PersistenceMode.InnerProperty ) ]
		public LabelStyle TextStyle
		{
			get
			{
				return this._textStyle;
			}
			set
			{
				this._textStyle = value;
			}
		}
			#endregion TextStyle

			#region PE


		/// <summary>
		/// Property: PE (PaintElement)
		/// Gets or sets the PaintElement used to fill out the
		/// annotation.
		/// </summary>
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[TypeConverter(typeof(PaintElementConverter))]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("SR_302")]
		[NotifyParentProperty(true)]
		public PaintElement PE
		{
			get
			{
				return _pE;
			}

			set
			{
				_pE = value;
			}
		}


			#endregion PE
	
		#endregion Public Properties

		#region Clone
		
		/// <summary>
		/// Gets a deep copy of this object.
		/// </summary>
		public override Annotation Clone()
		{
            // The new instance already holds a default Border, TextStyle and PE. These are only
            // replaced when the source's values are not null, so a null on the source becomes a
            // default on the clone.
            BoxAnnotation clone = new BoxAnnotation();

			if ( this.Border != null )
			{
				clone.Border = this.Border.Clone();
			}

			clone.Text = this.Text;

			if ( this.TextStyle != null )
			{
				clone.TextStyle = this.TextStyle.Clone();
			}

			clone.Height = this.Height;

			// Location is declared in the base class and is cloned only when it is not null, so
			// the clone keeps the base default otherwise.
			if ( this.Location != null )
			{
				clone.Location = this.Location.Clone();
			}

				if ( PE != null )
				{
						clone.PE = PE.Clone();
				}

			clone.Width = this.Width;

			return clone;
		}
		#endregion Clone
	}
}
