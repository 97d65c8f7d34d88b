/*
 * Draws a heat map from a grid of values, with the row index running along the horizontal axis and
 * the column index up the vertical one, so each pair of neighbouring rows and columns bounds one
 * cell. Each corner value becomes a colour between the appearance's start and end colours,
 * according to where the value sits in the data range. PaintCell fills a cell by recursive
 * quartering, blending its four corner colours into many small borderless boxes. A second pass
 * then places the configured text labels at the data points, formatting each through the chart
 * environment's data value, which putText overwrites for every label.
 */
#region Using directives

using Infragistics.UltraChart.Core.Primitives;
using System.Drawing;
using Infragistics.UltraChart.Resources;
using C=Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

#endregion

namespace Infragistics.UltraChart.Core.Layers {

	public class HeatMapLayer : ChartLayer {

		#region CTor

		public HeatMapLayer(IChartComponent component, ChartCore core) : base(component, core) {

		}		

		#endregion CTor

		#region GetAppearance

		public override ChartAppearance GetAppearance() {
			return component.GetChartAppearance(ChartAppearanceTypes.HeatMap);
		}

		#endregion GetAppearance

		/// <summary>
		/// Selects the cell corner at which DrawText places a label; each corner pairs with one
		/// slot of the array from getAllFourPointValues.
		/// </summary>
		internal enum TextPosition {TOP_LEFT=1, TOP_RIGHT=2, BOTTOM_LEFT=3, BOTTOM_RIGHT=4};

		#region FillSceneGraph

		/// <summary>
		/// Largest side, in pixels, of the boxes a cell is split into.
		/// </summary>
		private const int LeafSize = 6;

		/// <summary>
		/// Rows run along X and columns up Y; the cell between rows i, i+1 and columns j-1, j is
		/// painted from the colours of its four corner values, and every data point gets the
		/// matching ChartText labels once, at the cell corner where it lies.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene) {
			base.FillSceneGraph(scene);
			HeatMapChartAppearance heatMapApp = (HeatMapChartAppearance)this.GetAppearance();
			IAdvanceAxis X = (IAdvanceAxis)Grid["X"];
			IAdvanceAxis Y = (IAdvanceAxis)Grid["Y"];
			// Y maps its minimum to the bottom pixel and its maximum to the top, so a larger
			// column index sits higher and the cell for column j lies above column j-1.
			X.MapMinimum = outerBounds.Left;
			X.MapMaximum = outerBounds.Right;
			Y.MapMinimum = outerBounds.Bottom;
			Y.MapMaximum = outerBounds.Top;
			int rows = data.GetRowCount();
			int columns = data.GetColumnCount();
			// Each row and column index lands on an axis point, so the cells lie between points:
			// with 4 rows and 3 columns the loops below paint 3 × 2 = 6 cells.
			X.Maximum = (double)(rows - 1);
			X.Minimum = 0.0;
			Y.Maximum = (double)(columns - 1);
			Y.Minimum = 0.0;
			Color start = heatMapApp.StartColor;
			Color end = heatMapApp.EndColor;
			for (int i = 0; i < rows - 1; i++) {
				for (int j = 1; j < columns; j++) {
					Rectangle cell = CellBounds(X, Y, i, j);
					int subsets = 1;
					// Counts how often the longer side can be halved while it stays above 2 ×
					// LeafSize, and PaintCell quarters that many times. For a 50-pixel cell, 50 →
					// 25 → 12 stops, so subsets is 3, which gives 4³ = 64 boxes whose sides round
					// to 25, 13 and then 7 pixels.
					for (int size = System.Math.Max(cell.Width, cell.Height); size > 2 * LeafSize; size /= 2) {
						subsets++;
					}
					// The corner colours are taken from point (i, j) at top left, (i+1, j) at top
					// right, (i, j-1) at bottom left and (i+1, j-1) at bottom right.
					PaintCell(scene, cell,
						GetAltitudeColor(start, end, data.GetValue(i, j)), GetAltitudeColor(start, end, data.GetValue(i+1, j)),
						GetAltitudeColor(start, end, data.GetValue(i, j-1)), GetAltitudeColor(start, end, data.GetValue(i+1, j-1)),
						subsets, i, j, X, Y);
				}
			}
			// Labels come in their own pass, so all of them are added to the scene after every
			// box. Each cell labels its bottom-left point, the last row of cells adds
			// bottom-right, the top cells add top-left and the final cell adds top-right, so each
			// point is labelled once. With 3 × 3 data the bottom-left calls cover (0,0), (0,1),
			// (1,0) and (1,1), and the edge cases add (2,0), (2,1), (0,2), (1,2) and (2,2).
			for (int i = 0; i < rows - 1; i++) {
				for (int j = 1; j < columns; j++) {
					Rectangle cell = CellBounds(X, Y, i, j);
					object[] vals = getAllFourPointValues(i, j);
					DrawText(scene, cell, TextPosition.BOTTOM_LEFT, vals, i, j-1, heatMapApp);
					if (i == rows - 2) {
						DrawText(scene, cell, TextPosition.BOTTOM_RIGHT, vals, i+1, j-1, heatMapApp);
					}
					if (j == columns - 1) {
						DrawText(scene, cell, TextPosition.TOP_LEFT, vals, i, j, heatMapApp);
					}
					if (i == rows - 2 && j == columns - 1) {
						DrawText(scene, cell, TextPosition.TOP_RIGHT, vals, i+1, j, heatMapApp);
					}
				}
			}
		}

