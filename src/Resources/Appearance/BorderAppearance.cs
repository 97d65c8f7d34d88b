using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The chart's frame: thickness, colour, dash pattern, corner radius and raised look.
	/// </summary>
	public class BorderAppearance : ChartAppearance
	{
		#region Fields

		private int thickness = 1;
		private Color color = Color.Black;
		private int cornerRadius;
		private LineDrawStyle drawStyle = LineDrawStyle.Solid;
		private bool raised;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// A thin black frame with square corners, of no component.
		/// </summary>
		public BorderAppearance()
		{
		}

		/// <summary>
		/// A thin black frame with square corners, of the component.
		/// </summary>
		public BorderAppearance(IChartComponent component) : base(component)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The width of the frame in pixels; 0 draws none.
		/// </summary>
		[DefaultValue(1)]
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
		/// The colour of the frame.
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
		/// The radius of the rounded corners in pixels.
		/// </summary>
		[DefaultValue(0)]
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
		/// The dash pattern of the frame.
		/// </summary>
		[DefaultValue(LineDrawStyle.Solid)]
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
		/// Whether the framed surface looks raised.
		/// </summary>
		[DefaultValue(false)]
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
		/// A copy of the border, of the same component.
		/// </summary>
		public BorderAppearance Clone()
		{
			BorderAppearance clone = new BorderAppearance(component);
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
