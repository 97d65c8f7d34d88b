/*
 * Holds a fixed set of default paint values. The constructor copies its arguments into private
 * fields, and the properties only read them back, so an instance keeps the values it was built
 * with.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The default values a paint element starts from and resets to.
	/// </summary>
	[Serializable]
	internal class DefaultPaintElement
	{
		#region Fields

		/// <summary>
		/// Each opacity is a byte, so it can only lie in 0..255.
		/// </summary>
		private byte fillStopOpacity;
		private byte fillOpacity;
		private byte strokeOpacity;
		/// <summary>
		/// Stored as passed, with no range check, so a negative width is kept unchanged.
		/// </summary>
		private int strokeWidth;
		private Color stroke;
		private bool shadow;
		private Color fill;
		private Color fillStopColor;
		/// <summary>
		/// A System.Drawing.Drawing2D WrapMode decides how an image fill tiles across an area
		/// larger than the image.
		/// </summary>
		private WrapMode imageWrapMode;
		private FillHatchStyle hatch;
		private GradientStyle fillGradientStyle;
		private PaintElementType elementType;
		private ImageFitStyle imageFitStyle;

		#endregion Fields

		/// <summary>
		/// The defaults.
		/// </summary>
		public DefaultPaintElement(byte fillStopOpacity, byte fillOpacity, byte strokeOpacity, int strokeWidth,
			Color stroke, bool shadow, Color fill, Color fillStopColor, WrapMode imageWrapMode,
			FillHatchStyle hatch, GradientStyle fillGradientStyle, PaintElementType elementType)
		{
			// Each argument is stored unchecked and unconverted, so colours and enum values keep
			// whatever the caller supplied.
			this.fillStopOpacity = fillStopOpacity;
			this.fillOpacity = fillOpacity;
			this.strokeOpacity = strokeOpacity;
			this.strokeWidth = strokeWidth;
			this.stroke = stroke;
			this.shadow = shadow;
			this.fill = fill;
			this.fillStopColor = fillStopColor;
			this.imageWrapMode = imageWrapMode;
			this.hatch = hatch;
			this.fillGradientStyle = fillGradientStyle;
			this.elementType = elementType;
		}

		#region Properties

		/// <summary>
		/// Getters only: nothing outside the constructor writes these fields, so the defaults stay
		/// fixed for the life of the instance.
		/// </summary>
		public byte FillStopOpacity { get { return fillStopOpacity; } }
		public byte FillOpacity { get { return fillOpacity; } }
		public byte StrokeOpacity { get { return strokeOpacity; } }
		public int StrokeWidth { get { return strokeWidth; } }
		public Color Stroke { get { return stroke; } }
		public bool Shadow { get { return shadow; } }
		public Color Fill { get { return fill; } }
		public Color FillStopColor { get { return fillStopColor; } }
		public WrapMode ImageWrapMode { get { return imageWrapMode; } }
		public FillHatchStyle Hatch { get { return hatch; } }
		public GradientStyle FillGradientStyle { get { return fillGradientStyle; } }
		public PaintElementType ElementType { get { return elementType; } }
		public ImageFitStyle ImageFitStyle { get { return imageFitStyle; } }

		#endregion Properties
	}
}
