using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Effects
{
	/// <summary>
	/// Casts a shadow of each data shape down and to the right, under all of them.
	/// </summary>
	public class ShadowEffect : Effect
	{
		#region Fields

		private Color color = Color.Black;
		private byte opacity = 80;
		private int offset = 4;

		#endregion Fields

		/// <summary>
		/// A faint black shadow 4 pixels away, of the component.
		/// </summary>
		public ShadowEffect(IChartComponent component) : base(component)
		{
		}

		#region Properties

		/// <summary>
		/// The colour of the shadow.
		/// </summary>
		public Color Color
		{
			get { return color; }
			set
			{
				color = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The opacity of the shadow, 0 (none) to 255.
		/// </summary>
		[DefaultValue((byte)80)]
		public byte Opacity
		{
			get { return opacity; }
			set
			{
				opacity = value;
				Invalidate();
			}
		}

		/// <summary>
		/// How far the shadow falls to the right and down, in pixels.
		/// </summary>
		[DefaultValue(4)]
		public int Offset
		{
			get { return offset; }
			set
			{
				offset = value;
				Invalidate();
			}
		}

		#endregion Properties

		/// <summary>
		/// Puts the shadows of the data shapes just before the first of them, so every shadow
		/// lies under every shape and over what was drawn before.
		/// </summary>
		public override void Apply(SceneGraph scene)
		{
			int index = -1;
			foreach (PrimitiveShape shape in GetDataShapes(scene))
			{
				GraphicsPath path = shape.GetOutline();
				if (path == null)
					continue;
				if (index < 0)
					index = scene.IndexOf(shape);
				using (Matrix move = new Matrix())
				{
					move.Translate(offset, offset);
					path.Transform(move);
				}
				PathShape shadow = new PathShape(path);
				shadow.PE.Fill = color;
				shadow.PE.FillOpacity = opacity;
				shadow.PE.StrokeWidth = 0;
				shadow.Path = shape.Path;
				scene.Insert(index++, shadow);
			}
		}
	}
}
