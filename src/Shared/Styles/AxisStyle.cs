using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// Holds bit flags that are combined with | into one int describing how an axis is drawn. A
	/// single aspect is tested with (flags &amp; AxisStyle.X) != 0.
	/// </summary>
	public class AxisStyle
	{
		//Public constants to building Axis tick drawing flags.

		/// <summary>
		/// Flag to indicate that the "Math Style" aspect of the axis will be logarithmic.
		/// </summary>
		public static int MathStyleLog = 0x00000001;
		
		/// <summary>
		/// Flag to indicate that the "Math Style" aspect of the axis will be linear.
		/// </summary>
		public static int MathStyleLinear = 0x00000002;

		/// <summary>
		/// Flag to indicate that the "Tick Style" aspect of the axis will be percentages.
		/// </summary>
		public static int TickStylePercentage = 0x00000004;

		/// <summary>
		/// Flag to indicate that the "Tick Style" aspect of the axis will be computed against the data interval.
		/// </summary>
		public static int TickStyleDataInterval = 0x000000008;

		/// <summary>
		/// Flag to indicate that the "Tick Style" aspect of the axis will be computed according to the values of data.
		/// </summary>
		public static int TickStyleDataValue = 0x00000010;
		
		/// <summary>
		/// Flag to indicate that the "Major Tick" aspect of the axis is visible.
		/// </summary>
		public static int MajorTickVisible = 0x00000020;
		
		/// <summary>
		/// Flag to indicate that the "Minor Tick" aspect of the axis is visible. 
		/// </summary>
		public static int MinorTickVisible = 0x00000040;

		/// <summary>
		/// Flag to indicate that the "Major GridLine" aspect of the axis is visible.
		/// </summary>
		public static int MajorGridLineVisible = 0x00000100;

		/// <summary>
		/// Flag to indicate that the "Minor Gridline" aspect of the axis is visible.
		/// </summary>
		public static int MinorGridLineVisible = 0x00000200;
		
		/// <summary>
		/// Flag to indicate the location of the axis ticks - Left
		/// </summary>
		public static int DockingStyleLeft = 0x00000400;

		/// <summary>
		/// Flag to indicate the location of the axis ticks - Right.
		/// </summary>
		public static int DockingStyleRight = 0x00000800;

		/// <summary>
		/// Flag to indicate the location of the axis ticks - Top.
		/// </summary>
		public static int DockingStyleTop = 0x00001000;

		/// <summary>
		/// Flag to indicate the location of the axis ticks - Bottom.
		/// </summary>
		public static int DockingStyleBottom = 0x00002000;

		/// <summary>
		/// Flag to indicate the orientation of the axis ticks - Horizontal.
		/// </summary>
		public static int OrientationHorizontal = 0x00008000;

		/// <summary>
		/// Flag to indicate the orientation of the axis ticks - Vertical.
		/// </summary>
		public static int OrientationVertical = 0x00010000;

		/// <summary>
		/// Flag to indicate the orientation of the axis ticks - Angular.
		/// </summary>
		public static int OrientationAngular = 0x00020000;

		/// <summary>
		/// Show major labels on the axis.
		/// </summary>
		public static int MajorLabelVisible = 0x00040000;

		/// <summary>
		/// Show minor labels on the axis.
		/// </summary>
		public static int MinorLabelVisible = 0x00080000;

		/// <summary>
		/// Show axis line.
		/// </summary>
		public static int AxisLineVisible = 0x00100000;

		/// <summary>
		/// Show strip lines and zero width grid lines.
		/// </summary>
		public static int StripLineVisible = 0x00200000;

		/// <summary>
		/// The class is never instantiated for its values; all flags are static.
		/// </summary>
		public AxisStyle()
		{
		}
	}
}
