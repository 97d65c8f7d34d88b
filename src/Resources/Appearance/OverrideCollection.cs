using System;
using System.Collections;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An ordered list of overrides, applied in turn to the finished chart.
	/// </summary>
	public class OverrideCollection : CollectionBase
	{
		#region Fields

		private IChartComponent component;

		#endregion Fields

		/// <summary>
		/// An empty list of the component.
		/// </summary>
		public OverrideCollection(IChartComponent component)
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
		/// The override at the index.
		/// </summary>
		public Override this[int index]
		{
			get { return (Override)List[index]; }
			set { List[index] = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Adds the override at the end and returns its index.
		/// </summary>
		public int Add(Override ov)
		{
			return List.Add(ov);
		}

		/// <summary>
		/// Removes the override.
		/// </summary>
		public void Remove(Override ov)
		{
			List.Remove(ov);
		}

		#endregion Methods
	}
}
