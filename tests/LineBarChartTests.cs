using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

using Example;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Chart.Tests
{
	public class LineBarChartTests
	{
		static ChartControl Chart(ChartType type, object data) { return ColumnChartTests.Chart(type, data); }
		static List<T> Drawn<T>(ChartControl chart) where T : Primitive { return ColumnChartTests.Drawn<T>(chart); }
		/// <summary>
		/// the pixel positions of a polyline's data points, in drawing order
		/// </summary>
		static Point[] Points(Polyline line) { return line.points.Select(p => p.point).ToArray(); }

		/// <summary>One row 1, 3, null, 4: a null in the third column.</summary>
		static DataTable WithNull()
		{
			DataTable t = new DataTable();
			foreach (string c in new[] { "A", "B", "C", "D" })
				t.Columns.Add(c, typeof(double));
			t.Rows.Add(1.0, 3.0, DBNull.Value, 4.0);
			return t;
		}

		/// <summary>
		/// a white 100 x 100 canvas, so a pixel still white after rendering was not drawn on; the
		/// caller disposes the bitmap
		/// </summary>
		static Bitmap Render(Primitive p)
		{
			Bitmap image = new Bitmap(100, 100);
			using (Graphics g = Graphics.FromImage(image))
			{
				g.Clear(Color.White);
				p.Render(g);
			}
			return image;
		}

		#region Jobs

		[Fact]
		public void LineChartDrawsOnePolylinePerRowAcrossThePlotWithTheLineLook()
		{
			ChartControl chart = Chart(ChartType.LineChart, new double[,] { { 1, 3, 2 }, { 2, 1, 4 } });
			chart.LineChart.Thickness = 4;
			chart.LineChart.EndStyle = LineCapStyle.ArrowAnchor;
			chart.LineChart.DrawStyle = LineDrawStyle.Dash;
			chart.LineChart.MidPointAnchors = true;
			chart.LineChart.HighLightLines = true;
			ChartTextAppearance text = new ChartTextAppearance();
			text.Row = 1;
			chart.LineChart.ChartText.Add(text);
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			List<Polyline> lines = scene.OfType<Polyline>().ToList();

			Assert.Equal(2, lines.Count);
			// three points split the plot from 15 to 385 into two steps of 185; on Y, 0 sits at
			// 285 and 4 at 15, so one unit is 67.5 px and 1 lands at 217.5, drawn at 217
			Assert.Equal(new[] { 15, 200, 385 }, Points(lines[0]).Select(p => p.X).ToArray());
			// the range is zero-aligned: 0 at the bottom of the plot, 4 at its top
			Assert.Equal(new[] { 150, 217, 15 }, Points(lines[1]).Select(p => p.Y).ToArray());
			// each point keeps its cell value as a double
			Assert.Equal(new object[] { 2.0, 1.0, 4.0 }, lines[1].points.Select(p => p.Value).ToArray());
			Assert.NotEqual(lines[0].PE.Stroke, lines[1].PE.Stroke);
			Assert.Equal(4, lines[0].PE.StrokeWidth);
			Assert.Equal(LineCapStyle.ArrowAnchor, lines[0].lineStyle.EndStyle);
			Assert.Equal(LineDrawStyle.Dash, lines[0].lineStyle.DrawStyle);
			Assert.True(lines[0].lineStyle.MidPointAnchors && lines[0].HighLightLine);
			// a plain line chart draws straight segments, so its tension is zero
			Assert.Equal(0f, lines[0].splineTension);
			// the chart text for row 1 labels each of that row's three points
			Assert.Equal(3, scene.OfType<Text>().Count());
		}

		[Fact]
		public void BarChartDrawsOneBarPerCellFromZeroClusteredByRowWithSpacingAndLabels()
		{
			ChartControl chart = Chart(ChartType.BarChart, new double[,] { { 1, 4 }, { 2, -3 } });
			chart.BarChart.BarSpacing = 1;
			chart.BarChart.SeriesSpacing = 2;
			ChartTextAppearance text = new ChartTextAppearance();
			text.Column = 1;
			chart.BarChart.ChartText.Add(text);
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			List<Box> bars = scene.OfType<Box>().Where(b => b.Path != "Border").ToList();

			Assert.Equal(4, bars.Count);
			// 4 bars + 1 bar gap per row + 2 series gaps = 8 slots of equal height, from the bottom up
			int slot = bars[0].rect.Height;
			// row 0 takes slots 0 and 2 around its bar gap, the two series gaps take 3 and 4, and
			// row 1 takes 5 and 7; rounding absorbs pixel rounding in the heights
			Assert.Equal(new[] { 0, 2, 5, 7 }, bars.Select(b => (int)Math.Round((bars[0].rect.Bottom - b.rect.Bottom) / (double)slot)).ToArray());
			Assert.True(bars[1].rect.Width > bars[0].rect.Width);
			// the negative value reaches left of the zero line where the others start on it
			Assert.Equal(bars[0].rect.Left, bars[3].rect.Right);
			// the fill follows the row: both bars of row 0 match, row 1 differs
			Assert.Equal(bars[0].PE.Fill, bars[1].PE.Fill);
			Assert.NotEqual(bars[0].PE.Fill, bars[2].PE.Fill);
			// the chart text for column 1 labels one bar in each of the two rows
			Assert.Equal(2, scene.OfType<Text>().Count());
		}

		[Fact]
		public void StackBarChartStacksEachRowAndRejectsMixedSigns()
		{
			List<Box> bars = Drawn<Box>(Chart(ChartType.StackBarChart, new double[,] { { 1, 2 }, { 3, 1 } }));
			Assert.Equal(4, bars.Count);
			// a row's cells share one band and join end to end
			Assert.Equal(bars[0].rect.Y, bars[1].rect.Y);
			Assert.Equal(bars[0].rect.Right, bars[1].rect.Left);
			// row 1 starts on the zero line at the plot's left edge
			Assert.Equal(15, bars[2].rect.Left);
			// row 0 on top; the longest row (4) spans the plot
			Assert.True(bars[0].rect.Y < bars[2].rect.Y);
			Assert.Equal(385, bars[3].rect.Right);
			// each box holds the running total of its row as a float: 1 then 1 + 2 = 3, and 3 then
			// 3 + 1 = 4
			Assert.Equal(new object[] { 1f, 3f, 3f, 4f }, bars.Select(b => b.Value).ToArray());
			Assert.Equal(4.0, bars[3].AccumulatedElementsValue);

			// negative stacks run left from zero, the most negative row total (-4) spans the plot
			List<Box> negative = Drawn<Box>(Chart(ChartType.StackBarChart, new double[,] { { -1, -2 }, { -3, -1 } }));
			Assert.Equal(new[] { 385, 385 }, new[] { negative[0].rect.Right, negative[2].rect.Right });
			Assert.Equal(negative[0].rect.Left, negative[1].rect.Right);
			Assert.Equal(15, negative[3].rect.Left);
			// boxes that run left still have a positive width
			Assert.True(negative.All(b => b.rect.Width > 0));

			// a 100% stack leaves a row that sums to zero at zero
			ChartControl complete = Chart(ChartType.StackBarChart, new double[,] { { 0, 0 }, { 1, 3 } });
			complete.StackChart.StackStyle = StackStyle.Complete;
			List<Box> full = Drawn<Box>(complete);
			// row 0 totals zero, so both its boxes stay zero-width at 15, while row 1 still fills
			// the plot to 385
			Assert.Equal(new[] { 15, 15, 15, 385 }, new[] { full[0].rect.Left, full[0].rect.Right, full[1].rect.Right, full[3].rect.Right });

			// row 0 mixes 1 and -2, so no bar is stacked and a single text is drawn in their place
			SceneGraph mixed = Chart(ChartType.StackBarChart, new double[,] { { 1, -2 }, { 3, 1 } }).Core.CreateSceneGraph(ColumnChartTests.Bounds);
			Assert.Single(mixed.OfType<Text>());
			Assert.Empty(mixed.OfType<Box>().Where(b => b.Path != "Border"));
		}

		[Fact]
		public void SplineChartGivesItsLinesTheSplineTension()
		{
			ChartControl chart = Chart(ChartType.SplineChart, new double[,] { { 1, 3, 2 } });
			// the spline chart's default tension is 0.5
			Assert.Equal(0.5f, Drawn<Polyline>(chart).Single().splineTension);
			chart.SplineChart.SplineTension = 0.25f;
			Assert.Equal(0.25f, Drawn<Polyline>(chart).Single().splineTension);
			// 0.6 lies outside the accepted range and throws, where 0.5 and 0.25 are accepted
			Assert.Throws<ArgumentOutOfRangeException>(() => chart.SplineChart.SplineTension = 0.6f);
		}

		[Fact]
		public void SplineAreaChartFillsUnderEachSplineDownToAFlatBottomAndDrawsTheLinesOnTop()
		{
			ChartControl chart = Chart(ChartType.SplineAreaChart, new double[,] { { 1, 3, 2 }, { 2, 1, 4 } });
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			List<Primitive> drawn = scene.Cast<Primitive>().ToList();
			List<Polygon> areas = drawn.OfType<Polygon>().ToList();
			Assert.Equal(2, areas.Count);
			// every area before every line
			Assert.True(drawn.IndexOf(areas[1]) < drawn.IndexOf(drawn.OfType<Polyline>().First()));
			Polyline top = drawn.OfType<Polyline>().First();
			Assert.Equal(0.5f, top.splineTension);

			Point[] corners = areas[0].points.Select(p => p.point).ToArray();
			// the flattened curve has more corners than the 3 points, and closes along the bottom (value 0)
			Assert.True(corners.Length > 5);
			// the outline ends by running along the zero line from the right edge back to the left
			Assert.Equal(new Point(385, 285), corners[corners.Length - 2]);
			Assert.Equal(new Point(15, 285), corners[corners.Length - 1]);
			// the curve overshoots above the highest point (value 3, y = 82)
			Assert.True(corners.Min(p => p.Y) < 82);
			// an area takes its fill from the line drawn over it
			Assert.Equal(areas[0].PE.Fill, top.PE.Fill);

			chart.SplineAreaChart.SplineTension = 0;
			Polygon straight = Drawn<Polygon>(chart)[0];
			// 3 points and the 2 bottom corners, with no flattened curve between them
			Assert.Equal(5, straight.points.Length);
		}

		[Fact]
		public void ColumnLineChartDrawsColumnsAndALineOnItsOwnAxesFromItsParts()
		{
			ChartControl chart = Chart(ChartType.ColumnLineChart, new double[,] { { 1, 3 }, { 2, 4 } });
			chart.ColumnLineChart.Line.Thickness = 5;
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			Assert.Equal(4, scene.OfType<Box>().Count(b => b.Path != "Border"));
			List<Polyline> lines = scene.OfType<Polyline>().ToList();
			Assert.Equal(2, lines.Count);
			// the line's thickness is set through the chart's Line part
			Assert.Equal(5, lines[0].PE.StrokeWidth);
			// the line spans the plot on X2, whatever the column slots are on X
			Assert.Equal(new[] { 15, 385 }, Points(lines[0]).Select(p => p.X).ToArray());
			Assert.Equal("03", ((Infragistics.UltraChart.Core.Layers.LineLayer)lines[0].Layer).LayerID);
		}

		[Fact]
		public void ExampleDrawsALineChartFromACsvFileToAPng()
		{
			string csv = Path.GetTempFileName() + ".csv", png = Path.GetTempFileName() + ".png";
			// one header row and one data row, so a single row rising evenly from 0 to 8
			File.WriteAllText(csv, "Q1,Q2,Q3\n0,4,8\n");
			// Main returns 0 on success
			Assert.Equal(0, Program.Main(new[] { "LineChart", csv, "--png", png }));
			// disposing the bitmap releases its hold on the file
			using (Bitmap image = new Bitmap(png))
			{
				// the outline colour of row 0; the one-cell chart only gives access to the colour
				// model. At x 205 the line is 190/770 of the way across, so y is about 585 - 0.247
				// x 570 = 444, inside the band 440 to 450 sampled below
				Color stroke = Chart(ChartType.LineChart, new double[,] { { 1 } }).Core.ColorModel.getOutlineColor(0, 0, 0);
				// a straight line from the plot's bottom left (15, 585) to its top right (785, 15)
				Assert.Contains(stroke.ToArgb(), Enumerable.Range(440, 11).Select(y => image.GetPixel(205, y).ToArgb()));
				// far from the line the background stays white
				Assert.Equal(Color.White.ToArgb(), image.GetPixel(205, 300).ToArgb());
			}
		}

		#endregion Jobs

		#region Rules

		[Fact]
		public void NullsPlotAtZeroOrBreakTheLineAndTheAreaOrLeaveOutTheBar()
		{
			ChartControl chart = Chart(ChartType.LineChart, WithNull());
			Polyline whole = Drawn<Polyline>(chart).Single();
			Assert.Equal(4, whole.points.Length);
			// by default a null plots at zero, the bottom of the plot at 285
			Assert.Equal(285, whole.points[2].point.Y);

			chart.LineChart.NullHandling = NullHandling.DontPlot;
			List<Polyline> pieces = Drawn<Polyline>(chart);
			Assert.Equal(2, pieces.Count);
			// the first piece holds columns 0 and 1; column 3 stands alone after the gap
			Assert.Equal(new[] { 0, 1 }, pieces[0].points.Select(p => p.Column).ToArray());
			// the lone last point is paired with a point 2 pixels to its right
			Assert.Equal(new[] { new Point(385, 15), new Point(387, 15) }, Points(pieces[1]));

			ChartControl bar = Chart(ChartType.BarChart, WithNull());
			// by default a null bar takes the value 0
			Assert.Equal(new object[] { 1.0, 3.0, 0.0, 4.0 }, Drawn<Box>(bar).Select(b => b.Value).ToArray());
			bar.BarChart.NullHandling = NullHandling.DontPlot;
			Assert.Equal(new[] { 0, 1, 3 }, Drawn<Box>(bar).Select(b => b.Column).ToArray());
			// a bar left out keeps its gap: slots 0, 2 and 6 of 7
			bar.BarChart.BarSpacing = 1;
			List<Box> bars = Drawn<Box>(bar);
			// four bars and three gaps fill slots 0 to 6; column 2 leaves slot 4 empty, so column
			// 3 stays at 6
			Assert.Equal(new[] { 0, 2, 6 }, bars.Select(b => (int)Math.Round((bars[0].rect.Bottom - b.rect.Bottom) / (double)bars[0].rect.Height)).ToArray());

			ChartControl column = Chart(ChartType.ColumnChart, WithNull());
			column.ColumnChart.NullHandling = NullHandling.DontPlot;
			column.ColumnChart.ColumnSpacing = 1;
			List<Box> columns = Drawn<Box>(column);
			// columns keep their slots the same way along X
			Assert.Equal(new[] { 0, 2, 6 }, columns.Select(b => (int)Math.Round((b.rect.X - columns[0].rect.X) / (double)columns[0].rect.Width)).ToArray());

			ChartControl area = Chart(ChartType.SplineAreaChart, WithNull());
			area.SplineAreaChart.NullHandling = NullHandling.DontPlot;
			// the null splits the area into two polygons
			Assert.Equal(2, Drawn<Polygon>(area).Count);
		}

		[Fact]
		public void PolylineDrawsItsStyleAndIsHitNearItsCourse()
		{
			// the null entry is passed over, so the line still runs from (10, 50) through (50, 50)
			DataPoint[] points = { new DataPoint(10, 50), null, new DataPoint(50, 50), new DataPoint(90, 50) };
			Polyline line = new Polyline(points);
			line.PE.Stroke = Color.Blue;
			line.PE.StrokeWidth = 6;
			using (Bitmap plain = Render(line))
			{
				Assert.Equal(Color.Blue.ToArgb(), plain.GetPixel(30, 50).ToArgb());
				// the stroke is 6 px wide, so 10 px above the course stays white
				Assert.Equal(Color.White.ToArgb(), plain.GetPixel(30, 40).ToArgb());
			}
			// 3 px off the course is within half the 6 px width; 10 px is not
			Assert.True(line.HitTest(new Point(30, 53)));
			Assert.False(line.HitTest(new Point(30, 60)));

			line.HighLightLine = true;
			line.lineStyle.MidPointAnchors = true;
			line.PE.Fill = Color.Red;
			using (Bitmap styled = Render(line))
			{
				// a light streak down the middle, and an anchor on the inner point only
				Assert.NotEqual(Color.Blue.ToArgb(), styled.GetPixel(30, 50).ToArgb());
				// anchors take the fill colour; (90, 50) is an end point and gets none
				Assert.Equal(Color.Red.ToArgb(), styled.GetPixel(49, 49).ToArgb());
				Assert.NotEqual(Color.Red.ToArgb(), styled.GetPixel(89, 49).ToArgb());
			}

			line.HighLightLine = false;
			line.lineStyle.MidPointAnchors = false;
			line.lineStyle.DrawStyle = LineDrawStyle.Dash;
			using (Bitmap dashed = Render(line))
			{
				int blue = Enumerable.Range(10, 80).Count(x => dashed.GetPixel(x, 50).ToArgb() == Color.Blue.ToArgb());
				// the dash leaves only part of the 80 pixels along the course blue
				Assert.InRange(blue, 20, 70);
			}
		}

		[Fact]
		public void PolygonFillsAndIsHitInsideOnly()
		{
			Polygon shape = new Polygon(new[] { new DataPoint(10, 10), new DataPoint(90, 10), new DataPoint(50, 90) });
			shape.PE.Fill = Color.Green;
			// with no stroke only the fill is drawn
			shape.PE.StrokeWidth = 0;
			using (Bitmap image = Render(shape))
			{
				Assert.Equal(Color.Green.ToArgb(), image.GetPixel(50, 40).ToArgb());
				// at y 80 the left edge runs through x = 10 + 70/80 x 40 = 45, so x 15 lies
				// outside
				Assert.Equal(Color.White.ToArgb(), image.GetPixel(15, 80).ToArgb());
			}
			Assert.True(shape.HitTest(new Point(50, 40)));
			Assert.False(shape.HitTest(new Point(15, 80)));
			// two points enclose no area, so even a point on their segment misses
			Assert.False(new Polygon(new[] { new DataPoint(1, 1), new DataPoint(5, 5) }).HitTest(new Point(3, 3)));
		}

		#endregion Rules
	}
}
