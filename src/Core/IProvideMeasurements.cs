using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// Maps data values to points, distances, angles, bar slots, dates and colours.
	/// </summary>
	public interface IProvideMeasurements
	{
		/// <summary>
		/// Maps a value pair into the rectangle from leftTop to bottomRight, Y growing upward.
		/// </summary>
		Point DataToPointPlane(double DataHorzMin, double DataHorzMax, double DataVertMin, double DataVertMax, Point leftTop, Point bottomRight, double d_h, double d_v);

		/// <summary>
		/// Maps a value onto the vertical line from p1 upward.
		/// </summary>
		Point DataToPointVertical(double DataMin, double DataMax, Point p1, Point p2, double d_i);

		/// <summary>
		/// Maps a value onto the horizontal line from p1 rightward.
		/// </summary>
		Point DataToPointHorizontal(double DataMin, double DataMax, Point p1, Point p2, double d_i);

		/// <summary>
		/// Float form of DataToPointPlane.
		/// </summary>
		PointF DataToPointPlaneF(double DataHorzMin, double DataHorzMax, double DataVertMin, double DataVertMax, Point leftTop, Point bottomRight, double d_h, double d_v);

		/// <summary>
		/// Float form of DataToPointVertical.
		/// </summary>
		PointF DataToPointVerticalF(double DataMin, double DataMax, PointF p1, PointF p2, double d_i);

		/// <summary>
		/// Float form of DataToPointHorizontal.
		/// </summary>
		PointF DataToPointHorizontalF(double DataMin, double DataMax, PointF p1, PointF p2, double d_i);

		/// <summary>
		/// Distance of a value from DataMin, scaled to the length from p1 to p2.
		/// </summary>
		double DataToDouble(double DataMin, double DataMax, double p1, double p2, double d_i);

		/// <summary>
		/// Point at a radius and angle from the centre (cosine for X).
		/// </summary>
		Point angularToCartesian(Point center, double radius, double theta);

		/// <summary>
		/// Point at a radius and angle from the centre (sine for X).
		/// </summary>
		Point angularToCartesianReverse(Point center, double radius, double theta);

		/// <summary>
		/// Angle of a value within the angle span.
		/// </summary>
		double DataToAngle(double DataMin, double DataMax, double thetaMin, double thetaMax, double d_i);

		/// <summary>
		/// Offset of an item within grouped bars.
		/// </summary>
		int SetDataItem(int itemCount, int inSetCount, int interSeriesSpacing, int interBarSpacing, int totalWidth, int item_i);

		/// <summary>
		/// Offset of the group that holds an item.
		/// </summary>
		int SetDataSet(int itemCount, int inSetCount, int interSeriesSpacing, int interBarSpacing, int totalWidth, int item_i);

		/// <summary>
		/// Width of one item within grouped bars.
		/// </summary>
		double SetDataItemWidth(int itemCount, int inSetCount, int interSeriesSpacing, int interBarSpacing, int totalWidth);

		/// <summary>
		/// Position of a date between two dates, scaled to a width.
		/// </summary>
		float DateDataDate(DateTime startDate, DateTime endDate, float totalWidth, DateTime d_i);

		/// <summary>
		/// Colour of a value between two colours.
		/// </summary>
		Color Data2Color(Color startColor, Color endColor, double DataMax, double DataMin, double val);
	}
}
