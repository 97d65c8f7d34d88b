using System;
using System.Collections;
using System.ComponentModel;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An effect that can be turned off; it changes the shapes that stand for the chart's data.
	/// </summary>
	public abstract class Effect : IEffect
	{
		#region Fields

		/// <summary>
		/// The chart component the effect belongs to, or null.
		/// </summary>
		protected IChartComponent component;

		private bool enabled = true;

		#endregion Fields

		/// <summary>
		/// An enabled effect of the component.
		/// </summary>
		protected Effect(IChartComponent component)
		{
			this.component = component;
		}

		#region Properties

		/// <summary>
		/// Whether the effect is applied.
		/// </summary>
		[DefaultValue(true)]
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				Invalidate();
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Changes the scene.
		/// </summary>
		public abstract void Apply(SceneGraph scene);

		/// <summary>
		/// Redraws the component's chart after a property change.
		/// </summary>
		protected void Invalidate()
		{
			if (component != null)
				component.Invalidate(CacheLevel.LayerLevelCache);
		}

		/// <summary>
		/// The scene's shapes that stand for a data row or column, in drawing order.
		/// </summary>
		protected static ArrayList GetDataShapes(SceneGraph scene)
		{
			ArrayList shapes = new ArrayList();
			foreach (Primitive primitive in scene)
			{
				PrimitiveShape shape = primitive as PrimitiveShape;
				if (shape != null && (shape.Row >= 0 || shape.Column >= 0))
					shapes.Add(shape);
			}
			return shapes;
		}

		/// <summary>
		/// A copy of the effect, with settings of its own, for the same component.
		/// </summary>
		public Effect Clone()
		{
			return (Effect)MemberwiseClone();
		}

		/// <summary>
		/// The effect's kind, as the collection dialog lists it.
		/// </summary>
		public override string ToString()
		{
			return GetType().Name;
		}

		#endregion Methods
	}
}
