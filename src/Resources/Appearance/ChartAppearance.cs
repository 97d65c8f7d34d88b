using System;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The base of every appearance object: it knows its chart component and asks it to redraw
	/// when a property changes.
	/// </summary>
	[Serializable]
	public class ChartAppearance
	{
		#region Fields

		/// <summary>
		/// The chart component the appearance belongs to, or null.
		/// </summary>
		[NonSerialized]
		internal IChartComponent component;

		private bool noUpdate;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// An appearance with no component.
		/// </summary>
		public ChartAppearance()
		{
		}

		/// <summary>
		/// An appearance of the component.
		/// </summary>
		public ChartAppearance(IChartComponent component)
		{
			this.component = component;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Ties the appearance to the component.
		/// </summary>
		internal void SetComponent(IChartComponent component)
		{
			this.component = component;
		}

		/// <summary>
		/// While true, property changes ask for no redraw.
		/// </summary>
		internal void SetNoUpdate(bool noUpdate)
		{
			this.noUpdate = noUpdate;
		}

		/// <summary>
		/// Whether property changes ask for no redraw.
		/// </summary>
		internal bool NoUpdate
		{
			get { return noUpdate; }
		}

		/// <summary>
		/// Asks the component to redraw after a property change.
		/// </summary>
		protected internal void UpdateAll(bool updateData, bool invalidate)
		{
			if (noUpdate || component == null || !(updateData || invalidate))
				return;
			component.Invalidate(CacheLevel.LayerLevelCache);
		}

		/// <summary>
		/// Throws when the integer property value is outside min..max.
		/// </summary>
		protected void ValidatePropertyInt(string name, int value, int min, int max)
		{
			if (value < min || value > max)
				throw new ArgumentOutOfRangeException(name, value, null);
		}

		/// <summary>
		/// Throws when the property value is outside min..max.
		/// </summary>
		protected void ValidatePropertyDouble(string name, double value, double min, double max)
		{
			if (value < min || value > max)
				throw new ArgumentOutOfRangeException(name, value, null);
		}

		#endregion Methods
	}
}
