using System;
using System.Collections;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An ordered list of paint elements, such as a skin's.
	/// </summary>
	public class PaintElementCollection : CollectionBase
	{
		#region Fields

		private IChartComponent component;

		#endregion Fields

		/// <summary>
		/// An empty list of the component.
		/// </summary>
		public PaintElementCollection(IChartComponent component)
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
		/// The paint element at the index.
		/// </summary>
		public PaintElement this[int index]
		{
			get { return (PaintElement)List[index]; }
			set { List[index] = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Adds the paint element at the end and returns its index.
		/// </summary>
		public int Add(PaintElement pe)
		{
			return List.Add(pe);
		}

		/// <summary>
		/// Puts the paint element at the index.
		/// </summary>
		public void Insert(int index, PaintElement pe)
		{
			List.Insert(index, pe);
		}

		/// <summary>
		/// Removes the paint element.
		/// </summary>
		public void Remove(PaintElement pe)
		{
			List.Remove(pe);
		}

		/// <summary>
		/// A new list of the same component holding copies of the paint elements.
		/// </summary>
		public PaintElementCollection Clone()
		{
			PaintElementCollection clone = new PaintElementCollection(component);
			foreach (PaintElement pe in List)
				clone.Add(pe.Clone());
			return clone;
		}

		#endregion Methods
	}
}
