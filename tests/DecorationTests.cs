/*
 * Checks chart decorations on a small column chart: titles, border, background image, custom skin,
 * effects and overrides. Some checks read the scene graph: the data columns are the Box primitives
 * with a non-negative Row, and effects add PathShape primitives. Other checks render into a white
 * bitmap the size of ColumnChartTests.Bounds and read pixels. Ink measures where anything was
 * drawn, and Same compares two renders pixel by pixel. Each test changes one chart between
 * renders, so later assertions in a test depend on the settings made before them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using Example;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Effects;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Chart.Tests
{
	public class DecorationTests
	{
		/// <summary>
		/// Two rows by two columns, so the column chart draws four data columns.
		/// </summary>
		private static readonly double[,] Values = { { 1, 2 }, { 3, 4 } };

		private static ChartControl Chart()
		{
			return ColumnChartTests.Chart(ChartType.ColumnChart, Values);
		}

		/// <summary>
		/// Clearing to white first lets Ink treat White as the background and see only what the
		/// chart drew.
		/// </summary>
		private static Bitmap Render(ChartControl chart)
		{
			Bitmap image = new Bitmap(ColumnChartTests.Bounds.Width, ColumnChartTests.Bounds.Height);
			using (Graphics g = Graphics.FromImage(image))
			{
				g.Clear(Color.White);
				chart.Core.Render(g, ColumnChartTests.Bounds);
			}
			return image;
		}

		/// <summary>
		/// Returns the tightest rectangle around every pixel in the area that differs from the
		/// background, or Rectangle.Empty when none does. Right and bottom are exclusive, so a
		/// single pixel found at (3, 4) gives X 3, Y 4, width 1, height 1.
		/// </summary>
		private static Rectangle Ink(Bitmap image, Rectangle area, Color background)
		{
			int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
			for (int x = area.Left; x < area.Right; x++)
				for (int y = area.Top; y < area.Bottom; y++)
					if (image.GetPixel(x, y).ToArgb() != background.ToArgb())
					{
						left = Math.Min(left, x); top = Math.Min(top, y);
						right = Math.Max(right, x); bottom = Math.Max(bottom, y);
					}
			return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
		}

		/// <summary>
		/// Both bitmaps are expected to have the same size, as Render makes them; only the extent
		/// of a is walked.
		/// </summary>
		private static bool Same(Bitmap a, Bitmap b)
		{
			for (int x = 0; x < a.Width; x++)
				for (int y = 0; y < a.Height; y++)
					if (a.GetPixel(x, y) != b.GetPixel(x, y))
						return false;
			return true;
		}

		private static List<Box> Columns(SceneGraph scene)
		{
			// The frame and other non-data boxes carry a negative Row, so this keeps only the data
			// columns.
			return scene.OfType<Box>().Where(b => b.Row >= 0).ToList();
		}

		[Fact]
		public void TitlesTakeTheirExtentsFromThePlotReplaceKeywordsAndTurnOnTheSides()
		{
			ChartControl chart = Chart();
			// No border, so the title extents and margins are measured from the edge of the
			// bounds.
			chart.Border.Thickness = 0;
			chart.TitleTop.Visible = true;
			chart.TitleTop.Extent = 40;
			chart.TitleTop.Text = "Sales <YEAR>";
			// The <YEAR> keyword in the title text is replaced from the chart's environment at
			// render time.
			chart.Core.Environment["YEAR"] = 2024;
			chart.TitleLeft.Visible = true;
			chart.TitleLeft.Extent = 30;
			chart.TitleLeft.Text = "A long side title";

			List<Box> columns = Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds));
			// the chart keeps its 10-pixel margin inside what the titles leave, and a hidden title keeps 5 pixels
			Assert.Equal(40 + 10, columns.Min(b => b.rect.Top));
			Assert.Equal(30 + 10, columns.Min(b => b.rect.Left));
			// The assertions assume 400-pixel-wide bounds. The right edge is 400 minus the 5 kept
			// by the hidden right title, minus the 10-pixel margin.
			Assert.Equal(400 - 5 - 10, columns.Max(b => b.rect.Right));

			Bitmap image = Render(chart);
			Rectangle top = Ink(image, new Rectangle(0, 0, 400, 40), Color.White);
			// The left band starts under the 40-pixel top title and runs 255 pixels, down to 5
			// above the 300-pixel bottom kept by the hidden bottom title.
			Rectangle side = Ink(image, new Rectangle(0, 40, 30, 255), Color.White);
			Assert.True(top.Width > top.Height);
			// The left title is drawn rotated, so its ink is more than twice as tall as it is
			// wide.
			Assert.True(side.Height > 2 * side.Width);
			// centred along the height of the side band
			Assert.InRange(side.Top + side.Height / 2, 40 + 255 / 2 - 6, 40 + 255 / 2 + 6);
			// the left title reads upward, so Near starts it at the bottom of its band
			Assert.Single(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds).OfType<Text>(), t => t.GetLabelStyle().Orientation == TextOrientation.VerticalLeftFacing);
			chart.TitleLeft.HorizontalAlign = StringAlignment.Near;
			Rectangle near = Ink(Render(chart), new Rectangle(0, 40, 30, 255), Color.White);
			// With Near, the rotated text ends within 10 pixels of the band's bottom.
			Assert.InRange(near.Bottom, 40 + 255 - 10, 40 + 255);
			// Center is restored so the renders below can be compared with the first image.
			chart.TitleLeft.HorizontalAlign = StringAlignment.Center;

			chart.TitleTop.Text = "Sales 2024";
			// Literal text that matches the substituted keyword draws identically to it.
			Assert.True(Same(image, Render(chart)));
			chart.TitleTop.Text = "Sales <YEAR>";
			chart.Core.Environment["YEAR"] = 1999;
			// Changing only the environment value changes the drawing, so the substitution is
			// redone on each render.
			Assert.False(Same(image, Render(chart)));
		}

		[Fact]
		public void BestFitGrowsTheTitleAndAlignmentMovesIt()
		{
			ChartControl chart = Chart();
			chart.Border.Thickness = 0;
			chart.TitleBottom.Visible = true;
			chart.TitleBottom.Extent = 60;
			chart.TitleBottom.Text = "Bottom";
			// The bottom title's 60-pixel extent occupies the last 60 rows of the 300-pixel
			// bounds.
			Rectangle band = new Rectangle(0, 240, 400, 60);
			Rectangle plain = Ink(Render(chart), band, Color.White);
			chart.TitleBottom.HorizontalAlign = StringAlignment.Far;
			Rectangle far = Ink(Render(chart), band, Color.White);
			chart.TitleBottom.FontSizeBestFit = true;
			Rectangle fitted = Ink(Render(chart), band, Color.White);

			// Far alignment moves the ink more than 100 pixels to the right.
			Assert.True(far.Left > plain.Left + 100);
			// Best fit more than doubles the text height yet keeps it inside the band.
			Assert.True(fitted.Height > 2 * plain.Height);
			Assert.True(fitted.Height <= 60 && fitted.Width <= 400);
		}

		[Fact]
		public void BorderDrawsFrameBackgroundRoundCornersDashesAndRaisedSurface()
		{
			ChartControl chart = Chart();
			chart.BackColor = Color.LightYellow;
			chart.Border.Thickness = 4;
			chart.Border.Color = Color.Navy;
			Bitmap image = Render(chart);
			// The 4-pixel frame covers the corner and the left edge, while (8, 8) lies inside it
			// on the back colour.
			Assert.Equal(Color.Navy.ToArgb(), image.GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.Navy.ToArgb(), image.GetPixel(2, 150).ToArgb());
			Assert.Equal(Color.LightYellow.ToArgb(), image.GetPixel(8, 8).ToArgb());

			chart.Border.CornerRadius = 30;
			// A 30-pixel radius rounds the corner off, leaving the bitmap's white at (1, 1).
			Assert.Equal(Color.White.ToArgb(), Render(chart).GetPixel(1, 1).ToArgb());

			chart.Border.DrawStyle = LineDrawStyle.Dash;
			image = Render(chart);
			// Counts navy along the top edge over x 40 to 359, clear of the rounded corners;
			// dashes should leave between 100 and 300 of these 320 pixels navy.
			int navy = Enumerable.Range(40, 320).Count(x => image.GetPixel(x, 1).ToArgb() == Color.Navy.ToArgb());
			Assert.InRange(navy, 100, 300);

			// LightYellow is 255, 255, 224; taking 40 from each channel gives the expected 215,
			// 215, 184.
			chart.Border.Raised = true;
			// a light background is darkened by 40 on each channel
			Assert.Equal(Color.FromArgb(215, 215, 184).ToArgb(), Render(chart).GetPixel(100, 12).ToArgb());
		}

		[Fact]
		public void BackgroundImageFollowsItsFitStyle()
		{
			// A 20 by 20 tile with its left half blue and its right half red.
			Bitmap tile = new Bitmap(20, 20);
			using (Graphics g = Graphics.FromImage(tile))
			{
				g.Clear(Color.Red);
				g.FillRectangle(Brushes.Blue, 0, 0, 10, 20);
			}
			// Renders one 100 by 100 box filled with the tile; stroke width 0 keeps an outline
			// from covering the sampled pixels.
			Func<ImageFitStyle, Bitmap> draw = fit =>
			{
				Box box = new Box(new Rectangle(0, 0, 100, 100));
				box.PE.ElementType = PaintElementType.Image;
				box.PE.FillImage = tile;
				box.PE.ImageFitStyle = fit;
				box.PE.StrokeWidth = 0;
				Bitmap image = new Bitmap(100, 100);
				using (Graphics g = Graphics.FromImage(image))
				{
					g.Clear(Color.White);
					box.Render(g);
				}
				return image;
			};
			Bitmap stretched = draw(ImageFitStyle.Stretched), centered = draw(ImageFitStyle.Centered), tiled = draw(ImageFitStyle.Tiled);
			// Stretched scales the tile to 100 pixels, so blue covers x below 50 and red the rest.
			Assert.Equal(Color.Blue.ToArgb(), stretched.GetPixel(40, 5).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), stretched.GetPixel(60, 95).ToArgb());
			// Centered leaves the tile at 20 pixels in the middle, x 40..60: white outside it,
			// blue at 45, red at 55.
			Assert.Equal(Color.White.ToArgb(), centered.GetPixel(5, 5).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), centered.GetPixel(45, 50).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), centered.GetPixel(55, 50).ToArgb());
			// Tiled repeats every 20 pixels: x 25 falls in the blue half of the second tile and x
			// 35 in its red half.
			Assert.Equal(Color.Blue.ToArgb(), tiled.GetPixel(25, 75).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), tiled.GetPixel(35, 75).ToArgb());

			ChartControl chart = Chart();
			chart.BackgroundImage = tile;
			chart.BackgroundImageStyle = ImageFitStyle.Tiled;
			// The chart background is tiled the same way, so x 5 is in the blue half of a tile.
			Assert.Equal(Color.Blue.ToArgb(), Render(chart).GetPixel(5, 150).ToArgb());
		}

		[Fact]
		public void CustomSkinPaintsByRowOrByColumnAndOnlyWhenChosen()
		{
			ChartControl chart = Chart();
			PaintElement red = new PaintElement(Color.Red), blue = new PaintElement(Color.Blue), green = new PaintElement(Color.Green);
			chart.Skin.PEs.Add(red);
			chart.Skin.PEs.Add(blue);
			chart.Skin.PEs.Add(green);
			List<Box> columns = Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds));
			// The skin holds elements, but the colour model is not CustomSkin yet, so no column
			// uses them.
			Assert.DoesNotContain(columns, b => b.PE == red || b.PE == blue);

			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			// Removing green leaves two elements, so the columns alternate between red and blue.
			chart.Skin.PEs.Remove(green);
			columns = Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds));
			// Row-wise application picks the element by row: even rows red, odd rows blue.
			Assert.True(columns.All(b => b.PE == (b.Row % 2 == 0 ? red : blue)));
			Assert.Equal(2, columns.Select(b => b.PE).Distinct().Count());

			chart.Skin.ApplyRowWise = false;
			columns = Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds));
			// Turning row-wise off picks the element by column instead.
			Assert.True(columns.All(b => b.PE == (b.Column % 2 == 0 ? red : blue)));
			// the frame is tied to no data row or column and keeps its own look
			Assert.NotEqual(red, chart.Core.Scene.OfType<Box>().First().PE);

			chart.Skin.PEs.Clear();
			// With an empty skin the columns fall back to colours that are not the skin's.
			Assert.DoesNotContain(Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds)), b => b.PE == red || b.PE == blue);
		}

		[Fact]
		public void EachEnabledEffectChangesTheDrawingAndLeavesTheSkinAlone()
		{
			ChartControl chart = Chart();
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			PaintElement skin = new PaintElement(Color.SteelBlue);
			chart.Skin.PEs.Add(skin);
			// The reference render with the SteelBlue skin and no effects.
			Bitmap plain = Render(chart);

			GradientEffect gradient = new GradientEffect(chart);
			chart.Effects.Add(gradient);
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			// The gradient turns each column's element into a gradient whose stop colour is the
			// skin colour brightened by 80. The skin's own element is expected to stay a solid
			// fill.
			Assert.True(Columns(scene).All(b => b.PE.ElementType == PaintElementType.Gradient && b.PE.FillStopColor == MiscFunctions.BrightenColor(Color.SteelBlue, 80)));
			Assert.Equal(PaintElementType.SolidFill, skin.ElementType);
			Assert.False(Same(plain, Render(chart)));
			// Each effect is removed before the next is added, so only one effect is active at a
			// time.
			chart.Effects.Remove(gradient);

			chart.Effects.Add(new TextureEffect(chart));
			Assert.True(Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds)).All(b => b.PE.ElementType == PaintElementType.Texture));
			chart.Effects.RemoveAt(0);

			chart.Effects.Add(new ShadowEffect(chart));
			scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			List<Box> columns = Columns(scene);
			int first = scene.IndexOf(columns[0]);
			// The shadow adds one PathShape per column, four in all. Each sits before the first
			// column in scene order, so it is drawn beneath the columns, black at opacity 80.
			Assert.Equal(4, scene.OfType<PathShape>().Count());
			Assert.True(scene.OfType<PathShape>().All(s => scene.IndexOf(s) < first && s.PE.Fill == Color.Black && s.PE.FillOpacity == 80));
			using (GraphicsPath shadow = scene.OfType<PathShape>().First().GetOutline())
				Assert.Equal(new RectangleF(columns[0].rect.X + 4, columns[0].rect.Y + 4, columns[0].rect.Width, columns[0].rect.Height), shadow.GetBounds());
			chart.Effects.RemoveAt(0);

			chart.Effects.Add(new ThreeDEffect(chart));
			scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			foreach (Box column in Columns(scene))
			{
				// ThreeD puts a PathShape immediately before each column; its outline reaches 8
				// pixels above and 8 to the right of the front rectangle.
				PathShape side = (PathShape)scene[scene.IndexOf(column) - 1];
				using (GraphicsPath path = side.GetOutline())
				{
					Assert.Equal(new RectangleF(column.rect.X, column.rect.Y - 8, column.rect.Width + 8, column.rect.Height + 8), path.GetBounds());
					// the band covers the sides, not the front's inside
					Assert.True(path.IsVisible(column.rect.Right + 4, column.rect.Bottom - 10));
					Assert.False(path.IsVisible(column.rect.X + column.rect.Width / 2, column.rect.Y + column.rect.Height / 2));
				}
			}
			Assert.False(Same(plain, Render(chart)));

			((Effect)chart.Effects[0]).Enabled = false;
			// Disabling the one effect brings back the plain drawing.
			Assert.True(Same(plain, Render(chart)));
			((Effect)chart.Effects[0]).Enabled = true;
			chart.Effects.Enabled = false;
			// Disabling the whole collection does the same, even with the effect itself enabled.
			Assert.True(Same(plain, Render(chart)));
		}

		[Fact]
		public void ShadowAndThreeDFollowTheAreasOfAnAreaChartAndNotItsLines()
		{
			// A spline area chart draws the areas as two polygons along with lines; the effects
			// should follow only the polygons.
			ChartControl chart = ColumnChartTests.Chart(ChartType.SplineAreaChart, Values);
			chart.Effects.Add(new ShadowEffect(chart));
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			List<Polygon> areas = scene.OfType<Polygon>().ToList();
			List<PathShape> shadows = scene.OfType<PathShape>().ToList();
			Assert.Equal(2, areas.Count);
			Assert.Equal(2, shadows.Count);
			// The nth shadow belongs to the nth area by scene order, each offset 4, 4 from its
			// area's bounds.
			for (int n = 0; n < areas.Count; n++)
				using (GraphicsPath area = areas[n].GetOutline(), shadow = shadows[n].GetOutline())
				{
					RectangleF bounds = area.GetBounds();
					bounds.Offset(4, 4);
					Assert.Equal(bounds, shadow.GetBounds());
				}
			chart.Effects.RemoveAt(0);

			chart.Effects.Add(new ThreeDEffect(chart));
			scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			Assert.Equal(2, scene.OfType<PathShape>().Count());
			// Each area polygon has its 3D PathShape directly before it in the scene.
			Assert.True(scene.OfType<Polygon>().All(p => scene[scene.IndexOf(p) - 1] is PathShape));
		}

		[Fact]
		public void EnabledOverridePaintsTheShapesItMatches()
		{
			ChartControl chart = Chart();
			Override ov = new Override();
			ov.Row = 1;
			ov.Column = 0;
			ov.PE = new PaintElement(Color.HotPink);
			chart.Override.Add(ov);
			List<Box> columns = Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds));
			// Row 1 and column 0 together match exactly one data column.
			Assert.Equal(new[] { "1,0" }, columns.Where(b => b.PE == ov.PE).Select(b => b.Row + "," + b.Column).ToArray());

			ov.Row = -1;
			columns = Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds));
			// Row -1 matches every row, so both columns in column 0 get the override, but the
			// frame does not.
			Assert.Equal(new[] { 0, 0 }, columns.Where(b => b.PE == ov.PE).Select(b => b.Column).ToArray());
			Assert.NotEqual(ov.PE, chart.Core.Scene.OfType<Box>().First().PE);

			ov.Enabled = false;
			// A disabled override paints nothing.
			Assert.DoesNotContain(Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds)), b => b.PE == ov.PE);
			ov.Enabled = true;
			chart.Override.Enabled = false;
			// Disabling the collection has the same effect, even with the override itself enabled.
			Assert.DoesNotContain(Columns(chart.Core.CreateSceneGraph(ColumnChartTests.Bounds)), b => b.PE == ov.PE);
		}
	}
}
