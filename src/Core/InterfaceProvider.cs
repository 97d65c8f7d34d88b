/*
 * Converts data values into pixel positions and colours for charting: points inside a rectangle,
 * angles and polar points, slots for bars grouped into sets, positions along a date span, and a
 * colour along a gradient. The two IProvideMeasurements implementations below contain the same
 * formulas line for line. Neither keeps any state, so each result depends only on its arguments.
 * The plane methods build edge endpoints from the rectangle corners, then take X from the
 * horizontal mapping and Y from the vertical one. The bar slot methods first ask SetDataItemWidth
 * for the unit width and lay everything out in multiples of it.
 */
using System;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// Straight proportional mapping: a value's fraction of its data range becomes the same
	/// fraction of the pixel span.
	/// </summary>
	public class LinearMeasurements : IProvideMeasurements
	{
		#region IProvideMeasurements Members

		public Point DataToPointPlane(double DataHorzMin, double DataHorzMax, double DataVertMin, double DataVertMax, Point leftTop, Point bottomRight, double d_h, double d_v)
		{
			Point retVal = new Point();
			
			// The horizontal edge runs from bottom-left to bottom-right, and the vertical edge
			// runs from bottom-left up to top-left, so the data minimum lands at the bottom-left
			// corner. Example: leftTop (0,0), bottomRight (100,200), both ranges 0..10 and d_h =
			// d_v = 5 give X = 0 + 100*5/10 = 50 and Y = 200 - 200*5/10 = 100.
			Point hp1 = new Point(leftTop.X, bottomRight.Y);
			Point hp2 = bottomRight;
			Point vp1 = hp1;
			Point vp2 = leftTop;

			retVal.X = DataToPointHorizontal(DataHorzMin, DataHorzMax, hp1, hp2, d_h).X;
			retVal.Y = DataToPointVertical(DataVertMin, DataVertMax, vp1, vp2, d_v).Y;
			return retVal;
		}
        public Point DataToPointVertical(double DataMin, double DataMax, Point p1, Point p2, double d_i)
        {
			Point retVal = new Point();

			retVal.X = p1.X;
			// Subtracting from p1.Y moves larger values up the screen. Because the span is taken
			// as an absolute value, the result always moves upward from p1 wherever p2 lies. The
			// int cast truncates the offset toward zero.
			retVal.Y = p1.Y - (int)(Math.Abs(p2.Y-p1.Y) * (d_i-DataMin) / 
												Math.Abs(DataMax-DataMin));

			return retVal;
        }

        public Point DataToPointHorizontal(double DataMin, double DataMax, 
                                                Point p1, Point p2, 
                                                double d_i)
        {
			Point retVal = new Point( );

			// Values below DataMin fall left of p1.X and values above DataMax run past p2, since
			// nothing is clamped.
			retVal.X = p1.X + (int)(Math.Abs(p2.X - p1.X)*( d_i - DataMin) /
				Math.Abs( DataMax - DataMin ));
			retVal.Y = p1.Y;
			return retVal;
		}

		/// <summary>
		/// Uses the same corner layout as DataToPointPlane, but returns float results, so
		/// fractional pixel offsets are kept instead of being truncated by an int cast.
		/// </summary>
		public PointF DataToPointPlaneF(double DataHorzMin, double DataHorzMax, double DataVertMin, double DataVertMax, Point leftTop, Point bottomRight, double d_h, double d_v)
		{
			PointF retVal = new PointF();
			
			PointF hp1 = new PointF(leftTop.X, bottomRight.Y);
			// Point converts implicitly to PointF, so the corners carry over unchanged.
			PointF hp2 = bottomRight;
			PointF vp1 = hp1;
			PointF vp2 = leftTop;

			retVal.X = DataToPointHorizontalF(DataHorzMin, DataHorzMax, hp1, hp2, d_h).X;
			retVal.Y = DataToPointVerticalF(DataVertMin, DataVertMax, vp1, vp2, d_v).Y;
			return retVal;
		}
		
		public PointF DataToPointVerticalF(double DataMin, double DataMax, PointF p1, PointF p2, double d_i)
		{
			PointF retVal = new PointF();

			retVal.X = p1.X;
			retVal.Y = p1.Y - (float)(Math.Abs(p2.Y-p1.Y) * (d_i-DataMin) / 
												Math.Abs(DataMax-DataMin));

			return retVal;
		}

		public PointF DataToPointHorizontalF(double DataMin, double DataMax, 
											PointF p1, PointF p2, 
											double d_i)
		{
			PointF retVal = new PointF( );

			retVal.X = p1.X + (float)(Math.Abs(p2.X - p1.X)*( d_i - DataMin) /
				Math.Abs( DataMax - DataMin ));
			retVal.Y = p1.Y;
			return retVal;
		}

		/// <summary>
		/// Returns a distance from p1 along the p1..p2 span rather than a coordinate. Because the
		/// data offset is taken as an absolute value, a value below DataMin gives the same distance
		/// as its mirror above it. Example: span 0..200 and range 0..10 give 100 for d_i = 5 and
		/// also for d_i = -5.
		/// </summary>
		public double DataToDouble(double DataMin, double DataMax, double p1, double p2, double d_i)
		{
			double retVal = 0;

			retVal = (Math.Abs( p2 - p1 ) * Math.Abs( d_i - DataMin )  / Math.Abs(DataMax - DataMin));
			return retVal;
		}

		public Point angularToCartesian(Point center, double radius, double theta)
		{
			Point retVal = new Point();

			retVal.X = center.X + (int)(radius * Math.Cos(theta));
			retVal.Y = center.Y + (int)(radius * Math.Sin(theta)); 
			return retVal;
		}

		/// <summary>
		/// Sine and cosine are swapped relative to angularToCartesian, so angle 0 points along +Y
		/// instead of +X. For example, radius 10 and theta 0 give (center.X, center.Y + 10).
		/// </summary>
		public Point angularToCartesianReverse(Point center, double radius, double theta)
		{
			Point retVal = new Point();

			retVal.X = center.X + (int)(radius * Math.Sin(theta));
			retVal.Y = center.Y + (int)(radius * Math.Cos(theta)); 
			return retVal;
		}

		public double DataToAngle(double DataMin, double DataMax, double thetaMin, double thetaMax, double d_i)
		{
			// Example: data range 0..10, angles 0..2π and value 5 give π.
			return thetaMin + (thetaMax - thetaMin) * (d_i - DataMin) / (DataMax - DataMin);
		}

		/// <summary>
		/// Gives the start offset of bar item_i when items are grouped into sets of inSetCount,
		/// with both spacings counted in item widths. Example: itemCount 6, inSetCount 2,
		/// interSeriesSpacing 1, interBarSpacing 1 and totalWidth 110 give a width of 10. Item 3 is
		/// in set 1, so the set part is (1 + 1 + 3) * 10 = 50, and the in-set gap adds 10, giving
		/// 60. Item 5 starts at 100 and ends at 110, the full width.
		/// </summary>
		public int SetDataItem(int itemCount, int inSetCount, int interSeriesSpacing, int interBarSpacing, int totalWidth, int item_i)
		{
			// which series am I in ?
			double itemWidth = this.SetDataItemWidth( itemCount, inSetCount, 
				interSeriesSpacing, interBarSpacing, totalWidth );
			// The width call above applies its own guard, so this one only keeps the division and
			// modulo below from using a zero set size.
			if ( inSetCount == 0 )
			{
				inSetCount = 1;
			}
			// which data set am I in ?
			int setid = (int)Math.Floor( (double)(item_i / inSetCount) );
			
			// Each earlier set contributes one series gap plus inSetCount - 1 bar gaps, and item_i
			// adds one width for every earlier item.
			double course = 
				(interSeriesSpacing * setid + 
				interBarSpacing * (inSetCount - 1) * setid
				+ item_i) * itemWidth;


			int innerset = item_i % inSetCount;

			// Adds the bar gaps between earlier items of the same set; innerset is the item's
			// position within its set.
			double innerOffset = itemWidth * interBarSpacing * innerset;
			return (int)(course + innerOffset);
		}

		/// <summary>
		/// Computes the same set-level offset as SetDataItem but without the in-set bar gaps, so
		/// the two agree for the first item of each set. With the figures above, item 2 gives 40
		/// from both, while item 3 gives 50 here and 60 there.
		/// </summary>
		public int SetDataSet(int itemCount, int inSetCount, int interSeriesSpacing, int interBarSpacing, int totalWidth, int item_i)
		{
			double itemWidth = this.SetDataItemWidth( itemCount, inSetCount, 
				interSeriesSpacing, interBarSpacing, totalWidth );
			if ( inSetCount == 0 )
			{
				inSetCount = 1;
			}
			// which data set am I in ?
			int setid = (int)Math.Floor( (double)(item_i / inSetCount) );
			
			double course = 
				(interSeriesSpacing * setid + 
				interBarSpacing * (inSetCount - 1) * setid
				+ item_i) * itemWidth;

			return (int)(course);
		}

		/// <summary>
		/// Counts the whole layout in item widths and divides totalWidth by that count. Example: 6
		/// items in sets of 2 make 3 sets; with series spacing 1 and bar spacing 1 the count is 1*2
		/// + 1*1*3 + 6 = 11, so 110 pixels give a width of 10.
		/// </summary>
		public double SetDataItemWidth(int itemCount, int inSetCount, int interSeriesSpacing, int interBarSpacing, int totalWidth)
		{		
			if ( inSetCount == 0 )
			{
				inSetCount = 1;
			}
			// The integer division happens before the conversion to double, so 7 items in sets of
			// 2 count as 3 sets.
			double dataSets = itemCount/inSetCount;
			double course = interSeriesSpacing * (dataSets - 1) +
				interBarSpacing * (inSetCount - 1) * dataSets
				+ itemCount; 

			// A zero count would make the division infinite or NaN, so it is forced to 1 and
			// totalWidth is returned instead. This happens, for example, when itemCount is 0 and
			// both spacings are 0.
			if ( course == 0 )
			{
				course = 1;
			}

			double itemWidth = totalWidth / course;
			return itemWidth;
		}

		/// <summary>
		/// Places d_i along totalWidth by its share of the tick span from startDate to endDate, so
		/// dates outside the span fall below 0 or above totalWidth. Example: a two-day span, a date
		/// one day in and a width of 100 give 50.
		/// </summary>
		public float DateDataDate(DateTime startDate, DateTime endDate, float totalWidth, DateTime d_i)
		{
			long minTick = startDate.Ticks;
			long maxTick = endDate.Ticks;
			long i_tick = d_i.Ticks;
			long tickRange = maxTick - minTick;
			
			// Equal start and end dates would divide by zero, so every date maps to 0.
			if (tickRange == 0)
			{
				return (0);
			}
			else
			{
				// The long tick difference is multiplied by a float, so the rest of the arithmetic
				// is done in float.
				return (((i_tick - minTick) * totalWidth) / tickRange);
			}
		}
		/// <summary>
		/// DataMax comes before DataMin in the parameter list. Only RGB is blended; the alpha of
		/// startColor is kept.
		/// </summary>
		public Color Data2Color(Color startColor, Color endColor, double DataMax, double DataMin, double val)
		{
			if ( startColor.Equals(endColor) ||
				DataMax==DataMin )
			{
				return startColor;
			}
			// c is the RGB distance between the two colours, and the ratio is stepped in whole
			// units of it. If the colours differ only in alpha, c is 0 and startColor is returned.
			int c = (int)Math.Floor(
				Math.Sqrt( ( ( endColor.R - startColor.R )  * ( endColor.R - startColor.R ) ) +
				( ( endColor.G - startColor.G )  * ( endColor.G - startColor.G ) ) +
				( ( endColor.B - startColor.B )  * ( endColor.B - startColor.B ) ) ) );
			if ( c == 0 )
			{
				return startColor;
			}
			// r is the value's share of the range, and d rounds it down to a whole number of the c
			// units. Example: black to (255,0,0) gives c = 255; range 0..10 and val 5 give r =
			// 0.5, d = 127 and R = 127*255/255 = 127.
			double r = (val - DataMin)/(DataMax-DataMin);
			int d = (int)(c*r);
			int R = startColor.R + d*(endColor.R-startColor.R)/c;
			int G = startColor.G + d*(endColor.G-startColor.G)/c;
			int B = startColor.B + d*(endColor.B-startColor.B)/c;
			// Values outside DataMin..DataMax push r below 0 or above 1, so each channel is
			// clamped to 0..255 before the colour is built.
			R = (R > 255 ? 255 : R);
			G = (G > 255 ? 255 : G);
			B = (B > 255 ? 255 : B);
			R = (R < 0	 ? 0	: R);
			G = (G < 0	 ? 0	: G);
			B = (B < 0	 ? 0	: B);
				
			return Color.FromArgb((int)startColor.A, R,G,B);
		}
		#endregion
	}

	/// <summary>
	/// No logarithm is taken anywhere in this class, so every result matches LinearMeasurements for
	/// the same arguments.
	/// </summary>
	public class LogMeasurements : IProvideMeasurements
	{
		#region IProvideMeasurements Members

		public Point DataToPointPlane(double DataHorzMin, double DataHorzMax, double DataVertMin, double DataVertMax, Point leftTop, Point bottomRight, double d_h, double d_v)
		{
			Point retVal = new Point();
			
			Point hp1 = new Point(leftTop.X, bottomRight.Y);
			Point hp2 = bottomRight;
			Point vp1 = hp1;
			Point vp2 = leftTop;

			retVal.X = DataToPointHorizontal(DataHorzMin, DataHorzMax, hp1, hp2, d_h).X;
			retVal.Y = DataToPointVertical(DataVertMin, DataVertMax, vp1, vp2, d_v).Y;
			return retVal;
		}
        /// <summary>
        /// Same upward mapping from p1 as in LinearMeasurements, with the same truncating int cast.
        /// </summary>
        public Point DataToPointVertical(double DataMin, double DataMax, Point p1, Point p2, double d_i)
        {
			Point retVal = new Point();

			retVal.X = p1.X;
			retVal.Y = p1.Y - (int)(Math.Abs(p2.Y-p1.Y) * (d_i-DataMin) / 
												Math.Abs(DataMax-DataMin));

			return retVal;
        }

        public Point DataToPointHorizontal(double DataMin, double DataMax, 
                                                Point p1, Point p2, 
                                                double d_i)
        {
			Point retVal = new Point( );

			retVal.X = p1.X + (int)(Math.Abs(p2.X - p1.X)*( d_i - DataMin) /
				Math.Abs( DataMax - DataMin ));
			retVal.Y = p1.Y;
			return retVal;
		}

		public PointF DataToPointPlaneF(double DataHorzMin, double DataHorzMax, double DataVertMin, double DataVertMax, Point leftTop, Point bottomRight, double d_h, double d_v)
		{
			PointF retVal = new PointF();
			
			PointF hp1 = new PointF(leftTop.X, bottomRight.Y);
			PointF hp2 = bottomRight;
			PointF vp1 = hp1;
			PointF vp2 = leftTop;

			retVal.X = DataToPointHorizontalF(DataHorzMin, DataHorzMax, hp1, hp2, d_h).X;
			retVal.Y = DataToPointVerticalF(DataVertMin, DataVertMax, vp1, vp2, d_v).Y;
			return retVal;
		}
		
		public PointF DataToPointVerticalF(double DataMin, double DataMax, PointF p1, PointF p2, double d_i)
		{
			PointF retVal = new PointF();

			retVal.X = p1.X;
			retVal.Y = p1.Y - (float)(Math.Abs(p2.Y-p1.Y) * (d_i-DataMin) / 
												Math.Abs(DataMax-DataMin));

			return retVal;
		}

		public PointF DataToPointHorizontalF(double DataMin, double DataMax, 
											PointF p1, PointF p2, 
											double d_i)
		{
			PointF retVal = new PointF( );

			retVal.X = p1.X + (float)(Math.Abs(p2.X - p1.X)*( d_i - DataMin) /
				Math.Abs( DataMax - DataMin ));
			retVal.Y = p1.Y;
			return retVal;
		}

		public double DataToDouble(double DataMin, double DataMax, double p1, double p2, double d_i)
		{
			double retVal = 0;

			retVal = (Math.Abs( p2 - p1 ) * Math.Abs( d_i - DataMin )  / Math.Abs(DataMax - DataMin));
			return retVal;
		}

		public Point angularToCartesian(Point center, double radius, double theta)
		{
			Point retVal = new Point();

			retVal.X = center.X + (int)(radius * Math.Cos(theta));
			retVal.Y = center.Y + (int)(radius * Math.Sin(theta)); 
			return retVal;
		}

		public Point angularToCartesianReverse(Point center, double radius, double theta)
		{
			Point retVal = new Point();

			retVal.X = center.X + (int)(radius * Math.Sin(theta));
			retVal.Y = center.Y + (int)(radius * Math.Cos(theta)); 
			return retVal;
		}

		/// <summary>
		/// The range here is signed, so DataMin 10 and DataMax 0 still put the value 5 at the
		/// midpoint angle. By contrast, the Abs in the point mappings would place that value below
		/// p1.
		/// </summary>
		public double DataToAngle(double DataMin, double DataMax, double thetaMin, double thetaMax, double d_i)
		{
			return thetaMin + (thetaMax - thetaMin) * (d_i - DataMin) / (DataMax - DataMin);
		}

		/// <summary>
		/// Same set layout as LinearMeasurements.SetDataItem, so the worked example there applies
		/// unchanged.
		/// </summary>
		public int SetDataItem(int itemCount, int inSetCount, int interSeriesSpacing, int interBarSpacing, int totalWidth, int item_i)
		{
			// which series am I in ?
			double itemWidth = this.SetDataItemWidth( itemCount, inSetCount, 
				interSeriesSpacing, interBarSpacing, totalWidth );
			if ( inSetCount == 0 )
			{
				inSetCount = 1;
			}
			// which data set am I in ?
			int setid = (int)Math.Floor( (double)(item_i / inSetCount) );
			
			double course = 
				(interSeriesSpacing * setid + 
				interBarSpacing * (inSetCount - 1) * setid
				+ item_i) * itemWidth;


			int innerset = item_i % inSetCount;

			double innerOffset = itemWidth * interBarSpacing * innerset;
			return (int)(course + innerOffset);
		}

		public int SetDataSet(int itemCount, int inSetCount, int interSeriesSpacing, int interBarSpacing, int totalWidth, int item_i)
		{
			double itemWidth = this.SetDataItemWidth( itemCount, inSetCount, 
				interSeriesSpacing, interBarSpacing, totalWidth );
			if ( inSetCount == 0 )
			{
				inSetCount = 1;
			}
			// which data set am I in ?
			int setid = (int)Math.Floor( (double)(item_i / inSetCount) );
			
			double course = 
				(interSeriesSpacing * setid + 
				interBarSpacing * (inSetCount - 1) * setid
				+ item_i) * itemWidth;

			return (int)(course);
		}

		public double SetDataItemWidth(int itemCount, int inSetCount, int interSeriesSpacing, int interBarSpacing, int totalWidth)
		{		
			if ( inSetCount == 0 )
			{
				inSetCount = 1;
			}
			double dataSets = itemCount/inSetCount;
			double course = interSeriesSpacing * (dataSets - 1) +
				interBarSpacing * (inSetCount - 1) * dataSets
				+ itemCount; 

			if ( course == 0 )
			{
				course = 1;
			}

			double itemWidth = totalWidth / course;
			return itemWidth;
		}

		/// <summary>
		/// Equal start and end dates return 0 here as well.
		/// </summary>
		public float DateDataDate(DateTime startDate, DateTime endDate, float totalWidth, DateTime d_i)
		{
			long minTick = startDate.Ticks;
			long maxTick = endDate.Ticks;
			long i_tick = d_i.Ticks;
			long tickRange = maxTick - minTick; 
			if (tickRange == 0)
			{
				return (0);
			}
			else
			{
				return (((i_tick - minTick) * totalWidth) / tickRange);
			}
		}
		/// <summary>
		/// Same stepped blend as LinearMeasurements.Data2Color, including the clamp and the kept
		/// alpha.
		/// </summary>
		public Color Data2Color(Color startColor, Color endColor, double DataMax, double DataMin, double val)
		{ 
			if ( startColor.Equals(endColor) ||
				DataMax==DataMin )
			{
				return startColor;
			}
			int c = (int)Math.Floor(
				Math.Sqrt( ( ( endColor.R - startColor.R )  * ( endColor.R - startColor.R ) ) +
				( ( endColor.G - startColor.G )  * ( endColor.G - startColor.G ) ) +
				( ( endColor.B - startColor.B )  * ( endColor.B - startColor.B ) ) ) );
			if ( c == 0 )
			{
				return startColor;
			}
			double r = (val - DataMin)/(DataMax-DataMin);
			int d = (int)(c*r);
			int R = startColor.R + d*(endColor.R-startColor.R)/c;
			int G = startColor.G + d*(endColor.G-startColor.G)/c;
			int B = startColor.B + d*(endColor.B-startColor.B)/c;
			R = (R > 255 ? 255 : R);
			G = (G > 255 ? 255 : G);
			B = (B > 255 ? 255 : B);
			R = (R < 0	 ? 0	: R);
			G = (G < 0	 ? 0	: G);
			B = (B < 0	 ? 0	: B);

			return Color.FromArgb((int)startColor.A, R,G,B);
		}
		#endregion
	}

}
