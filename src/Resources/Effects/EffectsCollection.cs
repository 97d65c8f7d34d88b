using System;
using System.Collections;

using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Effects
{
	/// <summary>
	/// An ordered list of effects, applied in turn to the finished chart.
	/// </summary>
	public class EffectsCollection : CollectionBase
	{
		#region Fields

		private IChartComponent component;

		#endregion Fields

		/// <summary>
		/// An empty list of the component.
		/// </summary>
		public EffectsCollection(IChartComponent component)
		{
			this.component = component;
		}

		#region Properties

		/// <summary>
		/// The chart component the list belongs to.
		/// </summary>
		public IChartComponent Component
		{
			get { return component; }
		}

		/// <summary>
		/// The effect at the index.
		/// </summary>
		public IEffect this[int index]
		{
			get { return (IEffect)List[index]; }
			set { List[index] = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Adds the effect at the end and returns its index.
		/// </summary>
		public int Add(IEffect effect)
		{
			return List.Add(effect);
		}

		/// <summary>
		/// Puts the effect at the index.
		/// </summary>
		public void Insert(int index, IEffect effect)
		{
			List.Insert(index, effect);
		}

		/// <summary>
		/// Removes the effect.
		/// </summary>
		public void Remove(IEffect effect)
		{
			List.Remove(effect);
		}

		/// <summary>
		/// A new list of the same component holding copies of the effects (an effect that is not
		/// an Effect is shared).
		/// </summary>
		public EffectsCollection Clone()
		{
			EffectsCollection clone = new EffectsCollection(component);
			foreach (IEffect effect in List)
			{
				Effect e = effect as Effect;
				clone.Add(e != null ? e.Clone() : effect);
			}
			return clone;
		}

		#endregion Methods
	}
}
