/*
 * Builds scatter, scatter-line, column and polar charts through the ColumnChartTests helpers and
 * inspects the primitives in the scene graph they produce. The tests check which points, lines,
 * polygons, legend symbols and texts appear, where they sit and in what order. InvalidMessage
 * catches the text raised when data cannot be plotted. Separate tests cover grouping, icon sizes,
 * legend overflow, crosshair drawing and the scatter-line chart's two data parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Example;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.ColorModel.SymbolModel;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Chart.Tests
{
	public class ScatterChartTests
	{
		/// <summary>
		/// Each row holds x, y and a third value (7, 8, 7) that the grouping tests use as the
		/// group.
		/// </summary>
		private static readonly double[,] table = { { 1, 10, 7 }, { 2, 20, 8 }, { 3, 30, 7 } };

		[Fact]
		public void ScatterChartPlotsEachRowAtItsXAndYColumnsAndNeedsTwoColumns()
		{
			// By default column 0 gives x and column 1 gives y, so row 1 plots (2, 20).
			ChartControl chart = ColumnChartTests.Chart(ChartType.ScatterChart, table);
			chart.Legend.Visible = false;
			PointSet set = ColumnChartTests.Drawn<PointSet>(chart).Single();
			Assert.Equal(3, set.points.Length);
			Assert.Equal(new object[] { 2.0, 20.0 }, (object[])set.points[1].Value);
			Assert.True(set.points[0].point.X < set.points[1].point.X && set.points[1].point.X < set.points[2].point.X);
			// Larger y values are drawn higher, so the screen Y coordinate falls as the data
			// rises.
			Assert.True(set.points[0].point.Y > set.points[1].point.Y && set.points[1].point.Y > set.points[2].point.Y);
			Assert.Empty(ColumnChartTests.Drawn<Polyline>(chart));

			chart.ScatterChart.ConnectWithLines = true;
			chart.ScatterChart.LineAppearance.Thickness = 3;
			// A polyline appears only once ConnectWithLines is set, and the appearance thickness
			// becomes its stroke width.
			Assert.Equal(3, ColumnChartTests.Drawn<Polyline>(chart).Single().PE.StrokeWidth);

			// A single column cannot supply both x and y.
			Assert.Equal("SR_1017", InvalidMessage(ColumnChartTests.Chart(ChartType.ScatterChart, new double[,] { { 1 }, { 2 } })));
		}

		/// <summary>
		/// Returns the text of the DataInvalid event, or null if the event never fires, and asserts
		/// that no point set was drawn.
		/// </summary>
		private static string InvalidMessage(ChartControl chart)
		{
			string message = null;
			// The handler must be attached before CreateSceneGraph, since the event is raised
			// while the scene is being built.
			chart.Core.DataInvalid += (sender, e) => message = e.Text;
			Assert.Empty(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds).OfType<PointSet>());
			return message;
		}

		[Fact]
		public void ColumnsAreMappedThroughTheDataFilterAndAMissingOneIsInvalid()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.ScatterChart, table);
			// Swapping in column 2 for x and column 0 for y makes row 1 plot (8, 2).
			chart.ScatterChart.ColumnX = 2;
			chart.ScatterChart.ColumnY = 0;
			PointSet set = ColumnChartTests.Drawn<PointSet>(chart).Single();
			Assert.Equal(new object[] { 8.0, 2.0 }, (object[])set.points[1].Value);
			Assert.Equal(2, set.Column);

			// Only columns 0 to 2 exist, so 5 cannot be mapped.
			chart.ScatterChart.ColumnX = 5;
			Assert.Equal("SR_1017", InvalidMessage(chart));
		}

		[Fact]
		public void GroupByColumnMakesASeriesPerValueEachWithALegendRow()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.ScatterChart, table);
			chart.ScatterChart.UseGroupByColumn = true;
			// Group values 7, 8 and 7 give two series of 2 and 1 points. Each points array keeps
			// null slots for the other group's rows, which is why only non-null entries are
			// counted.
			chart.ScatterChart.GroupByColumn = 2;
			chart.Legend.FormatString = "<ITEM_NUMBER>: <ITEM_LABEL>";
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			List<PointSet> sets = scene.OfType<PointSet>().ToList();
			Assert.Equal(2, sets.Count);
			Assert.Equal(new[] { 1, 2 }, sets.Select(p => p.points.Count(d => d != null)).OrderBy(n => n).ToArray());
			Assert.NotEqual(sets[0].PE.Fill, sets[1].PE.Fill);

			List<Symbol> symbols = scene.OfType<Symbol>().ToList();
			Assert.Equal(2, symbols.Count);
			Assert.True(symbols.All(s => s.point.X > 300), "the legend takes the right of the plot");
			Assert.Equal(SymbolIconSize.Large, symbols[0].iconSize);
			// ITEM_NUMBER counts from 0.
			Assert.Equal(new[] { "0: ", "1: " }, scene.OfType<Text>().Select(t => Label(t).Substring(0, 3)).ToArray());

			// rows with an empty group value draw as a series of their own, and chart text labels
			// the points of every series
			DataTable rows = new DataTable();
			rows.Columns.Add("x", typeof(double));
			rows.Columns.Add("y", typeof(double));
			rows.Columns.Add("group", typeof(string));
			rows.Rows.Add(1.0, 10.0, "a");
			rows.Rows.Add(2.0, 20.0, "");
			rows.Rows.Add(3.0, 30.0, "");
			chart.ChartData.DataSource = rows;
			chart.ScatterChart.ChartText.Add(new ChartTextAppearance());
			chart.Legend.Visible = false;
			scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			// The value "a" and the two empty values give series of 1 and 2 points, and the chart
			// text adds one label per point, three in all.
			Assert.Equal(new[] { 1, 2 }, scene.OfType<PointSet>().Select(p => p.points.Count(d => d != null)).OrderBy(n => n).ToArray());
			Assert.Equal(3, scene.OfType<Text>().Count());
		}

		/// <summary>
		/// Reads the private "text" field through reflection to get the label a Text primitive
		/// draws.
		/// </summary>
		private static string Label(Text text)
		{
			return (string)typeof(Text).GetField("text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(text);
		}

		[Fact]
		public void IconSizeFollowsTheRowCountAndACharacterReplacesTheIcon()
		{
			// Auto: under 25 rows large (12 px), under 100 medium (9 px), else small (6 px); the first
			// point is the lowest, so nothing else lies to its left
			Func<int, int, bool> hits = (rows, offset) =>
			{
				double[,] data = new double[rows, 2];
				for (int i = 0; i < rows; i++)
					data[i, 0] = data[i, 1] = i;
				PointSet set = ColumnChartTests.Drawn<PointSet>(ColumnChartTests.Chart(ChartType.ScatterChart, data)).Single();
				Point p = set.points[0].point;
				return set.HitTest(new Point(p.X - offset, p.Y));
			};
			Assert.True(hits(24, 5));
			Assert.False(hits(25, 5));
			Assert.True(hits(99, 4));
			Assert.False(hits(100, 4));
			Assert.True(hits(100, 3));

			ChartControl chart = ColumnChartTests.Chart(ChartType.ScatterChart, table);
			// With a character icon no Symbol primitives are drawn, and two Text primitives
			// appear, the first labelled "A".
			chart.ScatterChart.Icon = ChartSymbols.Character;
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			Assert.Empty(scene.OfType<Symbol>());
			Assert.Equal(new[] { "A", "Q1" }.Length, scene.OfType<Text>().Count());
			Assert.Equal("A", Label(scene.OfType<Text>().First()));
		}

		[Fact]
		public void LegendRowsThatDoNotFitEndInTheOverflowNote()
		{
			// All three columns hold the same value per row, so the default group column splits
			// the 40 rows into 40 series.
			double[,] data = new double[40, 3];
			for (int i = 0; i < 40; i++)
				data[i, 0] = data[i, 1] = data[i, 2] = i;
			ChartControl chart = ColumnChartTests.Chart(ChartType.ScatterChart, data);
			chart.ScatterChart.UseGroupByColumn = true;
			// A 120 px tall chart cannot fit 40 legend rows.
			SceneGraph scene = chart.Core.CreateSceneGraph(new Rectangle(0, 0, 400, 120));
			Assert.Equal(40, scene.OfType<PointSet>().Count());
			List<Symbol> symbols = scene.OfType<Symbol>().ToList();
			Assert.InRange(symbols.Count, 1, 39);
			Assert.True(symbols.All(s => s.point.X < 390), "every column lies inside the legend");
			// The last text drawn is the overflow note.
			Assert.Equal("SR_1027", Label(scene.OfType<Text>().Last()));
		}

		[Fact]
		public void ScatterLineChartDrawsTheScatterOverTheLinesFromItsTwoParts()
		{
			// The main data is a single row; each part draws from its own source set below.
			ChartControl chart = ColumnChartTests.Chart(ChartType.ScatterLineChart, new double[,] { { 9, 9 } });
			chart.ScatterLineChart.Line.Thickness = 4;
			chart.ScatterLineChart.ScatterData.DataSource = table;
			chart.ScatterLineChart.LineData.DataSource = new double[,] { { 5, 6, 7, 8 }, { 1, 2, 3, 4 } };
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			// the line draws the line part's two rows of four, the scatter the scatter part's rows
			Assert.Equal(2, scene.OfType<Polyline>().Count());
			Assert.True(scene.OfType<Polyline>().All(p => p.PE.StrokeWidth == 4 && p.points.Length == 4));
			// The first polyline's last point carries row 0's fourth value, 8.
			Assert.Equal(8.0, scene.OfType<Polyline>().First().points[3].Value);
			Assert.Equal(new object[] { 3.0, 30.0 }, (object[])scene.OfType<PointSet>().Single().points[2].Value);
			// The point set comes after the last polyline in the scene, so the points are drawn
			// over the lines.
			Assert.True(scene.IndexOf(scene.OfType<PointSet>().Single()) > scene.IndexOf(scene.OfType<Polyline>().Last()));
			Assert.Empty(scene.OfType<Symbol>());
			// A single row of line data gives a single polyline.
			chart.ScatterLineChart.LineData.DataSource = new double[,] { { 1, 2, 3 } };
			Assert.Single(ColumnChartTests.Drawn<Polyline>(chart));
			// a part without a source of its own has nothing to draw
			Assert.Equal("SR_1017", InvalidMessage(ColumnChartTests.Chart(ChartType.ScatterLineChart, table)));

			// the window's grid shows the scatter part in bold when only its null handling changed
			chart.ScatterLineChart.Scatter.NullHandling = NullHandling.DontPlot;
			using (MainForm form = new MainForm(chart))
			{
				form.Show();
				GridItem row = EditorTests.Row(form.Controls.OfType<PropertyGrid>().Single(), "Misc", "ScatterLineChart", "Scatter");
				Assert.True(row.PropertyDescriptor.ShouldSerializeValue(chart.ScatterLineChart));
			}

			// the parts' setters redraw through the component rather than casting the appearance to it
			chart.ScatterLineChart.Scatter = null;
			// Assigning null leaves the part non-null.
			Assert.NotNull(chart.ScatterLineChart.Scatter);
			chart.ScatterLineChart.LineData = null;
			Assert.NotNull(chart.ScatterLineChart.LineData);
		}

		[Fact]
		public void CrossHairFollowsThePointerInsideThePlotOnly()
		{
			// A column chart with one row is enough to give a plot for the crosshair.
			ChartControl chart = ColumnChartTests.Chart(ChartType.ColumnChart, new double[,] { { 1, 2 } });
			// the window feeds the pointer to the engine
			typeof(ChartControl).GetMethod("OnMouseMove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(chart, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, 0, 100, 80, 0) });
			List<Line> lines = ColumnChartTests.Drawn<Line>(chart);
			// The horizontal line comes first, at y 80 and more than 300 px wide across the plot;
			// the vertical line follows at x 100.
			Assert.Equal(2, lines.Count);
			Assert.Equal(80, lines[0].p1.Y);
			Assert.Equal(80, lines[0].p2.Y);
			Assert.True(lines[0].p2.X - lines[0].p1.X > 300);
			Assert.Equal(100, lines[1].p1.X);

			// x 2 lies left of the plot, so no crosshair is drawn.
			chart.Core.CrossHairPoint = new Point(2, 80);
			Assert.Empty(ColumnChartTests.Drawn<Line>(chart));
		}

		[Fact]
		public void PolarChartPlacesEachRowByItsAngleAndItsDistanceFromTheCentre()
		{
			// 90 degrees points straight up, 0 to the right; the largest distance reaches the radius
			foreach (AngleUnit unit in new[] { AngleUnit.Degrees, AngleUnit.Radians })
			{
				// Straight up is 90 in degrees or π/2 in radians, so one data table serves both
				// units.
				double up = unit == AngleUnit.Degrees ? 90 : Math.PI / 2;
				ChartControl chart = ColumnChartTests.Chart(ChartType.PolarChart, new double[,] { { up, 1 }, { 0, 3 } });
				chart.Legend.Visible = false;
				chart.PolarChart.AngleUnit = unit;
				PointSet set = ColumnChartTests.Drawn<PointSet>(chart).Single();
				PolarLayer polar = (PolarLayer)chart.Core.GetChartLayer();
				Point c = polar.CenterResolved;
				int r = polar.RadiusResolved;
				Assert.Equal(new Point(200, 150), c);
				Assert.Equal(135, r);
				// Distance 1 of the largest 3 puts point 0 at r / 3 = 45 px above the centre,
				// since screen y grows downward. Distance 3 reaches the full radius to the right,
				// at (335, 150).
				Assert.Equal(new Point(c.X, c.Y - r / 3), set.points[0].point);
				Assert.Equal(new Point(c.X + r, c.Y), set.points[1].point);
			}
		}

		[Fact]
		public void PolarFillAreaFillsEachSeriesBeneathItsPointsInItsColour()
		{
			// Three rows 120 degrees apart at equal distance outline a triangle.
			ChartControl chart = ColumnChartTests.Chart(ChartType.PolarChart, new double[,] { { 0, 1 }, { 120, 1 }, { 240, 1 } });
			Assert.Empty(ColumnChartTests.Drawn<Polygon>(chart));
			chart.PolarChart.FillArea = true;
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			PointSet set = scene.OfType<PointSet>().Single();
			Polygon area = scene.OfType<Polygon>().Single();
			// The polygon shares the point set's array and fill, and it comes earlier in the scene
			// so it is drawn beneath the points.
			Assert.Same(set.points, area.points);
			Assert.Equal(set.PE.Fill, area.PE.Fill);
			Assert.True(scene.IndexOf(area) < scene.IndexOf(set));
		}

		[Fact]
		public void PolarCrossHairDrawsARadiusThroughThePointerAndACircleThroughIt()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.PolarChart, new double[,] { { 1, 2 }, { 2, 3 } });
			chart.Legend.Visible = false;
			// the pointer straight above the plot's centre
			chart.Core.CrossHairPoint = new Point(200, 90);
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			// The radius is a vertical line starting at the centre.
			Line radius = scene.OfType<Line>().Single();
			Assert.Equal(radius.p1.X, radius.p2.X);
			Assert.True(radius.p2.Y < 90, "the radius runs past the pointer to the full radius");
			Ellipse circle = scene.OfType<Ellipse>().Single();
			// The circle's diameter is twice the pointer's distance from the centre: 2 × (p1.Y −
			// 90).
			Assert.Equal(new Size(2 * (radius.p1.Y - 90), 2 * (radius.p1.Y - 90)), circle.rect.Size);
			Assert.Equal(radius.p1, new Point(circle.rect.X + circle.rect.Width / 2, circle.rect.Y + circle.rect.Height / 2));
			// A fill opacity of 0 leaves only the circle's outline showing.
			Assert.Equal(0, circle.PE.FillOpacity);

			// (60, 20) lies outside the polar plot, so no crosshair is drawn.
			chart.Core.CrossHairPoint = new Point(60, 20);
			Assert.Empty(ColumnChartTests.Drawn<Line>(chart));
		}
	}
}
