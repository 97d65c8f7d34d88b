using System;
using System.Collections;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The labels of a chart type's appearance.
	/// </summary>
	[Serializable]
	public class ChartTextCollection : CollectionBase
	{
		/// <summary>
		/// The appearance the labels belong to.
		/// </summary>
		internal ChartAppearance cApp;

		/// <summary>
		/// The label at the index.
		/// </summary>
		public ChartTextAppearance this[int index]
		{
			get { return (ChartTextAppearance)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>
		/// Adds a label.
		/// </summary>
		public int Add(ChartTextAppearance value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Redraws the chart when a label is added or removed.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			if (cApp != null)
				cApp.UpdateAll(false, true);
		}

		/// <summary>
		/// Redraws the chart when a label is removed.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			if (cApp != null)
				cApp.UpdateAll(false, true);
		}
	}
}
