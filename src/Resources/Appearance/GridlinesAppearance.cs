using System;
using System.ComponentModel;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The grid lines an axis draws across the plot at its values.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GridlinesAppearance : AppearanceHelper
	{
		#region Fields

		private bool visible = true;
		private Color color;
		private int thickness = 1;
		private LineDrawStyle drawStyle = LineDrawStyle.Solid;

		#endregion Fields

		/// <summary>
		/// The grid lines held by the parent's property, in the colour.
		/// </summary>
		public GridlinesAppearance(ChartAppearance parent, string propertyName, Color color) : base(parent, propertyName)
		{
			this.color = color;
		}

		#region Properties

		/// <summary>
		/// Whether the grid lines are drawn.
		/// </summary>
		public bool Visible
		{
			get { return visible; }
			set { visible = value; UpdateParentProperty(); }
		}

		/// <summary>
		/// The colour of the grid lines.
		/// </summary>
		public Color Color
		{
			get { return color; }
			set { color = value; UpdateParentProperty(); }
		}

		/// <summary>
		/// The width of the grid lines, in pixels.
		/// </summary>
		public int Thickness
		{
			get { return thickness; }
			set { thickness = value; UpdateParentProperty(); }
		}

		/// <summary>
		/// The dash pattern of the grid lines.
		/// </summary>
		public LineDrawStyle DrawStyle
		{
			get { return drawStyle; }
			set { drawStyle = value; UpdateParentProperty(); }
		}

		#endregion Properties
	}
}
