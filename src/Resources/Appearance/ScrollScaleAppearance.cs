using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The visible window of an axis given as scroll position and scale.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ScrollScaleAppearance : AppearanceHelper
	{
		private double scroll = 0.0;
		private double scale = 1.0;

		/// <summary>
		/// The scroll and scale held by the parent's property.
		/// </summary>
		public ScrollScaleAppearance(ChartAppearance parent, string propertyName) : base(parent, propertyName)
		{
		}

		/// <summary>
		/// Position of the window in the free space, from 0 at the start to 1 at the end.
		/// </summary>
		public double Scroll
		{
			get { return scroll; }
			set
			{
				ValidatePropertyDouble("Scroll", value, 0, 1);
				scroll = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Fraction of the range that the window covers, above 0 up to 1.
		/// </summary>
		public double Scale
		{
			get { return scale; }
			set
			{
				ValidatePropertyDouble("Scale", value, double.Epsilon, 1);
				scale = value;
				UpdateParentProperty();
			}
		}
	}
}