		/// <summary>
		/// The cell between rows i, i+1 and columns j-1, j.
		/// </summary>
		private static Rectangle CellBounds(IAdvanceAxis X, IAdvanceAxis Y, int i, int j) {
			int left = (int)X.Map((double)i);
			int top = (int)Y.Map((double)j);
			return new Rectangle(left, top, (int)X.Map((double)(i+1)) - left, (int)Y.Map((double)(j-1)) - top);
		}

		#endregion FillSceneGraph

		//returns the values at the four corners of the cell given row and col
		private object[] getAllFourPointValues(int row, int col) {
			// The order matches the TextPosition slots used by DrawText: top left (row, col), top
			// right (row+1, col), bottom left (row, col-1), bottom right (row+1, col-1).
			object[] vals = new object[4];
			vals[0] = (object)data.GetValue(row, col);
			vals[1] = (object)data.GetValue(row+1, col);
			vals[2] = (object)data.GetValue(row, col-1);
			vals[3] = (object)data.GetValue(row+1, col-1);
			
			return vals;
		}

		/// <summary>
		/// Splits the rectangle into quadrants and gives each one its own corner colours: the
		/// parent's corner, the two edge midpoints beside it and the centre, all averaged by
		/// ScaleColor. While subsets is above 1 each quadrant recurses with one less; at 1 each
		/// quadrant becomes a box. A shared edge gets the same colours from both sides, so the
		/// blend runs on across quadrant borders.
		/// </summary>
		protected void PaintCell(SceneGraph scene, Rectangle cell, Color topLeftColor, Color topRightColor, Color bottomLeftColor, Color bottomRightColor, int subsets, int i, int j, IAdvanceAxis X, IAdvanceAxis Y) {
			Color centerTopBottom = ScaleColor(topLeftColor, bottomRightColor);
			Color centerLeftRight = ScaleColor(bottomLeftColor, topRightColor);
			// The centre is the average of the two diagonal averages; corner reds of 0 (top left),
			// 100, 100 and 200 (bottom right) give diagonals of 100 and 100, so the centre red is
			// 100.
			Color centerColor = ScaleColor(centerTopBottom, centerLeftRight);
			Color midTopColor = ScaleColor(topLeftColor, topRightColor);
			Color midLeftColor = ScaleColor(topLeftColor, bottomLeftColor);
			Color midRightColor = ScaleColor(topRightColor, bottomRightColor);
			Color midBottomColor = ScaleColor(bottomLeftColor, bottomRightColor);
			// Halves round up and the right and bottom quadrants reuse the same half, so a 7-pixel
			// side gives two 4-pixel halves that start at offsets 0 and 4.
			int halfWidth = (int)(((double)cell.Width)/2+0.5);
			int halfHeight = (int)(((double)cell.Height)/2+0.5);
			Rectangle topLeftRect = new Rectangle(cell.Left, cell.Top, halfWidth, halfHeight);
			Rectangle topRightRect = new Rectangle(cell.Left+halfWidth, cell.Top, halfWidth, halfHeight);
			Rectangle bottomLeftRect = new Rectangle(cell.Left, cell.Top+halfHeight, halfWidth, halfHeight);
			Rectangle bottomRightRect = new Rectangle(cell.Left+halfWidth, cell.Top+halfHeight, halfWidth, halfHeight);
			
			if (subsets > 1) {
				PaintCell(scene, topLeftRect, topLeftColor, midTopColor, midLeftColor, centerColor, subsets-1, i, j, X, Y);
			} else {
				// A leaf is one flat colour, the average of (corner + centre)/2 and the average of
				// the two adjacent midpoints. The transparent stroke hides any outline, and the
				// opacity is the blended alpha, which ScaleColor and GetAltitudeColor both take
				// from the start colour.
				Box c = new Box(topLeftRect);
				Color color = ScaleColor(topLeftColor, centerColor);
				Color color2 = ScaleColor(midTopColor, midLeftColor);
				Color fillColor = ScaleColor(color, color2);
				c.PE.Fill = fillColor;
				c.PE.FillOpacity = fillColor.A;
				c.PE.Stroke = Color.Transparent;
				c.PE.StrokeOpacity = 0;
				// Boxes at every depth carry the whole cell's row i, column j and four corner
				// values, so each box of one cell reports the same data.
				c.Row = i;
				c.Column = j;
				c.Caps = PCaps.Skin;
				c.Chart = this.ChartCore.ChartType;
				c.Layer = this;
				c.Value = getAllFourPointValues(i, j);
				c.Path = this.Path;
				scene.Add(c);
			}

			if (subsets > 1) {
				PaintCell(scene, topRightRect, midTopColor, topRightColor, centerColor, midRightColor, subsets-1, i, j, X, Y);
			} else {
				Box c = new Box(topRightRect);
				Color color = ScaleColor(topRightColor, centerColor);
				Color color2 = ScaleColor(midTopColor, midRightColor);
				Color fillColor = ScaleColor(color, color2);
				c.PE.Fill = fillColor;
				c.PE.FillOpacity = fillColor.A;
				c.PE.Stroke = Color.Transparent;
				c.PE.StrokeOpacity = 0;
				c.Row = i;
				c.Column = j;
				c.Caps = PCaps.Skin;	
				c.Chart = this.ChartCore.ChartType;
				c.Layer = this;
				c.Value = getAllFourPointValues(i, j);
				c.Path = this.Path;
				scene.Add(c);
			}

			if (subsets > 1) {
				PaintCell(scene, bottomLeftRect, midLeftColor, centerColor, bottomLeftColor, midBottomColor, subsets-1, i, j, X, Y);
			} else {
				Box c = new Box(bottomLeftRect);
				Color color = ScaleColor(bottomLeftColor, centerColor);
				Color color2 = ScaleColor(midBottomColor, midLeftColor);
				Color fillColor = ScaleColor(color, color2);
				c.PE.Fill = fillColor;
				c.PE.FillOpacity = fillColor.A;
				c.PE.StrokeOpacity = 0;
				c.PE.Stroke = Color.Transparent;
				c.Row = i;
				c.Column = j;
				c.Caps = PCaps.Skin;
				c.Chart = this.ChartCore.ChartType;
				c.Layer = this;
				c.Value = getAllFourPointValues(i, j);
				c.Path = this.Path;
				scene.Add(c);
			}

			if (subsets > 1) {
				PaintCell(scene, bottomRightRect, centerColor, midRightColor, midBottomColor, bottomRightColor, subsets-1, i, j, X, Y);
			} else {
				Box c = new Box(bottomRightRect);
				Color color = ScaleColor(bottomRightColor, centerColor);
				Color color2 = ScaleColor(midBottomColor, midRightColor);
				Color fillColor = ScaleColor(color, color2);
				c.PE.Fill = fillColor;
				c.PE.FillOpacity = fillColor.A;
				c.PE.StrokeOpacity = 0;
				c.PE.Stroke = Color.Transparent;
				c.Row = i;
				c.Column = j;
				c.Caps = PCaps.Skin;
				c.Chart = this.ChartCore.ChartType;
				c.Layer = this;
				c.Value = getAllFourPointValues(i, j);
				c.Path = this.Path;
				scene.Add(c);
			}

		}

