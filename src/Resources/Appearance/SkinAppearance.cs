using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The paint elements that the CustomSkin colour model gives the chart's elements, by row or by column.
	/// </summary>
	public class SkinAppearance : ChartAppearance
	{
		#region Fields

		private PaintElementCollection paintElements;
		private bool applyRowWise = true;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// An empty skin applied by row, of the component.
		/// </summary>
		public SkinAppearance(IChartComponent component) : base(component)
		{
			paintElements = new PaintElementCollection(component);
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The paint elements given in turn to the chart's elements.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(Infragistics.UltraChart.Resources.Editor.PaintElementCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public PaintElementCollection PEs
		{
			get { return paintElements; }
		}

		/// <summary>
		/// Whether the paint elements go by row (each series its own) rather than by column (each item its own).
		/// </summary>
		[DefaultValue(true)]
		public bool ApplyRowWise
		{
			get { return applyRowWise; }
			set
			{
				applyRowWise = value;
				UpdateAll(false, true);
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// The paint elements given in turn to the chart's elements.
		/// </summary>
		public PaintElementCollection GetElements()
		{
			return paintElements;
		}

		#endregion Methods
	}
}
