/*
 * Checks how the numeric, logarithmic and time rulers turn data values into pixel positions and
 * back through a scaled and scrolled window. The tests also cover which items count as visible,
 * how a custom range overrides the window, and how percentage ticks are produced. A final theory
 * runs the same calls through both measurement classes and pins their results. Each test builds
 * its ruler fresh, so no state is shared between tests.
 */
using System;
using System.Drawing;
using System.Linq;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Chart.Tests
{
	public class RulerTests
	{
		[Fact]
		public void NumericRulerMapsThroughScrolledWindow()
		{
			// Scale is the share of the range the window shows and Scroll places the window in the
			// room left over: a Scale of 0.5 gives a window 50 wide, and 0.4 × (100 − 50) = 20
			// gives a window of 20 to 70.
			NumericRuler r = new NumericRuler { Minimum = 0.0, Maximum = 100.0, MapMinimum = 0, MapMaximum = 500 };
			r.Scale = 0.5;
			r.Scroll = 0.4;
			Assert.Equal(new object[] { 20.0, 70.0 }, new[] { r.WindowMinimum, r.WindowMaximum });
			// 45 lies 25 into the 50-wide window, which is halfway, so it maps to 500 × 0.5 = 250.
			Assert.Equal(250, r.Map(45.0), 9);
			Assert.Equal(45, (double)r.MapInverse(250), 9);
			// Both ends of the window count as visible, and one unit past either end does not.
			Assert.Equal(new[] { false, true, true, false }, new[] { r.ItemVisible(19.0), r.ItemVisible(20.0), r.ItemVisible(70.0), r.ItemVisible(71.0) });
			r.WindowMinimum = 10.0;
			r.WindowMaximum = 60.0;
			// Setting the window updates Scale and Scroll: a width of 50 out of 100 gives 0.5, and
			// 10 / (100 − 50) gives 0.2.
			Assert.Equal(new[] { 0.5, 0.2 }, new[] { r.Scale, r.Scroll });
			// Once the custom range 0 to 40 is set, 50 reads as hidden even though the window
			// maximum was set to 60.
			r.RangeMin = 0.0;
			r.RangeMax = 40.0;
			r.RangeType = AxisRangeType.Custom;
			r.WindowMaximum = 60.0;
			Assert.Equal(new[] { true, false }, new[] { r.ItemVisible(30.0), r.ItemVisible(50.0) });
		}

		[Fact]
		public void LogRulerMapsExponents()
		{
			// Exponents 0 to 3 spread over 300 px, so each decade takes 100 px and 100, at
			// exponent 2, maps to 200.
			NumericRuler r = new NumericRuler { Minimum = 1.0, Maximum = 1000.0, MapMinimum = 0, MapMaximum = 300, RulerType = NumericAxisType.Logarithmic };
			Assert.Equal(200, r.Map(100.0), 9);
			// The test pins a value of 0 at 100, the same position as 10.
			Assert.Equal(100, r.Map(0.0), 9);
			Assert.Equal(new[] { 1, 10, 100, 1000.0 }, new[] { 0, 100, 200, 300.0 }.Select(m => Math.Round((double)r.MapInverse(m), 9)));
			r.Scale = 0.5;
			// Half of the 3 decades gives a window 1.5 decades wide, and Scroll 1 pushes it to the
			// top: 1 × (3 − 1.5) = 1.5, so 100 maps to (2 − 1.5) / 1.5 × 300 = 100.
			r.Scroll = 1;
			Assert.Equal(1.5, r.ExponentWindowMin, 9);
			Assert.Equal(100, r.Map(100.0), 9);
			Assert.Equal(100, (double)r.MapInverse(100), 9);
			// a window over the whole range leaves no room to scroll; a specific range gives the exponents
			r.WindowMinimum = 1.0;
			r.WindowMaximum = 1000.0;
			Assert.Equal(200, r.Map(100.0), 9);
			// Exponents 1 to 2 now fill the whole 0 to 300 span.
			r.RangeMin = 10.0;
			r.RangeMax = 100.0;
			r.RangeType = AxisRangeType.Custom;
			Assert.Equal(new[] { 0, 300.0 }, new[] { Math.Round(r.Map(10.0), 9), Math.Round(r.Map(100.0), 9) });
		}

		/// <summary>
		/// Counts major ticks and throws past 100, so a tick loop that never ends fails the test
		/// instead of hanging it.
		/// </summary>
		class Ticks : NumericRuler
		{
			public int Count;
			public override void AtMajor(object val, double mappedValue) { if (++Count > 100) throw new InvalidOperationException("endless ticks"); }
			public override void AtMinor(object val, double mappedValue) { }
		}

		[Fact]
		public void PercentageTicksStepThroughTheRange()
		{
			// A step of 25 percent of 0 to 100 gives ticks at 0, 25, 50, 75 and 100, which is five
			// major ticks.
			Ticks r = new Ticks { Minimum = 0.0, Maximum = 100.0, TickStyle = AxisTickStyle.Percentage, TickPercentage = 25 };
			r.GenerateTicks();
			Assert.Equal(5, r.Count);
			// A zero percentage has no step to advance by, and GenerateTicks throws a plain
			// Exception carrying this message.
			r.TickPercentage = 0;
			Assert.Equal("Very small tick interval", Assert.Throws<Exception>(() => r.GenerateTicks()).Message);
		}

		[Fact]
		public void TimeRulerMapsDates()
		{
			DateTime d1 = new DateTime(2020, 1, 1);
			// Ten days over 1000 px gives 100 px per day, so day 5 lands at 500.
			TimeRuler r = new TimeRuler { Minimum = d1, Maximum = d1.AddDays(10), MapMinimum = 0, MapMaximum = 1000 };
			r.WindowMinimum = d1;
			r.WindowMaximum = d1.AddDays(10);
			Assert.Equal(TimeSpan.FromDays(10), r.TotalRange);
			Assert.Equal(500, r.Map(d1.AddDays(5)), 9);
			// Dates count from the minimum plus one tick, which the inverse does not take back.
			Assert.Equal(d1.AddDays(5).AddTicks(1), r.MapInverse(500));
			// Both window ends are inclusive; one tick before the start or a day after the end is
			// outside.
			Assert.Equal(new[] { false, true, true, false }, new[] { r.ItemVisible(d1.AddTicks(-1)), r.ItemVisible(d1), r.ItemVisible(d1.AddDays(10)), r.ItemVisible(d1.AddDays(11)) });
		}

		[Theory]
		[InlineData(typeof(LinearMeasurements))]
		[InlineData(typeof(LogMeasurements))]
		public void MeasurementsComputeAsWritten(Type type)
		{
			// Each call below must give the same value for both the linear and the log measurement
			// types.
			IProvideMeasurements m = (IProvideMeasurements)Activator.CreateInstance(type);
			DateTime d = new DateTime(2020, 1, 1);
			// The y axis counts from the bottom: 5 of 10 gives 50 and 25. In the float call, x =
			// 2.5 / 10 × 100 = 25 and y = 50 − 1 / 10 × 50 = 45.
			Assert.Equal(new Point(50, 25), m.DataToPointPlane(0, 10, 0, 10, new Point(0, 0), new Point(100, 50), 5, 5));
			Assert.Equal(new PointF(25, 45), m.DataToPointPlaneF(0, 10, 0, 10, new Point(0, 0), new Point(100, 50), 2.5, 1));
			Assert.Equal(100, m.DataToDouble(0, 10, 300, 100, -5));
			// Angle 0 with radius 10 puts the point to the right of (10,10); the reverse form puts
			// it below instead.
			Assert.Equal(new[] { new Point(20, 10), new Point(10, 20) }, new[] { m.angularToCartesian(new Point(10, 10), 10, 0), m.angularToCartesianReverse(new Point(10, 10), 10, 0) });
			Assert.Equal(2, m.DataToAngle(2, 12, 1, 3, 7));
			Assert.Equal(20, m.SetDataItemWidth(7, 3, 2, 1, 260));
			Assert.Equal(new[] { 160, 180 }, new[] { m.SetDataSet(7, 3, 2, 1, 260, 4), m.SetDataItem(7, 3, 2, 1, 260, 4) });
			Assert.Equal(50, m.DateDataDate(d, d.AddDays(10), 100, d.AddDays(5)), 3);
			// A zero-length date span gives 0 rather than dividing by zero.
			Assert.Equal(0, m.DateDataDate(d, d, 100, d));
			Color start = Color.FromArgb(128, 0, 0, 0), end = Color.FromArgb(255, 255, 0, 0);
			// The alpha always comes from the start colour. At 5 of 0 to 10, the red is 255 × 0.5
			// rounded down to 127. A value of 20, past 10, gives the end's full 255. With a black
			// end colour the result equals the start.
			Assert.Equal(new[] { Color.FromArgb(128, 127, 0, 0), Color.FromArgb(128, 255, 0, 0), start }, new[] { m.Data2Color(start, end, 10, 0, 5), m.Data2Color(start, end, 10, 0, 20), m.Data2Color(start, Color.Black, 10, 0, 5) });
		}
	}
}