		/// <summary>
		/// Row and column name the data point at the chosen corner, and each ChartText item is
		/// matched against them. Items that don't match or are hidden are skipped, and several
		/// matching items all draw at the same point.
		/// </summary>
		private void DrawText(SceneGraph scene, Rectangle rect, TextPosition textPosition, object[] vals, int row, int column, HeatMapChartAppearance heatMapApp) {
			Point topLeftCorner = new Point(rect.X, rect.Y);
			Point topRightCorner = new Point(rect.X+rect.Width, rect.Y);
			Point bottomLeftCorner = new Point(rect.X, rect.Y+rect.Height);
			Point bottomRightCorner = new Point(rect.X+rect.Width, rect.Y+rect.Height);

			if (textPosition == TextPosition.TOP_LEFT) {
				for (int i = 0; i < heatMapApp.ChartText.Count; i++) {
					if (!heatMapApp.ChartText[i].Match(row, column) || !heatMapApp.ChartText[i].Visible) {
						continue;
					}
					putText(topLeftCorner, scene, heatMapApp.ChartText[i], vals[0]);
				}
			} else if (textPosition == TextPosition.TOP_RIGHT) {
				for (int i = 0; i < heatMapApp.ChartText.Count; i++) {
					if (!heatMapApp.ChartText[i].Match(row, column) || !heatMapApp.ChartText[i].Visible) {
						continue;
					}
					putText(topRightCorner, scene, heatMapApp.ChartText[i], vals[1]);
				}
			} else if (textPosition == TextPosition.BOTTOM_LEFT) {
				for (int i = 0; i < heatMapApp.ChartText.Count; i++) {
					if (!heatMapApp.ChartText[i].Match(row, column) || !heatMapApp.ChartText[i].Visible) {
						continue;
					}
					putText(bottomLeftCorner, scene, heatMapApp.ChartText[i], vals[2]);
				}
			} else if (textPosition == TextPosition.BOTTOM_RIGHT) {
				for (int i = 0; i < heatMapApp.ChartText.Count; i++) {
					if (!heatMapApp.ChartText[i].Match(row, column) || !heatMapApp.ChartText[i].Visible) {
						continue;
					}
					putText(bottomRightCorner, scene, heatMapApp.ChartText[i], vals[3]);
				}
			}
		}

