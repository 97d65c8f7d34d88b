using System;
using System.Collections;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The annotations of a chart, drawn in list order over the chart.
	/// </summary>
	[Serializable]
	public class AnnotationCollection : CollectionBase
	{
		#region Fields

		[NonSerialized]
		private IChartComponent component;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// An empty collection of the component's annotations.
		/// </summary>
		public AnnotationCollection(IChartComponent component)
		{
			this.component = component;
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// The chart component the annotations belong to.
		/// </summary>
		public IChartComponent Component
		{
			get { return component; }
		}

		/// <summary>
		/// The annotation at the index.
		/// </summary>
		public IAnnotation this[int index]
		{
			get { return (IAnnotation)List[index]; }
			set { List[index] = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Appends the annotation; returns its index.
		/// </summary>
		public int Add(IAnnotation annotation)
		{
			return List.Add(annotation);
		}

		/// <summary>
		/// Puts the annotation at the index.
		/// </summary>
		public void Insert(int index, IAnnotation annotation)
		{
			List.Insert(index, annotation);
		}

		/// <summary>
		/// Takes the annotation out.
		/// </summary>
		public void Remove(IAnnotation annotation)
		{
			List.Remove(annotation);
		}

		/// <summary>
		/// A new collection of the same component holding copies of the annotations (an
		/// annotation that is not an Annotation is shared).
		/// </summary>
		public AnnotationCollection Clone()
		{
			AnnotationCollection clone = new AnnotationCollection(component);
			foreach (IAnnotation annotation in List)
			{
				Annotation a = annotation as Annotation;
				clone.Add(a != null ? a.Clone() : annotation);
			}
			return clone;
		}

		#endregion Methods
	}
}
