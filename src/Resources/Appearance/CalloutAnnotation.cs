using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Creates a speech-bubble callout that points at a location on the chart.
	/// </summary>
	public class CalloutAnnotation : OffsetableAnnotation, IProvidePaintElement
	{
		#region Private Variables

				/// <summary>
				/// -1 here means "fit to text". The ShouldSerialize and Reset methods depend on
				/// exactly -1 being the default.
				/// </summary>
				private int                               _height = -1;
				private int                               _width = -1;
		private BorderAppearance             _border;
		private string                           _text;
				private PaintElement                            _pE;
				private LabelStyle _textStyle;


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
		public CalloutAnnotation()
		{
			this.TextStyle = new LabelStyle();
			this.Border = new BorderAppearance();
			// The default is a white fill with a black border and corner radius 3. ShouldSerialize
			// exists only for Height and Width, so the other defaults depend on their own types'
			// serialization rules.
			this.PE = new PaintElement(Color.White);

			this.TextStyle.HorizontalAlign = StringAlignment.Center;
			this.TextStyle.VerticalAlign = StringAlignment.Center;

			this.Border.Color = Color.Black;
			this.Border.CornerRadius = 3;
		}
		#endregion Constructor

		#region GetBubbleSize

		/// <summary>
		/// This works the same as BoxAnnotation.GetBoxSize. Any negative dimension means the
		/// measured text plus 10%, truncated, so 40 px of text width gives a 44 px bubble.
		/// </summary>
		private Size GetBubbleSize( )
		{
			int height, width;
			SizeF textSize;

			if ( this.TextStyle != null )
			{
				textSize = Platform.GetStringSizePixels( this.Text, this.TextStyle.Font );
			}
			else
			{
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

			return new Size( width,
				height );
		}
		#endregion GetBubbleSize

		#region RenderAnnotation
		public override void RenderAnnotation( SceneGraph scene, Primitive parent )
		{
			Point renderPoint = GetRenderPointFromParent( parent );

			this.RenderAnnotation( scene, renderPoint );
		}

		public override void RenderAnnotation( SceneGraph scene, Primitive parent, Primitive offsetParent )
		{
			Point renderPoint = GetRenderPointFromParent( parent );
			Point offset = GetRenderPointFromParent( offsetParent );

			this.RenderAnnotation( scene, renderPoint, offset );
		}

		public override void RenderAnnotation( SceneGraph scene, Primitive parent, Point offsetPoint )
		{
			Point renderPoint = GetRenderPointFromParent( parent );

			this.RenderAnnotation( scene, renderPoint, offsetPoint );
		}

		public override void RenderAnnotation( SceneGraph scene, Point renderPoint, Primitive offsetParent )
		{
			Point offset = GetRenderPointFromParent( offsetParent );

			this.RenderAnnotation( scene, renderPoint, offset );
		}

		public override void RenderAnnotation( SceneGraph scene, Point renderPoint, Point offsetPoint )
		{
			Size bubbleSize = this.GetBubbleSize( );
			int bubbleWidth = bubbleSize.Width;
			int bubbleHeight = bubbleSize.Height;
			int left = offsetPoint.X;
			int top = offsetPoint.Y;
			// In this overload offsetPoint is the bubble's top-left corner in pixels, not a
			// distance from renderPoint.
			Rectangle bubbleRect = new Rectangle( left, top, bubbleWidth, bubbleHeight );

			this.RenderCallout( scene, renderPoint, bubbleRect );
		}

		public override void RenderAnnotation( SceneGraph scene, Point renderPoint )
		{
			// The automatic layout puts the bubble 10 px above the point and centred on it. For a
			// 44x22 bubble at (100,100), the rectangle starts at (78,68).
			int offset = 10;
			Size bubbleSize = this.GetBubbleSize( );
			int bubbleWidth = bubbleSize.Width;
			int bubbleHeight = bubbleSize.Height;
			int left = renderPoint.X - ( bubbleWidth / 2 );
			int top = renderPoint.Y - offset - bubbleHeight;
			
			Rectangle bubbleRect = new Rectangle( left, top, bubbleWidth, bubbleHeight );

			this.RenderCallout( scene, renderPoint, bubbleRect );
		}
		#endregion RenderAnnotation

		#region Public Properties

			#region Height
		/// <summary>
		/// The Height  property determines the height of the bubble that contains the message, in pixels. When 
		/// Height is set to -1, the height of the bubble will be equal to the height of the text.
		/// </summary>
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ NotifyParentProperty(true) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ LocalizedDescription("SR_303") ]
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

		/// <summary>
		/// Returns true if the Height requires serialization. This will be true when the Height is greater
		/// than -1.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHeight( )
		{
			return !( this.Height == -1 );
		}

		/// <summary>
		/// Resets the Height property to its default state of -1. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHeight( )
		{
			this.Height = -1;
		}
			#endregion Height

					#region Width
		/// <summary>
		/// The Width  property determines the width of the bubble that contains the message, in pixels. When 
		/// Width is set to -1, the width of the bubble will be equal to the width of the text.
		/// </summary>
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ NotifyParentProperty(true) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ LocalizedDescription("SR_304") ]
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

		/// <summary>
		/// Returns true if the Width requires serialization. This will be true when the Width is greater
		/// than -1.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeWidth( )
		{
			return !( this.Width == -1 );
		}

		/// <summary>
		/// Resets the Width property to its default state of -1. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetWidth( )
		{
			this.Width = -1;
		}
					#endregion Width

			#region FillColor
		/// <summary>
		/// Indicates teh  color of the rectangle of the callout. 
		/// </summary>
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription("SR_305")]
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
																				   
			#region Border
		/// <summary>
		/// Specifies the  Border  of the rectangle of the callout. 
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content ) ]
		[ PersistenceMode( PersistenceMode.InnerProperty ) ]
		[ TypeConverter(typeof(ExpandableObjectConverter)) ]
		[ LocalizedDescription("SR_306") ]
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

			#region Text

		/// <summary>
		/// Gets or sets the text to use in 
		/// this annotation.
		/// </summary>
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[NotifyParentProperty(true)]
		[PersistenceMode( PersistenceMode.Attribute )]
		[LocalizedDescription("SR_307")]
		public string Text
		{
			get
			{
				return _text;
			}

			set
			{
				_text = value;
			}
		}


			#endregion Text

			#region PE

		/// <summary>
		/// Gets/sets the paint properties of the rounded rectangle that 
		/// contains the annotation text.
		/// </summary>
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[TypeConverter(typeof(PaintElementConverter))]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("SR_308")]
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

			#region TextStyle
		/// <summary>
		/// Specifies the appearance of the text in this callout.
		/// </summary>
		[LocalizedDescription("SR_309")]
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

		#endregion Public Properties

		#region Private Methods

		#region RenderCallout

		private void RenderCallout( SceneGraph scene, Point calloutRoot, Rectangle bubbleRect )
		{
			Callout callout = new Callout( );

				if ( PE == null )
				{
					callout.PE = new PaintElement( Color.Empty );
				}
				else
				{
					// The primitive shares this annotation's PaintElement, so the fill and stroke
					// changes below persist in PE.
					callout.PE = PE;
				}

				// When PE is null, FillColor returns Color.Empty, so the fallback fill set here is
				// still Empty.
				if ( callout.PE.Fill == Color.Empty )
				{
					callout.PE.Fill = FillColor;
				}

			callout.Origin = calloutRoot;
			callout.BubbleRectangle = bubbleRect;

			if ( callout.LineStyle == null )
			{
				callout.LineStyle = new LineStyle();
			}

			if ( this.Border != null )
			{
				callout.LineStyle.DrawStyle = this.Border.DrawStyle;
				callout.PE.StrokeWidth = this.Border.Thickness;
				callout.PE.Stroke = this.Border.Color;
                // Stroke is assigned before StrokeOpacity, matching BoxAnnotation, and the opacity
                // comes from the alpha of the border colour.
                callout.PE.StrokeOpacity = this.Border.Color.A;

				callout.CornerRadius = this.Border.CornerRadius;
			}
			
			Text text = new Text( bubbleRect, this.Text, this.TextStyle );

			if ( text.labelStyle == null )
			{
				text.labelStyle = new LabelStyle();
			}

			// Bubbles with zero or negative size are skipped entirely. Text is forced to
			// horizontal, so callouts never rotate.
			if (bubbleRect.Width>0 && bubbleRect.Height>0)
			{
				text.labelStyle.Orientation = TextOrientation.Horizontal;

				scene.Add(callout);								
				scene.Add(text);
			}		
		}

		#endregion RenderCallout


		#endregion Private Methods

		#region Clone
		
		/// <summary>
		/// Gets a deep copy of this object.
		/// </summary>
		public override Annotation Clone()
		{
			CalloutAnnotation clone = new CalloutAnnotation();

			if ( this.Location != null )
			{
				clone.Location = this.Location.Clone();
			}

			if ( this.Border != null )
			{
				clone.Border = this.Border.Clone();
			}

			// Offset is copied as null when the source's is null, unlike the other members, which
			// keep the clone's defaults.
			clone.Offset = this.Offset != null ? this.Offset.Clone() : null;
			clone.OffsetMode = this.OffsetMode;

			clone.Height = this.Height;
			clone.Width = this.Width;
			clone.Text = this.Text;

			if ( this.TextStyle != null )
			{
				clone.TextStyle = this.TextStyle.Clone();
			}

				if ( this.PE != null )
				{
						clone.PE = PE.Clone();
				}

			return clone;
		}
		#endregion Clone
	}
}
