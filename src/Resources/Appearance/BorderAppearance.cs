using System;
using System.Drawing;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The frame around the chart or around an annotation's box: its thickness, colour, corner
	/// radius, dash style and whether it looks raised.
	/// </summary>
	[Serializable]
	public class BorderAppearance : ChartAppearance
	{
		#region Fields

		private int thickness = 1;
		private Color color = Color.Black;
		private int cornerRadius = 0;
		private LineDrawStyle drawStyle = LineDrawStyle.Solid;
		private bool raised = false;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// A border with no component: a one-pixel black solid frame with square corners.
		/// </summary>
		public BorderAppearance()
		{
		}

		/// <summary>
		/// The border appearance of the component.
		/// </summary>
		public BorderAppearance(IChartComponent component) : base(component)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The width of the frame in pixels.
		/// </summary>
		public int Thickness
		{
			get { return thickness; }
			set
			{
				thickness = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The colour of the frame; its alpha is the frame's opacity.
		/// </summary>
		public Color Color
		{
			get { return color; }
			set
			{
				color = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The radius of the rounded corners in pixels; 0 gives square corners.
		/// </summary>
		public int CornerRadius
		{
			get { return cornerRadius; }
			set
			{
				cornerRadius = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The dash style of the frame.
		/// </summary>
		public LineDrawStyle DrawStyle
		{
			get { return drawStyle; }
			set
			{
				drawStyle = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Whether the surface inside the frame is shaded to look raised.
		/// </summary>
		public bool Raised
		{
			get { return raised; }
			set
			{
				raised = value;
				UpdateAll(false, true);
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// A copy with the same values and no component.
		/// </summary>
		public BorderAppearance Clone()
		{
			BorderAppearance clone = new BorderAppearance();
			clone.thickness = thickness;
			clone.color = color;
			clone.cornerRadius = cornerRadius;
			clone.drawStyle = drawStyle;
			clone.raised = raised;
			return clone;
		}

		#endregion Methods
	}
}
