using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

using Example;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Chart.Tests
{
	public class AxisChartTests
	{
		static string TextOf(Text t)
		{
			return (string)typeof(Text).GetField("text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t);
		}

		static List<T> Drawn<T>(ChartControl chart) where T : Primitive
		{
			return ColumnChartTests.Drawn<T>(chart);
		}

		static int Distance(Color a, Color b)
		{
			return Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B);
		}

		/// <summary>Two tasks in one series, one task in another, eight days in all.</summary>
		static GanttDataSource Plan()
		{
			GanttDataSource source = new GanttDataSource();
			GanttSeries design = source.Series.Add("Design");
			design.Items.Add("Spec").Times.Add(new GanttTimeEntry(new DateTime(2024, 3, 1), new DateTime(2024, 3, 3), 1, 2, "Ann", 50));
			design.Items.Add("Mock").Times.Add(new GanttTimeEntry(new DateTime(2024, 3, 3), new DateTime(2024, 3, 6), 2, -1, "", 0));
			source.Series.Add("Build").Items.Add("Code").Times.Add(new GanttTimeEntry(new DateTime(2024, 3, 5), new DateTime(2024, 3, 9)));
			return source;
		}

		static DataTable Steps(bool withDates)
		{
			DataTable table = new DataTable();
			table.Columns.Add("date", withDates ? typeof(DateTime) : typeof(double));
			table.Columns.Add("value", typeof(double));
			table.Rows.Add(withDates ? (object)new DateTime(2024, 1, 1) : 1.0, 5.0);
			table.Rows.Add(withDates ? (object)new DateTime(2024, 1, 5) : 2.0, 8.0);
			table.Rows.Add(withDates ? (object)new DateTime(2024, 1, 9) : 3.0, 3.0);
			return table;
		}

		[Fact]
		public void HeatMapBlendsEachCellFromItsCornerValuesAndLabelsEveryPointOnce()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.HeatMapChart, new double[,] { { 0, 10 }, { 10, 20 } });
			chart.HeatMapChart.StartColor = Color.Black;
			chart.HeatMapChart.EndColor = Color.Red;
			chart.HeatMapChart.ChartText.Add(new ChartTextAppearance());
			chart.Legend.Visible = false;
			List<Box> boxes = Drawn<Box>(chart);
			Assert.True(boxes.Count >= 16);
			// rows run along X and columns up Y: value 0 sits bottom left, 20 top right
			Box low = boxes.OrderBy(b => b.rect.X - b.rect.Bottom).First();
			Box high = boxes.OrderBy(b => b.rect.Y - b.rect.Right).First();
			Assert.True(Distance(low.PE.Fill, Color.Black) < 60, low.PE.Fill.ToString());
			Assert.True(Distance(high.PE.Fill, Color.Red) < 60, high.PE.Fill.ToString());
			// the two corners holding 10 blend to the same colour, halfway
			Box topLeft = boxes.OrderBy(b => b.rect.X + b.rect.Y).First();
			Box bottomRight = boxes.OrderBy(b => b.rect.X + b.rect.Y).Last();
			Assert.Equal(topLeft.PE.Fill, bottomRight.PE.Fill);
			Assert.InRange((int)topLeft.PE.Fill.R, 100, 160);
			Assert.Equal(new[] { 0.0, 10, 10, 20 }, Drawn<Text>(chart).Select(t => double.Parse(TextOf(t))).OrderBy(v => v).ToArray());

			ChartControl single = ColumnChartTests.Chart(ChartType.HeatMapChart, new double[,] { { 1, 2, 3 } });
			single.Legend.Visible = false;
			Assert.Single(Drawn<Text>(single));

			// the legend is a gradient bar from the end colour at the top to the start colour
			chart.Legend.Visible = true;
			List<Box> bands = Drawn<Box>(chart).Where(b => b.Row < 0).OrderBy(b => b.rect.Y).ToList();
			Assert.True(bands.Count > 2);
			Assert.True(Distance(bands.First().PE.Fill, Color.Red) < 20 && Distance(bands.Last().PE.Fill, Color.Black) < 20);
		}

		[Fact]
		public void GanttBarsSitOnTheirItemRowsOfTheGroupedAxisWithPercentLinksAndOwners()
		{
			GanttDataSource plan = Plan();
			ChartControl chart = ColumnChartTests.Chart(ChartType.GanttChart, plan);
			chart.GanttChart.ItemSpacing = 2;
			chart.GanttChart.SeriesSpacing = 3;
			chart.GanttChart.ShowCompletePercentages = true;
			chart.GanttChart.ShowLinks = true;
			chart.GanttChart.ShowOwners = true;
			List<Box> boxes = Drawn<Box>(chart);
			List<Box> bars = boxes.Where(b => b.Chart == ChartType.GanttChart).ToList();
			Assert.Equal(3, bars.Count);

			// one horizontal minor line through the middle of each item row, and each bar is
			// centred on its item's line; rows are spaced by the item and series spacing
			List<Line> lines = Drawn<Line>(chart);
			int[] rows = lines.Where(l => l.p1.Y == l.p2.Y && l.p2.X - l.p1.X > 100).Select(l => l.p1.Y).Distinct().ToArray();
			foreach (Box bar in bars)
				Assert.Contains(rows, y => Math.Abs(y - (bar.rect.Y + bar.rect.Height / 2)) <= 1);
			int[] centres = bars.Select(b => b.rect.Y + b.rect.Height / 2).ToArray();
			// item to item: 1 + ItemSpacing; across series: 1 + ItemSpacing + SeriesSpacing
			Assert.InRange((centres[0] - centres[1]) / (double)bars[0].rect.Height, 2.8, 3.3);
			Assert.InRange((centres[1] - centres[2]) / (double)(centres[0] - centres[1]), 1.9, 2.1);
			// the bar runs from its start to its end date: 2 days against the 4 of the last
			Assert.InRange(bars[2].rect.Width / (double)bars[0].rect.Width, 1.9, 2.1);

			Box complete = boxes.Where(b => b.PE == chart.GanttChart.CompletePercentagesPE).OrderBy(b => b.rect.Width).Last();
			Assert.InRange(complete.rect.Width, bars[0].rect.Width / 2 - 1, bars[0].rect.Width / 2);
			// the link is drawn in its colour and width along its elbow
			chart.GanttChart.LinkLineColor = Color.Red;
			chart.GanttChart.LinkLineWidth = 3;
			Polyline link = Assert.Single(Drawn<Polyline>(chart));
			using (Bitmap image = new Bitmap(ColumnChartTests.Bounds.Width, ColumnChartTests.Bounds.Height))
			{
				using (Graphics g = Graphics.FromImage(image))
					link.Render(g);
				Point elbow = new Point(link.points[1].point.X + 1, (link.points[1].point.Y + link.points[2].point.Y) / 2);
				Assert.Equal(Color.Red.ToArgb(), image.GetPixel(elbow.X, elbow.Y).ToArgb());
			}
			List<string> texts = Drawn<Text>(chart).Select(TextOf).ToList();
			Assert.Contains("Ann", texts);
			Assert.Contains("Design", texts);
			Assert.Contains("Code", texts);
			Assert.Contains(new DateTime(2024, 3, 1).ToString("d"), texts);

			// the grouped axis maps back what it maps, also logarithmically, and a window over the
			// whole range follows a new range
			GroupedLabelAxis axis = (GroupedLabelAxis)chart.Core.Grid["Y"];
			axis.WindowMinimum = axis.Minimum;
			axis.WindowMaximum = axis.Maximum;
			axis.Maximum = 40.0;
			Assert.Equal(40.0, axis.WindowMaximum);
			axis.Minimum = 1.0;
			axis.RulerType = NumericAxisType.Logarithmic;
			Assert.Equal(20, (double)axis.MapInverse(axis.Map(20.0)), 6);
			// laid along X, its strips cover their groups inside the plot
			GroupedLabelAxis across = new GroupedLabelAxis(chart, chart.Core, AxisNumber.X_Axis);
			typeof(GroupedLabelAxis).GetProperty("GroupedLabelProvider", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(across, plan.Series);
			chart.AxisX.StripLines.Visible = true;
			chart.AxisX.StripLines.Interval = 1;
			across.SetBounds(new Rectangle(50, 20, 300, 200));
			SceneGraph scene = new SceneGraph();
			across.FillSceneGraph(scene);
			List<Box> strips = scene.OfType<Box>().ToList();
			Assert.Equal(2, strips.Count);
			Assert.True(strips.All(b => b.rect.Y == 20 && b.rect.Width > 0 && b.rect.Left >= 50 && b.rect.Right <= 350));
			Assert.True(strips[0].rect.Right <= strips[1].rect.Left);

			ChartControl notGantt = ColumnChartTests.Chart(ChartType.GanttChart, new double[,] { { 1 } });
			Assert.Equal(new[] { "SR_1037" }, Drawn<Text>(notGantt).Select(TextOf).ToArray());
		}

		[Fact]
		public void TimeAxisStepsItsTicksByPercentageOrByDataInterval()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.GanttChart, Plan());
			Func<int> gridLines = () => Drawn<Line>(chart).Count(l => l.p1.X == l.p2.X && l.p2.Y - l.p1.Y > 50);
			// the window starts two ruler ticks past the first date, so the step that would land
			// on the last date falls just past it
			chart.AxisX.TickmarkPercentage = 25;
			Assert.Equal(4, gridLines());
			chart.AxisX.TickmarkStyle = AxisTickStyle.DataInterval;
			chart.AxisX.TickmarkInterval = TimeSpan.FromDays(3).Ticks;
			Assert.Equal(3, gridLines());
			// a step of less than a pixel draws no ticks rather than one for each step
			chart.AxisX.TickmarkInterval = TimeSpan.FromMinutes(1).Ticks;
			Assert.Equal(0, gridLines());
			chart.AxisX.TickmarkInterval = 0;
			Assert.Equal(0, gridLines());
			chart.AxisX.MajorGridLines.Visible = false;
			chart.AxisX.TickmarkInterval = TimeSpan.FromDays(1).Ticks;
			Assert.Equal(0, gridLines());
		}

		[Fact]
		public void StepChartsRiseAtEachDateAndAreaChartsFillDownToTheAxis()
		{
			ChartControl line = ColumnChartTests.Chart(ChartType.StepLineChart, Steps(true));
			Polyline steps = Drawn<Polyline>(line).Single();
			// 5, then up to 8 on the second date, then down to 3 on the third: two risers
			Point[] p = steps.points.Select(d => d.point).ToArray();
			Assert.Equal(5, p.Length);
			Assert.Equal(p[1].X, p[2].X);
			Assert.Equal(p[0].Y, p[1].Y);
			Assert.True(p[2].Y < p[1].Y && p[4].Y > p[1].Y);
			Assert.Empty(Drawn<Polygon>(line));
			Assert.NotEmpty(Drawn<Text>(line).Where(t => TextOf(t) == new DateTime(2024, 1, 5).ToString("d")));

			ChartControl area = ColumnChartTests.Chart(ChartType.StepAreaChart, Steps(true));
			Assert.Single(Drawn<Polygon>(area));

			Assert.Equal(new[] { "SR_1032" }, Drawn<Text>(ColumnChartTests.Chart(ChartType.StepLineChart, Steps(false))).Select(TextOf).ToArray());
			Assert.Equal(new[] { "SR_1033" }, Drawn<Text>(ColumnChartTests.Chart(ChartType.StepAreaChart, Steps(false))).Select(TextOf).ToArray());
		}

		[Fact]
		public void ExampleReadsAGanttCsvWithOptionalFieldsAndNamesTheBadLine()
		{
			string csv = Path.GetTempFileName() + ".csv", png = Path.GetTempFileName() + ".png";
			File.WriteAllText(csv, "series,item,start,end,id,link,percent,owner\nA,x,2024-01-01,2024-01-03,1,2,40,Bo\nA,y,2024-01-03,2024-01-05\nB,x,2024-01-02,2024-01-04,2\n");
			GanttDataSource source = Program.LoadGantt(csv);
			Assert.Equal(2, source.Series.Count);
			GanttTimeEntry first = source.Series["A"].Items["x"].Times[0];
			Assert.Equal(new object[] { 1, 2, 40.0, "Bo" }, new object[] { first.ID, first.LinkToID, first.PercentComplete, first.Owner });
			GanttTimeEntry plain = source.Series["A"].Items["y"].Times[0];
			Assert.Equal(new object[] { -1, -1, -1.0, "" }, new object[] { plain.ID, plain.LinkToID, plain.PercentComplete, plain.Owner });
			Assert.Equal(0, Program.Main(new[] { "GanttChart", csv, "--png", png }));
			Assert.True(File.Exists(png));

			File.AppendAllText(csv, "B,y,soon,2024-01-04\n");
			FormatException e = Assert.Throws<FormatException>(() => Program.LoadGantt(csv));
			Assert.StartsWith(csv + ":5:", e.Message);
		}
	}
}
