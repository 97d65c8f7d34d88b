/*
 * Tests annotations, clicks and drill-down on the example's ChartControl. Each test builds a chart
 * from an array or a CSV reader, has the core build a scene graph over ColumnChartTests.Bounds,
 * and checks the primitives found there or the events raised. Clicks go through ClickableChart,
 * which hands a left click to the control's own handler and records each ChartDataClicked event,
 * so a test can count how many clicks landed on data. Each check builds a fresh scene graph after
 * the settings it depends on have been set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Example;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Chart.Tests
{
	public class AnnotationTests
	{
		/// <summary>
		/// The example's control, with a way to click it as the window does.
		/// </summary>
		private class ClickableChart : ChartControl
		{
			/// <summary>
			/// Holds every ChartDataClicked event in order. Nothing clears it, so it covers all
			/// clicks since construction, and the tests use Single to prove that a click off the
			/// data added nothing.
			/// </summary>
			public readonly List<ChartDataEventArgs> Clicks = new List<ChartDataEventArgs>();

			public ClickableChart()
			{
				ChartDataClicked += delegate(object sender, ChartDataEventArgs e) { Clicks.Add(e); };
			}

			public void ClickAt(Point p)
			{
				// Calls the protected OnMouseClick directly, with one click and no wheel delta, so
				// no window or real mouse is needed. The tests pass scene-graph points, so they
				// assume the control maps clicks with the same bounds.
				OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
			}
		}

		/// <summary>
		/// Records each drill callback as a string, so a test can check both the order and the
		/// arguments. When Cancel is true, the tests expect PostDrill not to be called.
		/// </summary>
		private class Recorder : IDrillDown2
		{
			public readonly List<string> Calls = new List<string>();
			public bool Cancel { get; set; }

			public void Drill(int row, int column, ChartType chartType, object dataSource)
			{
				Calls.Add("Drill " + row + "," + column + " " + chartType);
			}

			public void PostDrill(int row, int column, ChartType chartType, object dataSource)
			{
				Calls.Add("PostDrill " + row + "," + column);
			}
		}

		private static ClickableChart Clickable(object data)
		{
			ClickableChart chart = new ClickableChart();
			chart.ChartData.DataSource = data;
			// Builds a scene graph before returning, so the chart has drawn at Bounds before a
			// test clicks it.
			chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			return chart;
		}

		private static Point Centre(Box box)
		{
			// Integer centre that rounds halves down: a box at X 10 with Width 5 gives X 12.
			return new Point(box.rect.X + box.rect.Width / 2, box.rect.Y + box.rect.Height / 2);
		}

		/// <summary>
		/// Sets both the Location and the Value pair to the same numbers, so this one helper serves
		/// pixel, percentage and data-value locations, whichever pair the Type reads.
		/// </summary>
		private static Location At(LocationType type, double x, double y)
		{
			Location location = new Location();
			location.Type = type;
			location.LocationX = location.ValueX = x;
			location.LocationY = location.ValueY = y;
			return location;
		}

		[Fact]
		public void AnnotationsAreDrawnAfterTheChartAtEachKindOfLocation()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.ColumnChart, new double[,] { { 1, 4 }, { 2, 3 } });
			BoxAnnotation box = new BoxAnnotation();
			box.Text = "peak";
			box.Location.Row = 0;
			box.Location.Column = 1;
			box.Border.CornerRadius = 4;
			EllipseAnnotation ellipse = new EllipseAnnotation();
			ellipse.Width = 40;
			ellipse.Height = 20;
			ellipse.Location = At(LocationType.Percentage, 50, 50);
			LineAnnotation line = new LineAnnotation();
			line.Location = At(LocationType.Pixels, 10, 20);
			LineImageAnnotation image = new LineImageAnnotation();
			image.Image = new Bitmap(6, 4);
			image.Location = At(LocationType.DataValues, 1, 2);
			BoxAnnotation nowhere = new BoxAnnotation();
			nowhere.Location.Row = 5;
			foreach (IAnnotation a in new IAnnotation[] { box, ellipse, line, image, nowhere })
				chart.Annotations.Annotations.Add(a);

			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			List<Box> boxes = scene.OfType<Box>().Where(b => b.Path != "Border").ToList();
			// Boxes come in drawing order: the four columns of the 2x2 data, then the box
			// annotation's label, then the image annotation's box. The annotation at Row 5 points
			// past the data and draws nothing, which leaves six boxes in all.
			Box column = boxes[1];
			// the four columns come first; the annotations follow over them
			Assert.Equal(new[] { 0, 1 }, new[] { column.Row, column.Column });
			Box label = boxes[4];
			Assert.Equal(Centre(column), Centre(label));
			Assert.Equal(4, label.Roundness);
			// Percentage 50,50 is the centre of the 400x300 bounds, (200,150). The 40x20 ellipse
			// is centred there, which puts its corner at (180,140).
			Assert.Equal(new Rectangle(180, 140, 40, 20), scene.OfType<Ellipse>().Single().rect);
			List<Line> lines = scene.OfType<Line>().ToList();
			Assert.Equal(new Point(10, 20), lines[0].p1);
			// The line starts at its pixel location (10,20), and its far end is expected 30 pixels
			// right and 30 up, at (40,-10), which is outside the bounds.
			Assert.Equal(new Point(40, -10), lines[0].p2);
			IMapWindow x = (IMapWindow)chart.Core.Grid["X"], y = (IMapWindow)chart.Core.Grid["Y"];
			Assert.Equal(new Point((int)Math.Round(x.Map(1.0)), (int)Math.Round(y.Map(2.0))), lines[1].p1);
			// The 6x4 image is centred on the far end of its line, so its box corner lies 3 pixels
			// left of that point and 2 pixels above it.
			Assert.Equal(new Rectangle(lines[1].p2.X - 3, lines[1].p2.Y - 2, 6, 4), boxes[5].rect);
			Assert.Equal(6, boxes.Count);

			// a box or callout without a text style draws its text in the default style
			box.TextStyle = null;
			CalloutAnnotation callout = new CalloutAnnotation();
			callout.Text = "note";
			callout.TextStyle = null;
			callout.Location = At(LocationType.Pixels, 100, 100);
			chart.Annotations.Annotations.Add(callout);
			// With its text style removed, the label box still sits centred on its column, and the
			// callout with no style is still drawn once.
			Assert.Equal(Centre(column), Centre(ColumnChartTests.Drawn<Box>(chart)[4]));
			Assert.Single(ColumnChartTests.Drawn<Callout>(chart));
		}

		[Fact]
		public void AnAnnotationOnALineChartElementSitsOnItsPoint()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.LineChart, new double[,] { { 1, 4, 2 } });
			CalloutAnnotation callout = new CalloutAnnotation();
			callout.Text = "peak";
			callout.Location.Column = 1;
			chart.Annotations.Annotations.Add(callout);
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			// The callout at column 1 of the single row should sit on the polyline's second
			// vertex. Hit testing there should return the DataPoint itself, not the callout drawn
			// over it.
			DataPoint point = scene.OfType<Polyline>().Single().points[1];
			Assert.Equal(point.point, scene.OfType<Callout>().Single().Origin);
			Assert.Same(point, scene.GetPrimitiveFromPoint(point.point));
		}

		[Fact]
		public void CalloutSitsAboveItsPointOrAtItsManualOffset()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.ColumnChart, new double[,] { { 1, 4 } });
			CalloutAnnotation callout = new CalloutAnnotation();
			callout.Text = "note";
			callout.Location = At(LocationType.Pixels, 100, 100);
			callout.Offset = At(LocationType.Pixels, 10, 20);
			chart.Annotations.Annotations.Add(callout);

			// In automatic mode the Offset is not used. The origin stays at the pixel location and
			// the bubble ends 10 pixels above it, at Y 90, and a point between the two still hits
			// the callout.
			Callout auto = Drawn(chart);
			Assert.Equal(new Point(100, 100), auto.Origin);
			Assert.Equal(90, auto.BubbleRectangle.Bottom);
			Assert.True(auto.HitTest(new Point(100, 95)));

			// Manual mode puts the bubble's top-left corner at the offset (10,20), while the
			// origin stays at the location.
			callout.OffsetMode = LocationOffsetMode.Manual;
			Callout manual = Drawn(chart);
			Assert.Equal(new Point(10, 20), manual.BubbleRectangle.Location);
			Assert.Equal(new Point(100, 100), manual.Origin);

			// a manual offset on a data element puts the bubble's corner at the element
			callout.Offset.Type = LocationType.RowColumn;
			callout.Offset.Column = 1;
			Box column = ColumnChartTests.Drawn<Box>(chart)[1];
			Assert.Equal(Centre(column), Drawn(chart).BubbleRectangle.Location);
		}

		/// <summary>
		/// Builds a new scene graph on each call, so it sees the latest offset settings. Single
		/// fails if the callout is drawn twice or not at all.
		/// </summary>
		private static Callout Drawn(ChartControl chart)
		{
			return ColumnChartTests.Drawn<Callout>(chart).Single();
		}

		[Fact]
		public void AClickOnADataElementRaisesItsDataAndAClickElsewhereNothing()
		{
			ClickableChart chart = Clickable(new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("Q1,Q2\n3,4\n5,6\n"))));
			// an annotation over the column does not take the click
			BoxAnnotation over = new BoxAnnotation();
			over.Text = "over";
			over.Location.Row = 1;
			over.Location.Column = 0;
			chart.Annotations.Annotations.Add(over);
			List<Box> boxes = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds).OfType<Box>().Where(b => b.Path != "Border").ToList();

			// boxes[2] is row 1, column 0, with value 5, and lies under the annotation. The click
			// at (1,1) hits no data, so exactly one event is expected.
			chart.ClickAt(Centre(boxes[2]));
			chart.ClickAt(new Point(1, 1));

			ChartDataEventArgs e = chart.Clicks.Single();
			Assert.Equal(new object[] { 1, 0, 5.0, "ColumnLayer", "Q1" },
				new object[] { e.DataRow, e.DataColumn, e.DataValue, e.LayerID, e.ColumnLabel });
			// The row label can be null for this CSV data, and the event then reports it as an
			// empty string.
			Assert.Equal(chart.Core.Data.GetRowLabel(1) ?? "", e.RowLabel);
		}

		[Fact]
		public void AClickOnTheEdgeOfAScatterSymbolReportsItsPoint()
		{
			ClickableChart chart = Clickable(new double[,] { { 1, 10 }, { 2, 20 }, { 3, 30 } });
			chart.ChartType = ChartType.ScatterChart;
			Point p = ColumnChartTests.Drawn<PointSet>(chart).Single().points[2].point;
			// The third point (row 2) is clicked 5 pixels left and 5 below its centre, still
			// inside the symbol, and then 20 pixels left, outside it. Only the first click is
			// reported, with column 0 and value 3.
			chart.ClickAt(new Point(p.X - 5, p.Y + 5));
			chart.ClickAt(new Point(p.X - 20, p.Y));

			ChartDataEventArgs e = chart.Clicks.Single();
			Assert.Equal(new object[] { 2, 0, 3.0 }, new object[] { e.DataRow, e.DataColumn, e.DataValue });
		}

		[Fact]
		public void DrillDownSwitchesDataAndChartTypeAndDrillPrevGoesBack()
		{
			// the top level is a CSV reader, as the example hands in: going back reads it again
			StreamReader top = new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("Q1,Q2\n1,4\n")));
			double[,] detail = { { 1, 1 }, { 1, 1 }, { 2, 2 } };
			ClickableChart chart = Clickable(top);
			Recorder recorder = new Recorder();
			// The element is keyed by row 0, column 1. A click on the first column (0,0) therefore
			// leaves the chart as it is, and only a click on the second switches to the detail
			// data as a stacked column chart.
			chart.DrillDown.DrillElements = new[] { new DrillElement(new DrillDownID(0, 1), ChartType.StackColumnChart, detail, recorder) };
			Assert.True(chart.DrillDown.Enabled);

			List<Box> boxes = ColumnChartTests.Drawn<Box>(chart);
			chart.ClickAt(Centre(boxes[0]));
			Assert.Equal(ChartType.ColumnChart, chart.ChartType);
			chart.ClickAt(Centre(boxes[1]));
			Assert.Equal(ChartType.StackColumnChart, chart.ChartType);
			Assert.Same(detail, chart.ChartData.DataSource);
			// The detail array has three rows of two values, so the stacked chart draws six boxes.
			Assert.Equal(6, ColumnChartTests.Drawn<Box>(chart).Count);
			Assert.Equal(new[] { "Drill 0,1 StackColumnChart", "PostDrill 0,1" }, recorder.Calls);
			Assert.Equal(1, chart.DrillDown.Depth);

			// Drill.Prev restores the top-level reader and chart type. After that single level
			// back there is nothing left, so DrillBack returns false.
			chart.DrillDown.DrillDownHandler("Drill.Prev", null);
			Assert.Equal(ChartType.ColumnChart, chart.ChartType);
			Assert.Same(top, chart.ChartData.DataSource);
			Assert.Equal(2, ColumnChartTests.Drawn<Box>(chart).Count);
			Assert.False(chart.DrillDown.DrillBack());

			// a cancelling callback still switches but is not told afterwards
			recorder.Cancel = true;
			recorder.Calls.Clear();
			chart.ClickAt(Centre(ColumnChartTests.Drawn<Box>(chart)[1]));
			Assert.Equal(ChartType.StackColumnChart, chart.ChartType);
			Assert.Equal(new[] { "Drill 0,1 StackColumnChart" }, recorder.Calls);
		}

		[Fact]
		public void EngineEventsCarryTheDrawnItemsAndTheInvalidDataMessage()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.ColumnChart, new double[,] { { 1, 4 } });
			BoxAnnotation box = new BoxAnnotation();
			box.Text = "x";
			chart.Annotations.Annotations.Add(box);
			List<bool> hasData = new List<bool>();
			// Rendering to a bitmap raises DrawItem for each item in turn, and the expected list
			// marks only the two column items as having data.
			chart.Core.DrawItem += delegate(object s, ChartDrawItemEventArgs e) { hasData.Add(e.HasData); };
			using (Bitmap bitmap = new Bitmap(400, 300))
			using (Graphics g = Graphics.FromImage(bitmap))
				chart.Core.Render(g, ColumnChartTests.Bounds);
			// the frame, the two columns, the annotation's box and its text
			Assert.Equal(new[] { false, true, true, false, false }, hasData);

			ChartControl mixed = ColumnChartTests.Chart(ChartType.StackColumnChart, new double[,] { { 1, -2 } });
			LabelStyle style = new LabelStyle();
			string message = null;
			// Mixed signs in the stacked chart raise DataInvalid. The handler keeps the message
			// and supplies its own LabelStyle, which the single Text drawn in place of the chart
			// must use.
			mixed.Core.DataInvalid += delegate(object s, ChartDataInvalidEventArgs e) { message = e.Text; e.LabelStyle = style; };
			Text drawn = ColumnChartTests.Drawn<Text>(mixed).Single();
			Assert.False(string.IsNullOrEmpty(message));
			Assert.Same(style, drawn.labelStyle);
		}
	}
}
