/*
 * Tests column and stacked column layout, row and column swapping, value filtering, chart text and
 * the example program, all measured on a 400x300 scene graph. Chart builds a control from a chart
 * type and any data source the example accepts. Drawn builds a fresh scene graph and keeps the
 * primitives of one type, dropping those whose Path is "Border", so the lists hold only chart
 * items in drawing order. AnnotationTests and AxisChartTests reuse Bounds, Chart and Drawn, so
 * changing them changes those tests too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Example;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Chart.Tests
{
	public class ColumnChartTests
	{
		/// <summary>
		/// Pixel numbers asserted across the tests, such as the plot edges at 15 and 285, follow
		/// from this size.
		/// </summary>
		internal static readonly Rectangle Bounds = new Rectangle(0, 0, 400, 300);

		internal static ChartControl Chart(ChartType type, object data)
		{
			ChartControl chart = new ChartControl();
			chart.ChartType = type;
			chart.ChartData.DataSource = data;
			return chart;
		}

		internal static List<T> Drawn<T>(ChartControl chart) where T : Primitive
		{
			return chart.Core.CreateSceneGraph(Bounds).OfType<T>().Where(p => p.Path != "Border").ToList();
		}

		[Fact]
		public void ColumnChartDrawsOneColumnPerCellClusteredByRowWithSpacing()
		{
			ChartControl chart = Chart(ChartType.ColumnChart, new double[,] { { 1, 4 }, { 2, -3 } });
			chart.ColumnChart.ColumnSpacing = 1;
			chart.ColumnChart.SeriesSpacing = 2;
			List<Box> boxes = Drawn<Box>(chart);

			Assert.Equal(4, boxes.Count);
			// 4 columns + 1 column gap per row + 2 series gaps = 8 slots of equal width
			int slot = boxes[0].rect.Width;
			// Row 0's columns take slots 0 and 2, with a one-slot column gap between them. The
			// two-slot series gap then moves row 1's columns to slots 5 and 7.
			Assert.Equal(new[] { 0, 2, 5, 7 }, boxes.Select(b => (int)Math.Round((b.rect.X - boxes[0].rect.X) / (double)slot)).ToArray());
			Assert.True(boxes[1].rect.Height > boxes[0].rect.Height);
			// the negative value hangs below the zero line where the others stand on it
			Assert.Equal(boxes[0].rect.Bottom, boxes[3].rect.Top);
			// The two columns of a row share a fill while the rows differ, so colour follows the
			// row.
			Assert.Equal(boxes[0].PE.Fill, boxes[1].PE.Fill);
			Assert.NotEqual(boxes[0].PE.Fill, boxes[2].PE.Fill);
		}

		[Fact]
		public void SwappedDataDrawsEachRealColumnAsARow()
		{
			ChartControl chart = Chart(ChartType.ColumnChart, new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("Apples,Pears,Plums\n4,10,6\n8,2,12\n"))));
			Func<string> cells = () => string.Join(";", Drawn<Box>(chart).Select(b => b.Row + "," + b.Column + "=" + b.Value));
			string unswapped = cells();
			chart.ChartData.SwapRowsAndColumns = true;
			// When swapped, the three CSV columns become rows 0 to 2, and their headers become the
			// row labels.
			Assert.Equal("0,0=4;0,1=8;1,0=10;1,1=2;2,0=6;2,1=12", cells());
			Assert.Equal(new object[] { "Apples", "Pears", "Plums" }, new[] { chart.Core.Data.GetRowLabel(0), chart.Core.Data.GetRowLabel(1), chart.Core.Data.GetRowLabel(2) });
			chart.ChartData.SwapRowsAndColumns = false;
			// Turning the swap off restores the first order, and there are six cells either way.
			Assert.Equal(unswapped, cells());
			Assert.Equal(6, unswapped.Split(';').Length);
		}

		[Fact]
		public void StackColumnChartStacksEachRowAndRejectsMixedSigns()
		{
			List<Box> boxes = Drawn<Box>(Chart(ChartType.StackColumnChart, new double[,] { { 1, 2 }, { 3, 1 } }));
			Assert.Equal(4, boxes.Count);
			Assert.Equal(boxes[0].rect.X, boxes[1].rect.X);
			Assert.Equal(boxes[0].rect.Top, boxes[1].rect.Bottom);
			Assert.NotEqual(boxes[0].rect.X, boxes[2].rect.X);

			// negative stacks hang from zero at the top, the most negative row total (-4) spans the plot
			List<Box> negative = Drawn<Box>(Chart(ChartType.StackColumnChart, new double[,] { { -1, -2 }, { -3, -1 } }));
			Assert.Equal(new[] { 15, 15 }, new[] { negative[0].rect.Top, negative[2].rect.Top });
			Assert.Equal(negative[0].rect.Bottom, negative[1].rect.Top);
			Assert.Equal(285, negative[3].rect.Bottom);
			Assert.True(negative.All(b => b.rect.Height > 0));

			// a 100% stack leaves a column that sums to zero at zero
			ChartControl complete = Chart(ChartType.StackColumnChart, new double[,] { { 0, 0 }, { 1, 3 } });
			complete.StackChart.StackStyle = StackStyle.Complete;
			List<Box> full = Drawn<Box>(complete);
			// Row 0 sums to zero, so both its boxes have no height at 285. Row 1 is scaled to fill
			// the plot, and its top box reaches 15.
			Assert.Equal(new[] { 285, 285, 285, 15 }, new[] { full[0].rect.Bottom, full[0].rect.Top, full[1].rect.Top, full[3].rect.Top });

			ChartControl mixed = Chart(ChartType.StackColumnChart, new double[,] { { 1, -2 }, { 3, 1 } });
			SceneGraph scene = mixed.Core.CreateSceneGraph(Bounds);
			// Mixed signs in a row replace the chart with one Text and no data boxes.
			Assert.Single(scene.OfType<Text>());
			Assert.Empty(scene.OfType<Box>().Where(b => b.Path != "Border"));
		}

		[Fact]
		public void UseMinMaxDrawsOnlyValuesInRange()
		{
			ChartControl chart = Chart(ChartType.ColumnChart, new double[,] { { 1, 5, 9 } });
			chart.ChartData.MinValue = 2;
			chart.ChartData.MaxValue = 8;
			chart.ChartData.UseMinMax = true;
			// Only the value inside MinValue..MaxValue is drawn, since 1 and 9 fall outside 2..8.
			Assert.Equal(new object[] { 5.0 }, Drawn<Box>(chart).Select(b => b.Value).ToArray());
		}

		[Fact]
		public void TheWindowsChartDataRowExpandsAndItsEditsReachTheChart()
		{
			ChartControl chart = Chart(ChartType.ColumnChart, new double[,] { { 1, 5, 9 } });
			using (MainForm form = new MainForm(chart))
			{
				// The form is shown so that the PropertyGrid builds its items. The ChartData row
				// is then found by walking down from the root and expanded to reach its four
				// properties.
				form.Show();
				PropertyGrid grid = form.Controls.OfType<PropertyGrid>().Single();
				GridItem root = grid.SelectedGridItem;
				while (root.Parent != null)
					root = root.Parent;
				GridItem data = Items(root).Single(i => i.Label == "ChartData");
				data.Expanded = true;
				grid.Refresh();
				Assert.Equal(new[] { "MaxValue", "MinValue", "SwapRowsAndColumns", "UseMinMax" }, data.GridItems.Cast<GridItem>().Select(i => i.Label).OrderBy(l => l).ToArray());
				// Values set through the property descriptors, as the grid sets them, must reach
				// the chart. With a maximum of 8 and the filter on, 9 is dropped.
				data.GridItems["MaxValue"].PropertyDescriptor.SetValue(data.Value, 8.0);
				data.GridItems["UseMinMax"].PropertyDescriptor.SetValue(data.Value, true);
				Assert.Equal(new object[] { 1.0, 5.0 }, Drawn<Box>(chart).Select(b => b.Value).ToArray());
			}
		}

		private static IEnumerable<GridItem> Items(GridItem item)
		{
			// Lists an item and all its descendants, depth first.
			return new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(Items));
		}

		[Fact]
		public void ChartTextPutsALabelOnEachMatchingColumn()
		{
			ChartControl chart = Chart(ChartType.ColumnChart, new double[,] { { 1, 2 }, { 3, 4 } });
			ChartTextAppearance text = new ChartTextAppearance();
			// Row 1 matches the two columns of that row, so two labels are drawn.
			text.Row = 1;
			chart.ColumnChart.ChartText.Add(text);
			Assert.Equal(2, Drawn<Text>(chart).Count);

			System.Collections.Hashtable env = new System.Collections.Hashtable();
			env[DefaultConstants.ENV_DATA_VALUE] = 2.5;
			// replaceKeywords fills <key:format> with the formatted value, here 0.00 giving 2.50,
			// and fills a bare <key> with the plain value.
			Assert.Equal("v=2.50 (2.5)", LabelFormatter.replaceKeywords(env, "v=<" + DefaultConstants.ENV_DATA_VALUE + ":0.00> (<" + DefaultConstants.ENV_DATA_VALUE + ">)"));
		}

		[Fact]
		public void ExampleDrawsAChartFromACsvFileToAPng()
		{
			string csv = Path.GetTempFileName() + ".csv", png = Path.GetTempFileName() + ".png";
			File.WriteAllText(csv, "Q1,Q2\n3,4\n5,6\n");
			// Main returns 0 on success, and the PNG is expected to be 800 pixels wide.
			Assert.Equal(0, Program.Main(new[] { "ColumnChart", csv, "--png", png }));
			using (Bitmap image = new Bitmap(png))
			{
				Assert.Equal(800, image.Width);
				// The fill colour of row 0, column 0 comes from a separate chart's colour model.
				// The scan samples every fourth pixel in both directions and passes if any sampled
				// pixel matches that colour.
				Color fill = Chart(ChartType.ColumnChart, new double[,] { { 1 } }).Core.ColorModel.getFillColor(0, 0, 0);
				bool found = false;
				for (int x = 0; x < image.Width && !found; x += 4)
					for (int y = 0; y < image.Height && !found; y += 4)
						found = image.GetPixel(x, y).ToArgb() == fill.ToArgb();
				Assert.True(found);
			}
		}
	}
}
