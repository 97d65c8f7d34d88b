using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Editor;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;
using Infragistics.UltraChart.Resources.Textures;
namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Determines how an element will be drawn.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The PaintElement determines how a given <see cref="ChartAppearance.Element">Element</see> of a <see cref="ChartAppearance"/> will be drawn.  Whether it be
	/// a region of a <see cref="UltraChart">chart</see> or a ChartTextAppearance in the chart.  The <b>ElementType</b> property determines whether the PaintElement
	/// should draw solid colors, images, gradients, or patterns.
	/// </para>
	/// </remarks>
	/// <seealso cref="ChartAppearance"/>
	/// <seealso cref="ChartTextAppearance"/>
	/// <seealso cref="UltraChart"/>
	/// <seealso cref="PaintElementType"/>
	/// <seealso cref="FillHatchStyle"/>
	/// <seealso cref="GradientStyle"/>
	///<seealso cref="Texture"/>
	[Serializable]
	[TypeConverter(typeof(PaintElementConverter))]
	public class PaintElement : AppearanceHelper, ICloneable
	{
		#region Properties
		private Color fill;
		private Color fill_stop_color;
		private byte fill_opacity;
		private byte fill_stop_opacity = 255;
		private GradientStyle fill_gradient_style;
		private Image fill_image;
		private Color stroke;
		private byte stroke_opacity;
		private int stroke_width;
		private bool shadow;
		private FillHatchStyle hatch;
		private PaintElementType elementType;
		private System.Drawing.Drawing2D.WrapMode imageWrapMode;
		private TextureApplicationStyle _textureApplication = TextureApplicationStyle.Normal;
		private TexturePresets _texture = TexturePresets.LightGrain;
		private string _imagePath = "";
		private ImageFitStyle imageFitStyle;
		private DefaultPaintElement defaultPE;
		
		internal PaintElement(ChartAppearance parent, string property) : base(parent, property)
		{
			defaultPE = PaintElement.standardPE;
			initFields();
		}

		/// <summary>
		/// The default constructor for a PaintElement.
		/// </summary>
		public PaintElement() : base()
		{
			defaultPE = PaintElement.standardPE;
			initFields();
		}

		/// <summary>
		/// Specifies the solid fill color.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This constructor automatically sets the <b>ElementType</b> property to PaintElementType.SolidFill.
		/// </para>
		/// </remarks>
		public PaintElement(Color fillColor) : base()
		{
			defaultPE = PaintElement.standardPE;			
			initFields();
			// Despite the summary, ElementType stays at the template default, which is SolidFill
			// for standardPE.
			fill = fillColor;
		}

		/// <summary>
		/// Specifies the solid fill color.
		/// </summary>
		/// <param name="fillColor">The main color.</param>
		/// <param name="fillStopColor">The secondary color.</param>
		/// <remarks>
		/// <para class="body">
		/// This constructor automatically sets the <b>ElementType</b> property to PaintElementType.SolidFill.
		/// </para>
		/// </remarks>
		public PaintElement(Color fillColor, Color fillStopColor) : base()
		{
			defaultPE = PaintElement.standardPE;
			initFields();
			fill = fillColor;
			// ElementType is not changed here, so the stop colour only takes effect once the type
			// is switched to Hatch or Gradient.
			fill_stop_color = fillStopColor;
		}

		/// <summary>
		/// Specifies the colors and gradient style.
		/// </summary>
		/// <param name="fillColor">The main color.</param>
		/// <param name="fillStopColor">The secondary color.</param>
		/// <param name="gradientStyle">The gradient style.</param>
		/// <remarks>
		/// <para class="body">
		/// This constructor automatically sets the <b>ElementType</b> property to PaintElementType.Gradient.
		/// </para>
		/// </remarks>
		public PaintElement(Color fillColor, Color fillStopColor, GradientStyle gradientStyle) : base()
		{
			defaultPE = PaintElement.standardPE;
			initFields();
			fill = fillColor;
			fill_stop_color = fillStopColor;
			fill_gradient_style = gradientStyle;
			elementType = PaintElementType.Gradient;
		}

		/// <summary>
		/// Specifies the fill image.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This constructor automatically sets the <b>ElementType</b> property to PaintElementType.Image.
		/// </para>
		/// </remarks>
		public PaintElement(Image image) : base()
		{
			defaultPE = PaintElement.standardPE;
			initFields();
			fill_image = image;
			elementType = PaintElementType.Image;
		}

		/// <summary>
		/// The full constructor.
		/// </summary>
		public PaintElement(Color fill, Color fillStopColor, byte fillOpacity,
			byte fillStopOpacity, GradientStyle fillGradientStyle, PaintElementType elementType)
		{
			defaultPE = PaintElement.standardPE;
			initFields();
			// Each setter calls UpdateParentProperty during construction.
			Fill = fill;
			FillStopColor = fillStopColor;
			FillOpacity = fillOpacity;
			FillStopOpacity = fillStopOpacity;
			FillGradientStyle = fillGradientStyle;
			ElementType = elementType;
		}
		#endregion Properties

		/// <summary>
		/// This lets callers supply a different default template, which the ShouldSerialize and
		/// Reset methods then compare against.
		/// </summary>
		internal PaintElement(DefaultPaintElement defaultPETemplate)
		{
			defaultPE = defaultPETemplate;
			initFields();
		}

		public override string ToString()
		{
			return ElementType.ToString();
		}
	
		/// <summary>
		/// Every field is copied from defaultPE; the texture fields and the image path keep their
		/// own field initialisers instead.
		/// </summary>
		private void initFields()
		{
			fill_stop_opacity = defaultPE.FillStopOpacity;
			fill_opacity = defaultPE.FillOpacity;
			stroke_opacity = defaultPE.StrokeOpacity;
			stroke_width = defaultPE.StrokeWidth;
			stroke = defaultPE.Stroke;
			shadow = defaultPE.Shadow;
			fill = defaultPE.Fill;
			fill_stop_color = defaultPE.FillStopColor;
			imageWrapMode = defaultPE.ImageWrapMode;
			hatch = defaultPE.Hatch;
			fill_gradient_style = defaultPE.FillGradientStyle;
			elementType = defaultPE.ElementType;
			imageFitStyle = defaultPE.ImageFitStyle;
		}
		#region Applies to Texture

		
		[
		LocalizedDescription("SR_356"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.Texture)			
		]
		public TextureApplicationStyle TextureApplication
		{
			get
			{
				return this._textureApplication;
			}
			set
			{
				this._textureApplication = value;
			}
		}

		/// <summary>
		/// Determines if the TextureApplication should be serialized into Code
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]		
		protected bool ShouldSerializeTextureApplication()
		{
			// Normal is hard-coded here rather than read from defaultPE.
			return !(this.TextureApplication == UltraChart.Shared.Styles.TextureApplicationStyle.Normal);			
		}

		[EditorBrowsable(EditorBrowsableState.Never)]		
		public void ResetTextureApplication()
		{
			this.TextureApplication = UltraChart.Shared.Styles.TextureApplicationStyle.Normal;			
		}
		
		#endregion

		#region Applies to Texture

		[
		LocalizedDescription("SR_357"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.Texture),
		Editor(typeof(TextureEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public TexturePresets Texture
		{
			get
			{
				return this._texture;
			}
			set
			{
				this._texture = value;
				this.UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines if the texture should be serialized into Code
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]		
		protected bool ShouldSerializeTexture()
		{
			// LightGrain is hard-coded as the default and matches the field initialiser.
			return !(this.Texture == UltraChart.Shared.Styles.TexturePresets.LightGrain);			
		}

		[EditorBrowsable(EditorBrowsableState.Never)]		
		public void ResetTexture()
		{
			this.Texture = UltraChart.Shared.Styles.TexturePresets.LightGrain;			
		}

		#endregion
		#region ImageFitStyle
		/// <summary>
		/// Specifies the ImageFitStyle to use when drawing an Elements with a PaintElementType of Image.
		/// </summary>
		[
		LocalizedDescription("SR_244"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.Image)
		]
		public ImageFitStyle ImageFitStyle
		{
			get
			{
				return imageFitStyle;
			}
			set
			{
				imageFitStyle = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the ImageFitStyle should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeImageFitStyle()
		{
			// This compares against the element's own template, so two elements with different
			// templates can serialise the same value differently.
			return imageFitStyle != defaultPE.ImageFitStyle;
		}

		/// <summary>
		/// Resets the ImageFitStyle to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetImageFitStyle()
		{			
			// The field is set directly, so unlike most resets this one does not notify the
			// parent.
			imageFitStyle = defaultPE.ImageFitStyle;
		}
		#endregion
		#region Appearance

		/// <summary>
		/// Specifies the type of element to draw.
		/// </summary>
		[
		LocalizedDescription("SR_221"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true)
		]
		public PaintElementType ElementType
		{
			get
			{
				return elementType;
			}
			set
			{
				elementType = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the ElementType should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeElementType()
		{
			return elementType != defaultPE.ElementType;
		}

		/// <summary>
		/// Resets the ElementType to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetElementType()
		{			
			ElementType = defaultPE.ElementType;
		}

		/// <summary>
		/// Specifies the wrap mode to use when drawing an image.
		/// </summary>
		[
		LocalizedDescription("SR_222"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.Image)
		]
		public System.Drawing.Drawing2D.WrapMode ImageWrapMode
		{
			get
			{
				return imageWrapMode;
			}
			set
			{
				imageWrapMode = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the ImageWrapMode should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeImageWrapMode()
		{
			return imageWrapMode != defaultPE.ImageWrapMode;
		}

		/// <summary>
		/// Resets the ImageWrapMode to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetImageWrapMode()
		{			
			ImageWrapMode = defaultPE.ImageWrapMode;
		}

		/// <summary>
		/// Specifies the <see cref="FillHatchStyle">hatch pattern</see> to use.
		/// </summary>
		[
		LocalizedDescription("SR_223"),
		Editor(typeof(HatchEditor),typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.Hatch)
		]
		public FillHatchStyle Hatch
		{
			get
			{
				return hatch;
			}
			set
			{
				hatch = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the Hatch should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHatch()
		{
			return hatch != defaultPE.Hatch;
		}

		/// <summary>
		/// Resets the Hatch to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHatch()
		{			
			Hatch = defaultPE.Hatch;
		}

		/// <summary>
		/// Specifies the main color of the element.
		/// </summary>
		[
		LocalizedDescription("SR_224"),
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.SolidFill 
			| PaintElementType.Hatch 
			| PaintElementType.Gradient 
			| PaintElementType.Texture)
		]
		public Color Fill
		{
			get
			{
				return fill;
			}
			set
			{
				fill = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the Fill should be serialized to code.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFill()
		{
			return fill != defaultPE.Fill;
		}

		/// <summary>
		/// Resets the Fill to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFill()
		{			
			Fill = defaultPE.Fill;
		}

		private Brush _CustomBrush = null;

		/// <summary>
		/// Gets or sets custom brush.
		/// </summary>
		[Browsable(false)]
		[LocalizedDescription("SR_264")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Brush CustomBrush
		{
			get
			{
				return this._CustomBrush;
			}
			set
			{
				this._CustomBrush = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCustomBrush()
		{
			// The brush is never written to designer code; it lives only at run time.
			return false;
		}


		/// <summary>
		/// Specifies the secondary color of the element.
		/// </summary>
		[
		LocalizedDescription("SR_225"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.Hatch | PaintElementType.Gradient)
		]
		public Color FillStopColor
		{
			get
			{
				return fill_stop_color;
			}
			set
			{
				fill_stop_color = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the FillStopColor should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillStopColor()
		{
			return fill_stop_color != defaultPE.FillStopColor;
		}

		/// <summary>
		/// Resets the FillStopColor to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillStopColor()
		{			
			FillStopColor = defaultPE.FillStopColor;
		}

		
		/// <summary>
		/// Specifies the secondary color opacity.
		/// </summary>
		[
		LocalizedDescription("SR_226"),
		Editor(typeof(OpacityEditor),typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.Hatch | PaintElementType.Gradient)
		]
		public byte FillStopOpacity
		{
			get
			{
				return fill_stop_opacity;
			}
			set
			{
				fill_stop_opacity = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the FillStopOpacity should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillStopOpacity()
		{
			return fill_stop_opacity != defaultPE.FillStopOpacity;
		}

		/// <summary>
		/// Resets the FillStopOpacity to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillStopOpacity()
		{
			FillStopOpacity = defaultPE.FillStopOpacity;
		}

		/// <summary>
		/// Specifies the main color opacity
		/// </summary>
		[
		LocalizedDescription("SR_227"),
		Editor(typeof(OpacityEditor), typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.SolidFill 
			| PaintElementType.Hatch 
			| PaintElementType.Gradient
			| PaintElementType.Texture)
		]
		public byte FillOpacity
		{
			get
			{
				return fill_opacity;
			}
			set
			{
				fill_opacity = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the FillOpacity should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillOpacity()
		{
			return fill_opacity != defaultPE.FillOpacity;
		}

		/// <summary>
		/// Resets the FillOpacity to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillOpacity()
		{			
			FillOpacity = defaultPE.FillOpacity;
		}

		/// <summary>
		/// Specifies the <see cref="GradientStyle">gradient style</see> to use.
		/// </summary>
		[
		LocalizedDescription("SR_229"),
		Editor(typeof(GradientEditor),typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.Gradient)
		]
		public GradientStyle FillGradientStyle
		{
			get
			{
				return fill_gradient_style;
			}
			set
			{
				fill_gradient_style = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the FillGradientStyle should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillGradientStyle()
		{
			return fill_gradient_style != defaultPE.FillGradientStyle;
		}

		/// <summary>
		/// Resets the FillGradientStyle to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillGradientStyle()
		{			
			FillGradientStyle = defaultPE.FillGradientStyle;
		}

		/// <summary>
		/// Gets or sets the FillImage.
		/// </summary>
		[
		
		LocalizedDescription("SR_265"),
		Infragistics.UltraChart.Resources.Editor.WebBrowsable( false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		BrowsableForPaintElementType(PaintElementType.Image | PaintElementType.Texture)
		]
		public Image FillImage
		{
			get
			{
				return fill_image;
			}
			set
			{
				fill_image = value;
				UpdateParentProperty();
			}
		}

		
		
		/// <summary>
		/// Gets or sets the image to use as a fill, as well as any images
		/// used by a gradient style.
		/// </summary>
		[
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Editor(typeof(FileNameEditor), typeof(UITypeEditor)),
		NotifyParentProperty(true),
		Infragistics.UltraChart.Resources.Editor.WinBrowsable( false)]
		public string ImagePath
		{
			get
			{
				return _imagePath;
			}
			set
			{
				_imagePath = value;
			}
		}

		/// <summary>
		/// FillImage takes priority over ImagePath. A path is loaded from disk on every call, so
		/// each brush request opens the file again; the caller disposes an image loaded this way.
		/// </summary>
		private Image GetImage()
		{
			if (FillImage != null)
			{
				return FillImage;
			}
			else if(ImagePath != null && ImagePath.Length > 0)
			{
				try
				{
					return Image.FromFile(_imagePath);
				}
				catch (System.ArgumentException ex)
				{
					// Only load failures raised inside Image are turned into the localised
					// InvalidOperationException; other ArgumentExceptions are rethrown.
					if (ex.TargetSite != null && ex.TargetSite.DeclaringType == typeof(Image))
					{
						throw new InvalidOperationException(SR.GetString("SR_377"));
					}
					// Rethrowing with "throw ex" resets the exception's stack trace to this
					// method.
					throw ex;
				}
				catch (System.OutOfMemoryException ex)
				{
					// GDI+ reports unreadable or unsupported image files as OutOfMemoryException,
					// so this case is converted as well.
					if (ex.TargetSite != null && ex.TargetSite.DeclaringType == typeof(Image))
					{
						throw new InvalidOperationException(SR.GetString("SR_377"));
					}
					throw ex;
				}
			}
			return null;
		}

		/// <summary>
		/// Determines whether or not the FillImage should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFillImage()
		{
			// Any non-null image is considered non-default.
			return fill_image != null;
		}

		protected bool ShouldSerializeImagePath()
		{
			// A null path also returns true here.
			return this.ImagePath != "";
		}

		/// <summary>
		/// Resets the FillImage to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillImage()
		{			
			// The field is cleared directly, so no parent update is raised.
			fill_image = null;
		}

		/// <summary>
		/// Specifies the border color.
		/// </summary>
		[
		LocalizedDescription("SR_228"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.SolidFill 
			| PaintElementType.Image 
			| PaintElementType.Hatch 
			| PaintElementType.Gradient 
			| PaintElementType.Texture)
		]
		public Color Stroke
		{
			get
			{
				return stroke;
			}
			set
			{
				stroke = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the Stroke should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStroke()
		{
			return stroke != defaultPE.Stroke;
		}

		/// <summary>
		/// Resets the Stroke to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStroke()
		{			
			Stroke = defaultPE.Stroke;
		}

		/// <summary>
		/// Specifies the stroke opacity.
		/// </summary>
		[
		LocalizedDescription("SR_230"),
		Editor(typeof(OpacityEditor),typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.SolidFill 
			| PaintElementType.Image 
			| PaintElementType.Hatch 
			| PaintElementType.Gradient 
			| PaintElementType.Texture)			
		]
		public byte StrokeOpacity
		{
			get
			{
				return stroke_opacity;
			}
			set
			{
				stroke_opacity = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the StrokeOpacity should be serialized to code.
		/// </summary>
		/// <returns>True if the property should be serialized, false if the default value will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStrokeOpacity()
		{
			return stroke_opacity != defaultPE.StrokeOpacity;
		}

		/// <summary>
		/// Resets the StrokeOpacity to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStrokeOpacity()
		{			
			StrokeOpacity = defaultPE.StrokeOpacity;
		}

		/// <summary>
		/// Specifies the stroke width.
		/// </summary>
		[
		LocalizedDescription("SR_231"),
		Editor(typeof(LineThicknessEditor), typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		NotifyParentProperty(true),
		BrowsableForPaintElementType(PaintElementType.SolidFill 
			| PaintElementType.Image 
			| PaintElementType.Hatch 
			| PaintElementType.Gradient 
			| PaintElementType.Texture)
		]
		public int StrokeWidth
		{
			get
			{
				return stroke_width;
			}
			set
			{
				// Negative widths are silently ignored, and the previous width is kept.
				if (value >= 0)
				{
					stroke_width = value;
					UpdateParentProperty();
				}
			}
		}

		/// <summary>
		/// Determines whether or not the StrokeWidth should be serialized to code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStrokeWidth()
		{
			return stroke_width != defaultPE.StrokeWidth;
		}

		/// <summary>
		/// Resets the StrokeWidth to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStrokeWidth()
		{			
			StrokeWidth = defaultPE.StrokeWidth;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("PaintElement.Shadow is obsolete.  Please use a shadow Effect or a custom layer to create shadows.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("SR_266")]
		[NotifyParentProperty(true)]
		public bool Shadow
		{
			get
			{
				return shadow;
			}
			set
			{
				shadow = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Determines whether or not the Shadow should be serialized to code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeShadow()
		{
			// Shadow is obsolete and is never emitted to code.
			return false;
		}

		/// <summary>
		/// Resets the Shadow to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetShadow()
		{						
			Shadow = defaultPE.Shadow;
		}
		#endregion

		/// <summary>
		/// Determines whether or not any of the properties of the object should be serialized to code.
		/// </summary>
		/// <returns>True if any of the properties should be serialized, false if the default values will be used instead.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerialize()
		{
			return ShouldSerializeElementType() ||
				ShouldSerializeFill() || 
				ShouldSerializeFillGradientStyle() || 
				ShouldSerializeFillOpacity() || 
				ShouldSerializeFillStopColor() || 
				ShouldSerializeFillStopOpacity() || 
				ShouldSerializeFillImage() || 
				ShouldSerializeImagePath() || 
				ShouldSerializeImageFitStyle() || 
				ShouldSerializeStrokeWidth() || 
				ShouldSerializeStrokeOpacity() || 
				ShouldSerializeStroke() || 
				ShouldSerializeHatch() || 
				ShouldSerializeImageWrapMode() || 
				ShouldSerializeShadow() || 
				ShouldSerializeTexture() || 
				ShouldSerializeTextureApplication() ||
				ShouldSerializeCustomBrush()
				;
		}

		/// <summary>
		/// Resets all properties to thier default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAll()
		{
			// ResetAll does not restore ImagePath or CustomBrush.
			ResetElementType();
			ResetFill();
			ResetFillGradientStyle();
			ResetFillOpacity();
			ResetFillStopColor();
			ResetFillStopOpacity();
			ResetFillImage();
			ResetImageFitStyle();
			ResetTexture();
			ResetTextureApplication();
			ResetStrokeWidth();
			ResetStrokeOpacity();
			ResetStroke();
			ResetHatch();
			ResetImageWrapMode();
			ResetShadow();
		}
		#region Static Helper Methods

		public static Pen GetPen(PaintElement ele)
		{
			// StrokeOpacity caps Stroke's own alpha, so a transparent stroke stays transparent.
			return new Pen(Color.FromArgb(Math.Min(ele.stroke.A, ele.stroke_opacity), ele.stroke), (float)ele.stroke_width);
		}

		private static Brush GetTextureBrush(Color fillColor, PaintElement ele)
		{
			Bitmap bitmap;

			byte[,] textureValues;
			Image image = ele.GetImage();

			// A CustomImage texture with no FillImage and no ImagePath falls back to a plain solid
			// brush in the fill colour.
			if (ele.Texture == TexturePresets.CustomImage)
			{
				if (image == null)
					return new SolidBrush(fillColor);
				if (ele.TextureApplication == TextureApplicationStyle.Normal)
					textureValues = TextureValues.FromImage((image as Bitmap));
				else
					textureValues = TextureValues.Invert(TextureValues.FromImage((image as Bitmap)));
			}
			else
			{

				if (ele.TextureApplication == TextureApplicationStyle.Normal)
					textureValues = TextureValues.FromPreset(ele.Texture);
				else
					textureValues = TextureValues.Invert(TextureValues.FromPreset(ele.Texture));
			}
			// An image loaded from ImagePath is the caller's own copy; its values are read by now.
			if (image != null && image != ele.FillImage)
				image.Dispose();
			int width = textureValues.GetLength(1);
			int height = textureValues.GetLength(0);

			bitmap = new Bitmap(width, height);

			byte s;

			if (ele.TextureApplication == TextureApplicationStyle.Normal)
			{
				// Normal application darkens the fill by its smallest channel so texture values
				// can be added back on top. For example, fill (200, 150, 100) gives s = 100 and a
				// base of (100, 50, 0), and a texture value of 30 then produces (130, 80, 30).
				s = Math.Min(fillColor.R, Math.Min(fillColor.G, fillColor.B));
				fillColor = Color.FromArgb(ele.FillOpacity,
					fillColor.R - s,
					fillColor.G - s,
					fillColor.B - s);
				for (int row = 0; row < height; row++)
				{
					for (int col = 0; col < width; col++)
					{
						byte c = textureValues[row, col];
						// Each channel is clamped at 255, so bright texture values saturate rather
						// than wrap around the byte range.
						int r = Math.Min(fillColor.R + c, 255);
						int g = Math.Min(fillColor.G + c, 255);
						int b = Math.Min(fillColor.B + c, 255);

						// SetPixel is called once per pixel, so the cost grows with the texture
						// area on every brush request.
						bitmap.SetPixel(col, row, Color.FromArgb(ele.FillOpacity, r, g, b));
					}
				}
			}
			else
			{
				// Inverted application lifts the fill by the smallest headroom to 255 so texture
				// values can be subtracted. For example, fill (200, 150, 100) gives s = 55 and a
				// base of (255, 205, 155).
				s = (byte)Math.Min((255 - fillColor.R), Math.Min((255 - fillColor.G), (255 - fillColor.B)));
				fillColor = Color.FromArgb(ele.FillOpacity,
					fillColor.R + s,
					fillColor.G + s,
					fillColor.B + s);
				for (int row = 0; row < height; row++)
				{
					for (int col = 0; col < width; col++)
					{
						byte c = textureValues[row, col];
						// Each channel is clamped at 0, so large texture values bottom out at
						// black instead of going negative.
						int r = Math.Max(fillColor.R - c, 0);
						int g = Math.Max(fillColor.G - c, 0);
						int b = Math.Max(fillColor.B - c, 0);

						bitmap.SetPixel(col, row, Color.FromArgb(ele.FillOpacity, r, g, b));
					}
				}
			}
			// The brush keeps its own copy of the bitmap.
			TextureBrush textureBrush = new TextureBrush(bitmap);
			bitmap.Dispose();
			return textureBrush;
		}

		/// <summary>
		/// Gets a brush to paint the element with given a specified graphics path.
		/// </summary>
		/// <param name="ele">The element that specifies the brush.</param>
		/// <param name="path">The path of the region to paint.</param>
		/// <returns>A brush to paint the element using the given region path.</returns>
		/// <remarks>
		/// <para class="body">
		/// This method is used internally to get a brush that can be used to paint a given path on the display.  It is not 
		/// used to paint images or text.  Rather it is used to manually draw the background of a <see cref="UltraChart"/>.
		/// </para>
		/// </remarks>
		public static Brush GetBrush(PaintElement ele, GraphicsPath path)
		{
			Brush brush = null;
			GraphicsPath gp = null;
			// FromArgb replaces the alpha of Fill and FillStopColor with the element's opacity
			// bytes, discarding their own alpha.
			Color fill = Color.FromArgb(ele.FillOpacity, ele.Fill);
			Color fillStop = Color.FromArgb(ele.FillStopOpacity, ele.FillStopColor);
			RectangleF graphicsBounds = path.GetBounds();

			// Bounds narrower or shorter than 2 units get the shared transparent brush, so callers
			// must not dispose a returned brush without checking it first.
			if (graphicsBounds.Width < 2 || graphicsBounds.Height < 2)
			{
				return Brushes.Transparent;
			}
			double root2 = Math.Sqrt(2);

			switch (ele.ElementType)
			{
				case PaintElementType.None:
				case PaintElementType.SolidFill:
				default:
					return new SolidBrush(fill);
				case PaintElementType.Image:
				{
					Image image = ele.GetImage();
					if (image != null)
					{
						brush = new TextureBrush(image);
						if (image != ele.FillImage)
							image.Dispose();
						return brush;
						}
					return Brushes.Transparent;
				}
				case PaintElementType.Hatch:

					// Both opacities must be zero to skip painting; if only one is zero, the hatch
					// is still drawn with a transparent colour.
					if (ele.FillOpacity <= 0 && ele.FillStopOpacity <= 0)
					{
						return Brushes.Transparent;
					}

					// FillHatchStyle is shifted down by two before it is cast to the GDI+
					// HatchStyle, so the first two FillHatchStyle values never reach GDI+. Values
					// 0 to 2 all map to HatchStyle 0.
					int hatchStyle = Math.Max((int)ele.Hatch - 2, 0);
					return new HatchBrush((System.Drawing.Drawing2D.HatchStyle)hatchStyle, fill, fillStop);
				case PaintElementType.Gradient:
					if (ele.FillOpacity <= 0 && ele.FillStopOpacity <= 0)
					{
						return Brushes.Transparent;
					}

					switch (ele.FillGradientStyle)
					{
						case GradientStyle.Default:
						case GradientStyle.BackwardDiagonal:
							brush = new LinearGradientBrush(graphicsBounds, fill, fillStop, LinearGradientMode.BackwardDiagonal);
							break;
						case GradientStyle.ForwardDiagonal:
							brush = new LinearGradientBrush(graphicsBounds, fill, fillStop, LinearGradientMode.ForwardDiagonal);
							break;
						case GradientStyle.Horizontal:
							brush = new LinearGradientBrush(graphicsBounds, fill, fillStop, LinearGradientMode.Horizontal);
							break;
						case GradientStyle.Vertical:
							brush = new LinearGradientBrush(graphicsBounds, fill, fillStop, LinearGradientMode.Vertical);
							break;
						case GradientStyle.VerticalBump:
							brush = new LinearGradientBrush(graphicsBounds, fill, fillStop, 90, true);
							((LinearGradientBrush)brush).SetBlendTriangularShape(.5f);
							break;
						case GradientStyle.HorizontalBump:
							brush = new LinearGradientBrush(graphicsBounds, fill, fillStop, 0, true);
							((LinearGradientBrush)brush).SetBlendTriangularShape(.5f);
							break;
						case GradientStyle.Circular:
							gp = new GraphicsPath();
							// The circle's diameter is the rectangle's diagonal plus 2, so the
							// ellipse encloses every corner. For example, a 30x40 rectangle has a
							// diagonal of 50, giving a size of 52 and an inflate of 11
							// horizontally and 6 vertically.
							double diagonal = Math.Sqrt((graphicsBounds.Width * graphicsBounds.Width) + (graphicsBounds.Height * graphicsBounds.Height));
							int size = (int)diagonal + 2;
							Rectangle circleRect = new Rectangle((int)graphicsBounds.X, (int)graphicsBounds.Y, (int)graphicsBounds.Width, (int)graphicsBounds.Height);
							circleRect.Inflate((size - (int)graphicsBounds.Width) / 2, ((size - (int)graphicsBounds.Height) / 2));
							gp.AddEllipse(circleRect);
							brush = GetPathGradientBrush(gp, fill, fillStop, graphicsBounds);
							break;
						case GradientStyle.Rectangular:
							gp = new GraphicsPath();
							gp.AddRectangle(graphicsBounds);
							brush = GetPathGradientBrush(gp, fill, fillStop, graphicsBounds);
							break;
						case GradientStyle.Elliptical:
							gp = new GraphicsPath();
							Rectangle ellipseRect = new Rectangle((int)graphicsBounds.X, (int)graphicsBounds.Y, (int)graphicsBounds.Width, (int)graphicsBounds.Height);
							// Scaling each side by the square root of 2 makes the inscribed
							// ellipse pass just outside the corners. For example, a 100x50
							// rectangle becomes roughly 143x72.
							int height = (int)(graphicsBounds.Height * root2) + 2;
							int width = (int)(graphicsBounds.Width * root2) + 2;
							ellipseRect.Inflate((width - (int)graphicsBounds.Width) / 2, (height - (int)graphicsBounds.Height) / 2);
							gp.AddEllipse(ellipseRect);
							brush = GetPathGradientBrush(gp, fill, fillStop, graphicsBounds);
							break;
						// Gradient styles not listed here, including None, fall back to a solid
						// fill brush.
						default:
							return new SolidBrush(fill);
					}
					break;

				// This returns the caller-supplied brush as is, which may be null; the path
				// overload has no null fallback for it.
				case PaintElementType.CustomBrush:
					return ele.CustomBrush;
				case PaintElementType.Texture:
					// Texture fill is skipped when the main opacity is zero; FillStopOpacity is
					// ignored for textures.
					if (ele.FillOpacity <= 0)
						return Brushes.Transparent;
					return GetTextureBrush(fill, ele);
				}
			return brush;
		}
			
		private static PathGradientBrush GetPathGradientBrush(GraphicsPath graphicsPath, System.Drawing.Color fillColor,
																	System.Drawing.Color fillStopColor, RectangleF rectOfGraphic)
		{
			PathGradientBrush pathGradientBrush = new PathGradientBrush(graphicsPath);
			pathGradientBrush.CenterColor = fillColor;
			pathGradientBrush.SurroundColors = new System.Drawing.Color[] { fillStopColor };
			// The gradient centre is the middle of the bounds, not the path's own centroid.
			pathGradientBrush.CenterPoint = new PointF(rectOfGraphic.Left + rectOfGraphic.Width/2, rectOfGraphic.Top + rectOfGraphic.Height/2);
			return pathGradientBrush;
		}

		/// <summary>
		/// Gets a brush to paint the element with given a specified rectangle.
		/// </summary>
		/// <param name="ele">The element that specifies the brush.</param>
		/// <param name="rect">The path of the region to paint.</param>
		/// <returns>A brush to paint the element using the given region path.</returns>
		/// <remarks>
		/// <para class="body">
		/// This method is used internally to get a brush that can be used to paint a given rectangle on the display.  It is not 
		/// used to paint images or text.  Rather it is used to manually draw the axis labels.
		/// </para>
		/// </remarks>
		public static Brush GetBrush(PaintElement ele, Rectangle rect)
		{
			Brush brush = null;

			// Unlike the path overload, Transparent and Empty colours keep their own alpha here
			// instead of taking the element's opacity.
			Color fill = ele.Fill;
			Color fillStop = ele.FillStopColor;

			if (fill != Color.Transparent && fill != Color.Empty)
			{
				fill = Color.FromArgb((int)ele.FillOpacity, fill);
			}

			if (fillStop != Color.Transparent && fillStop != Color.Empty)
			{
				fillStop = Color.FromArgb((int)ele.FillStopOpacity, fillStop);
			}

			// The size check comes after the colour setup, but any rectangle narrower or shorter
			// than 2 still gets the shared transparent brush.
			if (rect.Width < 2 || rect.Height < 2)
			{
				return Brushes.Transparent;
			}

			double root2 = Math.Sqrt(2);
			switch (ele.ElementType)
			{
				case PaintElementType.None:
				case PaintElementType.SolidFill:
				default:
					brush = new SolidBrush(fill);
					break;
				case PaintElementType.Image:
				{
					Image img = ele.GetImage();
						
					if (img != null)
					{
						brush = new TextureBrush(img);
						if (img != ele.FillImage)
							img.Dispose();
					}
					else
						return Brushes.Transparent;
					break;
				}
				case PaintElementType.Hatch:
					// This uses the same two-step offset mapping from FillHatchStyle to HatchStyle
					// as the path overload.
					int hatchStyle = Math.Max((int)ele.Hatch - 2, 0);
					brush = new HatchBrush((HatchStyle)hatchStyle, fill, fillStop);
					break;

				case PaintElementType.Gradient:
					GradientStyle gStyle = ele.fill_gradient_style;
					switch (gStyle)
					{
						case GradientStyle.Default:
						case GradientStyle.BackwardDiagonal:
							brush = new LinearGradientBrush(rect, fill, fillStop, LinearGradientMode.BackwardDiagonal);
							break;
						case GradientStyle.ForwardDiagonal:
							brush = new LinearGradientBrush(rect, fill, fillStop, LinearGradientMode.ForwardDiagonal);
							break;
						case GradientStyle.Horizontal:
							brush = new LinearGradientBrush(rect, fill, fillStop, LinearGradientMode.Horizontal);
							break;
						case GradientStyle.Vertical:
							brush = new LinearGradientBrush(rect, fill, fillStop, LinearGradientMode.Vertical);
							break;
						case GradientStyle.VerticalBump:
							brush = new LinearGradientBrush(rect, fill, fillStop, 90, true);
							((LinearGradientBrush)brush).SetBlendTriangularShape(.5f);
							break;
						case GradientStyle.HorizontalBump:
							brush = new LinearGradientBrush(rect, fill, fillStop, 0, true);
							((LinearGradientBrush)brush).SetBlendTriangularShape(.5f);
							break;
						case GradientStyle.Circular:
						case GradientStyle.Rectangular:
						case GradientStyle.Elliptical:

							GraphicsPath gp = new GraphicsPath();
							gStyle = ele.fill_gradient_style;
							switch (gStyle)
							{
								case GradientStyle.Circular:
									double diagonal = Math.Sqrt(((double)rect.Width * rect.Width) + ((double)rect.Height * rect.Height));
									int size = (int)diagonal + 2;
									Rectangle circleRect = rect;
									circleRect.Inflate((size - rect.Width) / 2, ((size - rect.Height) / 2));
									gp.AddEllipse(circleRect);
									break;
								case GradientStyle.Rectangular:
									gp.AddRectangle(rect);
									break;
								case GradientStyle.Elliptical:
									Rectangle ellipseRect = rect;
									int height = (int)(rect.Height * root2) + 2;
									int width = (int)(rect.Width * root2) + 2;
									ellipseRect.Inflate((width - rect.Width) / 2, (height - rect.Height) / 2);
									gp.AddEllipse(ellipseRect);
									break;
								case GradientStyle.None:
								default:
									return new SolidBrush(fill);
							}
							PathGradientBrush pathGradientBrush = new PathGradientBrush(gp);
							brush = pathGradientBrush;
							pathGradientBrush.CenterColor = fill;
							pathGradientBrush.SurroundColors = new Color[] { fillStop };
							// Integer division places the centre on a whole coordinate, so for odd
							// sizes it rounds toward the left or top.
							pathGradientBrush.CenterPoint = new PointF(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
							break;
					}
					break;
				case PaintElementType.CustomBrush:
					brush = ele.CustomBrush;
					break;
				case PaintElementType.Texture:

					// This overload has no zero-opacity shortcut, so a texture bitmap is always
					// built, even when it ends up fully transparent.
					return GetTextureBrush(fill, ele);
			}

			// A null brush, for example from a CustomBrush that was never set, falls back to a
			// solid fill.
			if (brush == null)
			{
				brush = new SolidBrush(fill);
			}
			return brush;
		}
		#endregion
		/// <summary>
		/// Gets a brush that will add a gradient to a path using the specified color.
		/// </summary>
		/// <param name="ele">The element to get the brush from.</param>
		/// <param name="strokePath">The path to add the gradient to.</param>
		/// <param name="lightColor">The foreground color.</param>
		public static Brush GetHilightBrush(PaintElement ele, GraphicsPath strokePath, Color lightColor)
		{
			PathGradientBrush pgBrush = new PathGradientBrush(strokePath);
			pgBrush.CenterColor = lightColor;
			pgBrush.SurroundColors = new Color[]{Color.Transparent};
				
			float wScale = (float)0.95;
			float hScale = wScale;
			RectangleF rectF = strokePath.GetBounds();
			// The focus area shrinks along the shorter side in proportion to the aspect ratio. For
			// example, a 200x100 bounds gives focus scales of (0.95, 0.475).
			if(rectF.Width > rectF.Height)
			{
				hScale *= rectF.Height / rectF.Width;
			}
			else
			{
				wScale *= rectF.Width / rectF.Height;
			}
			pgBrush.FocusScales = new PointF(wScale, hScale);
			return pgBrush;
		}

		#region ICloneable Members

		/// <summary>
		/// Gets a serialized XmlElement for this object.
		/// </summary>
		/// <param name="doc">The document to add the property to. 	<para><i>Typically, this should not be set from outside the assembly.</i></para></param>
		/// <returns>An XmlElement.</returns>
		public XmlElement ToXml(XmlDocument doc)
		{					
			XmlElement paintElement = doc.CreateElement("PaintElement");

			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( this );
			foreach (PropertyDescriptor pd in properties)
			{
				if (pd.IsBrowsable && !pd.IsReadOnly)
				{
					// A property that holds null, such as FillImage when it is unset, is written as
					// an empty attribute.
					paintElement.SetAttribute(pd.Name, Convert.ToString(pd.GetValue(this)));
				}
			}			
			return paintElement;
		}


		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Creates a copy of the object
		/// </summary>
		public PaintElement Clone()
		{
			// The clone starts from standardPE defaults, not from this element's defaultPE, so its
			// ShouldSerialize results can differ from the source's.
			PaintElement clone = new PaintElement();
			if (this.CustomBrush != null)
			{
				// Brush.Clone and Image.Clone give the copy its own GDI+ objects, so disposing the
				// source's brush or image does not affect the clone.
				clone.CustomBrush = this.CustomBrush.Clone() as Brush;
			}
			clone.Texture = this.Texture;
			clone.TextureApplication = this.TextureApplication;
			clone.ElementType = this.ElementType;
			clone.Fill = this.Fill;
			clone.FillGradientStyle = this.FillGradientStyle;
			if (this.FillImage != null)
			{
				clone.FillImage = this.FillImage.Clone() as Image;
			}
			clone.ImagePath = this.ImagePath;
			clone.FillOpacity = this.FillOpacity;
			clone.FillStopColor = this.FillStopColor;
			clone.FillStopOpacity = this.FillStopOpacity;
			clone.Hatch = this.Hatch;
			clone.ImageFitStyle = this.ImageFitStyle;
			clone.ImageWrapMode = this.ImageWrapMode;
			clone.Shadow = this.Shadow;
			clone.Stroke = this.Stroke;
			clone.StrokeOpacity = this.StrokeOpacity;
			clone.StrokeWidth = this.StrokeWidth;
			return clone;
		}
		#endregion
		/// <summary>
		/// This shared template backs every PaintElement built without an explicit template. With a
		/// transparent fill and SolidFill type, a fresh element paints nothing but still draws a
		/// 1-pixel black border.
		/// </summary>
		private static DefaultPaintElement standardPE = new DefaultPaintElement(
			255, // fill_stop_opacity
			255, // fill_opacity
			255, // stroke_opacity
			1, // stroke_width
			System.Drawing.Color.Black, // stroke
			false, // shadow
			System.Drawing.Color.Transparent, // fill
			System.Drawing.Color.Transparent, // fill_stop_color
			System.Drawing.Drawing2D.WrapMode.Tile, // imageWrapMode
			FillHatchStyle.None, // hatch
			GradientStyle.None, // fill_gradient_style
			PaintElementType.SolidFill); // elementType
	}
}
