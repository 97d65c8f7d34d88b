using System;
using System.ComponentModel;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Effects
{
	/// <summary>
	/// Lays a texture over the fill colour of the data shapes.
	/// </summary>
	public class TextureEffect : Effect
	{
		#region Fields

		private TexturePresets texture = TexturePresets.LightGrain;
		private TextureApplicationStyle applicationStyle = TextureApplicationStyle.Normal;

		#endregion Fields

		/// <summary>
		/// A light grain, of the component.
		/// </summary>
		public TextureEffect(IChartComponent component) : base(component)
		{
		}

		#region Properties

		/// <summary>
		/// The texture's pattern.
		/// </summary>
		[DefaultValue(TexturePresets.LightGrain)]
		public TexturePresets Texture
		{
			get { return texture; }
			set
			{
				texture = value;
				Invalidate();
			}
		}

		/// <summary>
		/// How the pattern is laid on the fill colour.
		/// </summary>
		[DefaultValue(TextureApplicationStyle.Normal)]
		public TextureApplicationStyle ApplicationStyle
		{
			get { return applicationStyle; }
			set
			{
				applicationStyle = value;
				Invalidate();
			}
		}

		#endregion Properties

		/// <summary>
		/// Gives each data shape with a plain or gradient fill a textured paint element of its own.
		/// </summary>
		public override void Apply(SceneGraph scene)
		{
			foreach (PrimitiveShape shape in GetDataShapes(scene))
			{
				if (shape.PE.ElementType != PaintElementType.SolidFill && shape.PE.ElementType != PaintElementType.Gradient)
					continue;
				PaintElement pe = shape.PE.Clone();
				pe.ElementType = PaintElementType.Texture;
				pe.Texture = texture;
				pe.TextureApplication = applicationStyle;
				shape.PE = pe;
			}
		}
	}
}
