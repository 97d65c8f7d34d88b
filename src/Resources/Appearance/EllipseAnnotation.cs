using System;
using System.Drawing;
using System.Web.UI;
using System.ComponentModel;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Annotation class specifically for creating ellipse (circle style) annotations on a 
	/// chart.
	/// </summary>
	public partial class EllipseAnnotation : Annotation, IProvidePaintElement
	{
		#region Private Variables

		private int                               _height = -1;
		private int                               _width = -1;
		private LineDrawStyle _outlineDrawStyle;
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
		public EllipseAnnotation() : base()
		{
			this.TextStyle = new LabelStyle();
			// PE must exist before FillColor is set, so that the setter changes its Fill instead
			// of replacing the whole PE.
			this.PE = new PaintElement( );

			this.TextStyle.HorizontalAlign = StringAlignment.Center;
			this.TextStyle.VerticalAlign = StringAlignment.Center;

			this.FillColor = Color.White;
		}
		#endregion Constructor

		#region RenderAnnotation
		public override void RenderAnnotation( SceneGraph scene, Primitive parent )
		{
			Point renderPoint = GetRenderPointFromParent( parent );

			this.RenderAnnotation( scene, renderPoint );
		}
		#endregion RenderAnnotation

		#region Public Properties

			#region Height

		/// <summary>
		/// Specifies the  Height  of the ellipse when it is rendered. If set to -1, the height is calcualted as 
		///  Height  = 1.1 * StringSize.Height
		/// </summary>
		[PersistenceMode( PersistenceMode.Attribute ) ]
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[NotifyParentProperty(true) ]	
		[DefaultValue(-1)]
		[LocalizedDescription("SR_310") ]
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
		/// Specifies the  Width  of the ellipse when it is rendered. If set to -1, the width is caclulated as 
		///  Width = 1.1 * StringSize.Width
		/// </summary>
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ NotifyParentProperty(true) ]	
		[DefaultValue(-1)]
		[LocalizedDescription("SR_311") ]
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
																		  
		#region OutlineColor
		/// <summary>
		/// Specifies the color of the outline of the ellipse.
		/// </summary>
		[LocalizedDescription("SR_312") ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
		public Color OutlineColor
		{
			// OutlineColor and OutlineThickness are views onto PE.Stroke and PE.StrokeWidth. The
			// setters create a PE when it is missing, so setting them never fails on null.
			get
			{
				if ( PE != null )
				{
					return PE.Stroke;
				}

				return Color.Empty;
			}

			set
			{
				if ( PE == null )
				{
					PE = new PaintElement( );
				}
				PE.Stroke = value;
			}
		}
		#endregion OutlineColor

			#region OutlineDrawStyle
		/// <summary>
		/// Specifies the  style in which the line drawn for the outline of the ellipse is drawn.
		/// </summary>
		[ NotifyParentProperty(true) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ LocalizedDescription("SR_313") ]
		public LineDrawStyle OutlineDrawStyle
		{
			get
			{
				return this._outlineDrawStyle;
			}
			set
			{
				this._outlineDrawStyle = value;
			}
		}
			#endregion OutlineDrawStyle

		#region OutlineThickness
		/// <summary>
		/// Specifies the width  of the outline drawn around the ellipse.
		/// </summary>
		[LocalizedDescription("SR_314") ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden ) ]
		public int OutlineThickness
		{
			get
			{
				if ( PE != null )
				{
					return PE.StrokeWidth;
				}

				return 0;
			}
			set
			{
				if ( PE == null )
				{
					PE = new PaintElement( );
				}
				PE.StrokeWidth = value;
			}
		}
		#endregion OutlineThickness

		#region FillColor
/// <summary>
		/// Indicates teh  color of the  ellipse. This  can be 
		///  Color.Empty.
		/// </summary>
		[LocalizedDescription("SR_315") ]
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

			// When PE is null, this creates one holding only the fill, and any earlier stroke
			// settings are lost with the old PE.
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
		/// The  Text  property specifies the text that will be displayed when the annotation is rendered.
		/// </summary>
		[ LocalizedDescription("SR_316") ]
		[ NotifyParentProperty(true) ]
		[ DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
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
		/// The  TextStyle  property specifies the appearance the text that will be displayed when the annotation 
		/// is rendered.
		/// </summary>
		[ LocalizedDescription("SR_317") ]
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
		/// ellipse annotation.
		/// </summary>
		[DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[TypeConverter(typeof(PaintElementConverter))]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("SR_318")]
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
			EllipseAnnotation clone = new EllipseAnnotation();

			clone.Text = this.Text;

			if ( this.TextStyle != null )
			{
				clone.TextStyle = this.TextStyle.Clone();
			}

			clone.Height = this.Height;

			if ( this.Location != null )
			{
				clone.Location = this.Location.Clone();
			}

			// These copy stroke values into the clone's default PE. The PE clone below then
			// replaces it when the source PE is not null, so they only matter when the source PE
			// is null.
			clone.OutlineColor = this.OutlineColor;
			clone.OutlineDrawStyle = 
				this.OutlineDrawStyle;
			clone.OutlineThickness = 
				this.OutlineThickness;

				// If the source PE is null, the clone keeps its own PE carrying the copied outline
				// values, so the clone is not null there either.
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