		/// <summary>
		/// Stores val as the environment's data value just before formatting, so the keywords in
		/// ItemFormatString resolve to this point; the value stays set after the call.
		/// </summary>
		private void putText(Point point, SceneGraph scene, ChartTextAppearance chartTextAppearance, object val) {
			string format = chartTextAppearance.ItemFormatString;
			this.ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE] = val;
			string labelText = LabelFormatter.replaceKeywords(this.Core.Environment, format);
			LabelStyle labelStyle = new LabelStyle();
			labelStyle.Font = chartTextAppearance.ChartTextFont;
			labelStyle.FontColor = chartTextAppearance.FontColor;
			labelStyle.VerticalAlign = chartTextAppearance.VerticalAlign;
			labelStyle.HorizontalAlign = chartTextAppearance.HorizontalAlign;
			Text t = new Text(point, labelText, labelStyle);
			scene.Add(t);
		}

		/// <summary>
		/// Places val on the straight RGB line from start to end by its share of the data range.
		/// maxDistance is the floored Euclidean distance; the share scales it with truncation, and
		/// each channel steps by integer division. Black to (255,0,0) with a value halfway gives
		/// distance 127 and red 127. Values outside the range are clamped per channel to 0–255.
		/// Colours that differ only in alpha give 0 and return start.
		/// </summary>
		protected Color GetAltitudeColor(Color startColor, Color endColor, double val) {
			if (startColor.Equals(endColor)) {
				return startColor;
			}
			//measure maxDistance
			int maxDistance = (int)System.Math.Floor(System.Math.Sqrt((double)((endColor.R - startColor.R) * (endColor.R - startColor.R) 
				+ (endColor.G - startColor.G) * (endColor.G - startColor.G) + (endColor.B - startColor.B) * (endColor.B - startColor.B))));
			if (maxDistance == 0) {
				return startColor;
			}
			double sizeFactor = (val-data.GetDataMin())/(data.GetDataMax()-data.GetDataMin());
			int distance = (int)(maxDistance*sizeFactor);
			int R = startColor.R + distance*(endColor.R - startColor.R)/maxDistance;
			int G = startColor.G + distance*(endColor.G - startColor.G)/maxDistance;
			int B = startColor.B + distance*(endColor.B - startColor.B)/maxDistance;
			R = R>255?255:R;
			G = G>255?255:G;
			B = B>255?255:B;
			R = R<0?0:R;
			G = G<0?0:G;
			B = B<0?0:B;
			
			// retain the source color alpha channel
			Color c = Color.FromArgb(startColor.A, R, G, B);
			return c;
		}

		/// <summary>
		/// Takes the integer mean of each RGB channel, rounding down: (10,20,30) and (11,21,31)
		/// give (10,20,30). Alpha comes from the first argument only.
		/// </summary>
		protected Color ScaleColor(Color startColor, Color endColor) {
			// retain the source color alpha channel
			Color c = Color.FromArgb(startColor.A, (startColor.R+endColor.R)/2, (startColor.G+endColor.G)/2, (startColor.B+endColor.B)/2);
			return c;
		}

		public override string GetDataInvalidMessage() {
			return SR.GetString("SR_1013");
		}

		/// <summary>
		/// At least two rows and two columns are needed to bound one cell; with fewer,
		/// FillSceneGraph's loops would paint no cell.
		/// </summary>
		protected override void ValidateDataForChart() {
			if (this.data.GetColumnCount() < 2 || this.data.GetRowCount() < 2) {
				this.dataIsValid = false;
			} else {
				this.dataIsValid = true;
			}
		}

		/// <summary>
		/// Adds the box, then for every visible ChartText item that matches the box's row and
		/// column, places a label at the box centre showing the box's Value.
		/// </summary>
		private void AddToScene(SceneGraph scene, Box b) {
			scene.Add(b);
			HeatMapChartAppearance heatmapApp = (HeatMapChartAppearance) this.GetAppearance();
			for (int i = 0; i < heatmapApp.ChartText.Count; i++) {
				if (!heatmapApp.ChartText[i].Match(b.Row, b.Column) || !heatmapApp.ChartText[i].Visible) {
					continue;
				}
				Point p = new Point(b.rect.X+(b.rect.Width/2), b.rect.Y+(b.rect.Height/2)); // get the center of the cell
				putText(p, scene, heatmapApp.ChartText[i], b.Value);
			}
		}
	}
}
