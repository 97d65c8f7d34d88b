using System;
using System.ComponentModel;
using System.Drawing;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Effects
{
	/// <summary>
	/// Turns the plain fills of the data shapes into gradients from their colour to a brighter
	/// (or darker) one.
	/// </summary>
	public class GradientEffect : Effect
	{
		#region Fields

		private GradientStyle style = GradientStyle.Vertical;
		private int brightness = 80;

		#endregion Fields

		/// <summary>
		/// A vertical gradient to a brighter colour, of the component.
		/// </summary>
		public GradientEffect(IChartComponent component) : base(component)
		{
		}

		#region Properties

		/// <summary>
		/// The direction or shape of the gradient.
		/// </summary>
		[DefaultValue(GradientStyle.Vertical)]
		public GradientStyle Style
		{
			get { return style; }
			set
			{
				style = value;
				Invalidate();
			}
		}

		/// <summary>
		/// How much brighter the gradient's end is than the fill, per colour channel; a negative
		/// value ends it darker.
		/// </summary>
		[DefaultValue(80)]
		public int Brightness
		{
			get { return brightness; }
			set
			{
				brightness = value;
				Invalidate();
			}
		}

		#endregion Properties

		/// <summary>
		/// Gives each data shape with a plain fill a gradient paint element of its own.
		/// </summary>
		public override void Apply(SceneGraph scene)
		{
			foreach (PrimitiveShape shape in GetDataShapes(scene))
			{
				if (shape.PE.ElementType != PaintElementType.SolidFill)
					continue;
				PaintElement pe = shape.PE.Clone();
				pe.ElementType = PaintElementType.Gradient;
				pe.FillGradientStyle = style;
				pe.FillStopColor = MiscFunctions.BrightenColor(pe.Fill, brightness);
				pe.FillStopOpacity = pe.FillOpacity;
				shape.PE = pe;
			}
		}
	}
}
