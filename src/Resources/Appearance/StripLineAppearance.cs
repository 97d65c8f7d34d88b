using System;
using System.ComponentModel;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Bands an axis paints behind every Interval-th group of its values.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class StripLineAppearance : AppearanceHelper
	{
		#region Fields

		private bool visible = false;
		private int interval = 2;
		private PaintElement pe;

		#endregion Fields

		/// <summary>
		/// The strip lines held by the parent's property.
		/// </summary>
		public StripLineAppearance(ChartAppearance parent, string propertyName) : base(parent, propertyName)
		{
			pe = new PaintElement(this, "PE");
			pe.SetNoUpdate(true);
			pe.ElementType = PaintElementType.SolidFill;
			pe.Fill = Color.AliceBlue;
			pe.Stroke = Color.Transparent;
			pe.SetNoUpdate(false);
		}

		#region Properties

		/// <summary>
		/// Whether the strips are drawn.
		/// </summary>
		public bool Visible
		{
			get { return visible; }
			set { visible = value; UpdateParentProperty(); }
		}

		/// <summary>
		/// Every how many groups a strip is drawn, counted from the first; at least 1.
		/// </summary>
		public int Interval
		{
			get { return interval; }
			set
			{
				ValidatePropertyInt("Interval", value, 1, int.MaxValue);
				interval = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// How the strips are painted.
		/// </summary>
		public PaintElement PE
		{
			get { return pe; }
			set
			{
				pe = value;
				if (pe != null)
					pe.SetParentAppearance(this);
				UpdateParentProperty();
			}
		}

		#endregion Properties
	}
}
