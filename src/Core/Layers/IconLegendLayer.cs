/*
 * Builds the legend for the attached chart layer, choosing a drawing routine from the colour model
 * and the layer type. A DataValueLinearColorModel, a heat map layer or a 3D heatmap layer goes to
 * FillSceneGraphLinearGradient. Scatter and polar layers get one entry per series, each an icon or
 * a character with a formatted label, flowing down and then into new columns. Bubble layers get a
 * run of shrinking bubbles with the Z column's minimum and maximum and an arrow joining the two
 * labels. Series labels are formatted through the chart environment, whose item keys are set just
 * before each label.
 */
#region Using directives

using Infragistics.UltraChart.Core.Primitives;
using PS = Infragistics.UltraChart.Shared.Styles;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;
using System;
using C=Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.ColorModel.SymbolModel;
using Infragistics.UltraChart.Data;

#endregion Using directives

namespace Infragistics.UltraChart.Core.Layers {
	public class IconLegendLayer : LegendLayer {

		#region CTor

		public IconLegendLayer(IChartComponent component, ChartCore core) : base(component, core) {

		}

		#endregion CTor

		#region FillSceneGraph

		public override void FillSceneGraph(SceneGraph scene) {
			base.FillSceneGraph (scene);
			// Nothing beyond the base legend is drawn without a layer, a colour model and data.
			// The colour-model test runs first, so any chart with a DataValueLinearColorModel
			// takes the gradient path with false, whatever its layer type. Layer types not listed
			// get only the base legend.
			if (this.chart == null || this.colorModel == null || this.data == null){
				return;
			}

			if (this.colorModel is DataValueLinearColorModel){
				FillSceneGraphLinearGradient(scene, false);
				return;
			}

			if (this.chart is ScatterLayer || this.chart is PolarLayer){
				FillSceneGraphScatter(scene);
				return;
			}

			if (this.chart is BubbleLayer){
				FillSceneGraphBubble(scene);
				return;
			}

			if (this.chart is HeatMapLayer){
				FillSceneGraphLinearGradient(scene, true);
				return;
			}			

			if (this.chart is Heatmap3DLayer){
				FillSceneGraphLinearGradient(scene, true);
				return;
			}			
		}

		#endregion FillSceneGraph

		#region FillSceneGraphScatter

		protected void FillSceneGraphScatter(SceneGraph scene) {
			ScatterLayer chart = (ScatterLayer)this.chart;
			ScatterChartAppearance chartAppearance = (ScatterChartAppearance)chart.GetAppearance();
			LegendAppearance appearance = (LegendAppearance)this.GetAppearance();
			SymbolIcon icon;
			SymbolIconSize iconSize = chartAppearance.IconSize;
			
			int numberOfSeries = chart.GetSeriesCount();
			if (numberOfSeries <= 0) return;
			// With an Auto icon size, 1–4 series give Large, 5–9 give Medium, and 10 or more give
			// Small.
			if (iconSize == SymbolIconSize.Auto) {
				if (numberOfSeries < 5) iconSize = SymbolIconSize.Large;
				else if (numberOfSeries < 10) iconSize = SymbolIconSize.Medium;
				else iconSize = SymbolIconSize.Small;
			}

			Rectangle fullDrawRect = this.GetInnerDrawRect();
			if (fullDrawRect.Width <= 0 || fullDrawRect.Height <= 0) return;

			int iconY = (int)iconSize;

			SizeF stringSize = Platform.GetStringSizePixels("Test String", appearance.Font);
			SizeF charSize = Platform.GetStringSizePixels("T", appearance.Font);
			int labelHeight = (int)(stringSize.Height);
			int maxLabelWidth = Platform.GetStringArrayAverageSizePixels((string[])chart.GetSeriesLabels(), appearance.Font, 80);


			// iconY is reset to the sample text height, so the icon column follows the font, while
			// iconSize still sizes the symbols. A height of 14 gives 21-pixel rows, a 14-pixel
			// icon column, and new columns maxLabelWidth + 56 pixels further right.
			iconY = labelHeight;
			int recY = iconY;
			labelHeight = labelHeight + labelHeight/2;
			int incX = iconY*3;
			int curX = 0;
			int curY = 0;
			int stage = 1;
			C.Text remainder ;

			string remainderText = SR.GetString("SR_1027");

			for (int i = 0; i < numberOfSeries; i++) {

				// An entry that would end below the area starts a new column: with 21-pixel rows
				// and a 100-pixel height, rows 0–3 fit (ending at 84) and the fifth entry moves.
				// If the new column cannot hold maxLabelWidth, a small remainder text goes at the
				// bottom-right and the rest of the series are left out.
				if (labelHeight * (curY) + labelHeight > fullDrawRect.Height) {
					curX += maxLabelWidth + iconY + incX;

					if (curX + maxLabelWidth > fullDrawRect.Width) {
						Font f1 = new Font(FontFamily.GenericSansSerif, 7);
						SizeF stringSz = Platform.GetStringSizePixels(remainderText, f1);
						remainder = new C.Text(new Point(fullDrawRect.Right - (int)(stringSz.Width), fullDrawRect.Bottom - (int)stringSz.Height + 5), remainderText);
						remainder.GetLabelStyle().Font = f1;
						remainder.Path = this.Path;
						scene.Add(remainder);

						return;
					}
					curY = 0;
				}

				// The series character is drawn in a copy of CharacterFont, coloured by the colour
				// model; Color.Transparent is replaced by opaque black for fill, stroke and font.
				if (chartAppearance.Icon == ChartSymbols.Character) {
					char charValue = chart.GetSeriesCharacter(i, chartAppearance.Character);
 
					C.Text charTextSymbol = 
						new C.Text(new Point(fullDrawRect.X + curX, fullDrawRect.Y + labelHeight * curY), charValue.ToString());

					Font font = new Font(chartAppearance.CharacterFont.FontFamily, chartAppearance.CharacterFont.SizeInPoints, chartAppearance.CharacterFont.Style);
					charTextSymbol.GetLabelStyle().Font = font;
					Color color = this.colorModel.getFillColor(i*stage, 0, 0);
					charTextSymbol.PE.Fill = color;
					charTextSymbol.PE.FillOpacity = color.A;
					if (color == Color.Transparent) {
						charTextSymbol.PE.FillOpacity = 255;
						charTextSymbol.PE.Fill =
						charTextSymbol.PE.Stroke =
							charTextSymbol.GetLabelStyle().FontColor =Color.Black;
					} else {
						charTextSymbol.GetLabelStyle().FontColor = color;
					}
					charTextSymbol.GetLabelStyle().VerticalAlign = StringAlignment.Near;
					charTextSymbol.GetLabelStyle().HorizontalAlign = StringAlignment.Near;
					charTextSymbol.Path = this.Path;
					scene.Add(charTextSymbol);
				} else {
					icon = chart.GetSeriesSymbolIcon (i, chartAppearance);
					Symbol symbol = new Symbol(new Point(fullDrawRect.X + curX + iconY/2, fullDrawRect.Y + labelHeight * curY + recY/2), icon, iconSize);
					Color fillColor = this.colorModel.getFillColor(i*stage, 0, 0);
					
					// Color equality also compares the known-colour identity, so only
					// Color.Transparent itself gets the black stroke, and other colours get a
					// stroke darkened by 0.2. The fill is then set to that stroke unless the fill
					// colour's alpha is 0.
					if (fillColor == Color.Transparent) {
						symbol.PE.Stroke = Color.Black;
						symbol.PE.StrokeOpacity = 255;
					} else {
						Color strokeColor = MiscFunctions.DarkenColor(fillColor, 0.2);
						symbol.PE.Stroke = strokeColor;
						symbol.PE.StrokeOpacity = strokeColor.A;
					}

					if (fillColor.A != 0) {
						symbol.PE.Fill = symbol.PE.Stroke;
						symbol.PE.FillOpacity = symbol.PE.StrokeOpacity;
					}

					symbol.Path = this.Path;
					scene.Add(symbol);
				}

				// These keys are written to the shared environment right before formatting, so
				// FormatString keywords resolve to series i; they keep the last series' values
				// afterwards.
				ChartCore.Environment["ITEM_LABEL"] = chart.GetSeriesLabel(i);
				ChartCore.Environment["ITEM_NUMBER"] = i;

				string labelText = LabelFormatter.replaceKeywords(this.ChartCore.Environment, appearance.FormatString);

				// The label box starts right of the icon column and spans the draw width less one
				// character width, aligned near the top left.
				Rectangle c = new Rectangle(fullDrawRect.X + curX + iconY,
					fullDrawRect.Y + labelHeight * curY, 
					fullDrawRect.Width - (int)charSize.Width, fullDrawRect.Height);
				
				C.Text t = new C.Text(c, labelText, new LabelStyle());
				t.labelStyle = new LabelStyle();
				t.labelStyle.Font = appearance.Font;
				t.labelStyle.FontColor = appearance.FontColor;
				t.labelStyle.HorizontalAlign = StringAlignment.Near;
				t.labelStyle.VerticalAlign = StringAlignment.Near;
				t.Path = this.Path;
				scene.Add(t);
				curY++;
			}
		}

		#endregion FillSceneGraphScatter

		#region FillSceneGraphBubble

		protected void FillSceneGraphBubble(SceneGraph scene) {
			PS.LineStyle lineStyle;
			System.Drawing.SizeF textSize;
			BubbleLayer layer = (BubbleLayer)this.chart;
			BubbleChartAppearance chartAppearance = (BubbleChartAppearance)layer.GetAppearance();
			LegendAppearance appearance = (LegendAppearance)this.GetAppearance();
			Rectangle fullDrawRect = this.GetInnerDrawRect();
			if (fullDrawRect.Width <= 0 || fullDrawRect.Height <= 0) return;

			LabelStyle labelStyle = new LabelStyle();
			labelStyle.FontColor = appearance.FontColor;
			labelStyle.Font = appearance.Font;

			// if chart has 3 numerical data series, then use the appearance specified 
			// axis data series, otherwise use them as the first three series of actual data
			int dataX = chartAppearance.ColumnX;
			int dataY = chartAppearance.ColumnY;
			int dataZ = chartAppearance.ColumnZ;
			// Demo data always uses the first three columns. Filtered data maps the appearance's
			// columns through the filter, and if any of them is filtered out (-1), all three fall
			// back to 0, 1 and 2.
			if (this.GetData() is ChartDemoData) {
				dataX = 0; dataY = 1; dataZ = 2;
			} else if (data is IChartDataFilter) {
				IChartDataFilter filter = (IChartDataFilter)data;
				dataX = filter.GetFilteredColumnNumber(dataX);
				dataY = filter.GetFilteredColumnNumber(dataY);
				dataZ = filter.GetFilteredColumnNumber(dataZ);
				if (dataX == -1 || dataY == -1 || dataZ == -1) {
					dataX = 0; dataY = 1; dataZ = 2;
				}
			}
			double minZ = data.GetDataMinColumn(dataZ);
			double maxZ = data.GetDataMaxColumn(dataZ);

			if (appearance.Location == LegendLocation.Left ||
				appearance.Location == LegendLocation.Right) {	// vertical

				// The start radius is 10% of the height, capped to fit the width inside both
				// buffers. The largest bubble sits at the bottom, and each next one goes above it
				// with a gap of boundsBuffer, shrinking by a truncated 20%: 20, 16, 13, 11, 9.
				// From radius 4 down the shrink truncates to 0, so only the top limit stops the
				// loop.
				int radius = (int)(fullDrawRect.Height * (10.0 / 100));
				if (radius > (fullDrawRect.Width - boundsBuffer - boundsBuffer) / 2) 
					radius = (fullDrawRect.Width - boundsBuffer - boundsBuffer) / 2;

				int adjRadius = radius;
				double factor = 0.2;
				int totalHeight = boundsBuffer;
				Point orig = new Point(fullDrawRect.X + radius + boundsBuffer,
					fullDrawRect.Bottom - radius - boundsBuffer);
				// ptTop keeps the largest, lowest bubble's centre for the maxZ label; the minZ
				// label's ptBottom is worked out after the loop, near the smallest, topmost
				// bubble.
				Point ptTop = new Point(orig.X, orig.Y);
				while (orig.Y > fullDrawRect.Y + radius + boundsBuffer) {
					Infragistics.UltraChart.Core.Primitives.Ellipse symbol
						= new Infragistics.UltraChart.Core.Primitives.Ellipse(
						orig, radius);
					// Every bubble takes the colour model's outline and fill for item (0, 0, 0),
					// so the bubbles differ only in size.
					Color color = this.colorModel.getOutlineColor(0, 0, 0);
					Color color2 = this.colorModel.getFillColor(0, 0, 0);
					symbol.PE.Stroke = color;
					symbol.PE.StrokeOpacity = color.A;
					symbol.PE.Fill = color2;
					symbol.PE.FillOpacity = color2.A;
					symbol.Path = this.Path;
					symbol.Caps = Infragistics.UltraChart.Core.Primitives.PCaps.Skin;
					
					symbol.Row = 0;
					symbol.Column = 0;
								
					scene.Add(symbol);

					orig.Y -= radius;
					radius -= (int)(radius*factor);
					orig.Y -= radius;
					orig.Y -= totalHeight;

					if (radius < 2) break;
				}

				Point ptBottom = new Point(orig.X, orig.Y + radius + radius + boundsBuffer);

				labelStyle.HorizontalAlign = StringAlignment.Center;
				labelStyle.VerticalAlign = StringAlignment.Center;
				// Both labels share one X, halfway between the right edge and a point iconBuffer
				// plus the largest radius right of the bubble centres.
				ptBottom.X += iconBuffer + adjRadius;
				ptBottom.X += (fullDrawRect.Right - ptBottom.X) / 2;
				ptTop.X = ptBottom.X;
				C.Text bottomText = new C.Text(ptBottom, minZ.ToString("0.00"), labelStyle);
				C.Text topText = new C.Text(ptTop, maxZ.ToString("0.00"), labelStyle);
				bottomText.Path = topText.Path = this.Path;
				scene.Add(bottomText);
				scene.Add(topText);

				textSize = Platform.GetStringSizePixels("Top Label", labelStyle.Font);
				
				// The arrow runs from the minZ label to the maxZ label, with each end moved about
				// a text height toward the other; the ArrowAnchor end style sits at the maxZ end.
				lineStyle = new LineStyle();
				lineStyle.EndStyle = LineCapStyle.ArrowAnchor;
				ptBottom.Y += (int)textSize.Height + 2;
				ptTop.Y -= (int)textSize.Height - 2;
				C.Line line = new C.Line(ptBottom, ptTop, lineStyle);
				line.PE.StrokeWidth = 5;
				line.Path = this.Path;
				scene.Add(line);
			} else {

				// first position - top right corner
				int radius = (fullDrawRect.Height - boundsBuffer - boundsBuffer - iconBuffer)/2;
				if (radius > (fullDrawRect.Width - boundsBuffer - boundsBuffer) / 2) 
					radius = (fullDrawRect.Width - boundsBuffer - boundsBuffer) / 2;
				
				int adjRadius = radius;
				double factor = 0.2;
				int totalHeight = boundsBuffer * 5;
				Point orig = new Point(fullDrawRect.Right - radius - boundsBuffer,
					fullDrawRect.Top + radius + boundsBuffer);
				Point ptRight = new Point(orig.X, orig.Y);
				while (orig.X > fullDrawRect.X + radius + boundsBuffer) {
					Infragistics.UltraChart.Core.Primitives.Ellipse symbol
						= new Infragistics.UltraChart.Core.Primitives.Ellipse(
						orig, radius);
					Color color = this.colorModel.getOutlineColor(0, 0, 0);
					Color color2 = this.colorModel.getFillColor(0, 0, 0);
					symbol.PE.Stroke = color;
					symbol.PE.StrokeOpacity = color.A;
					symbol.PE.Fill = color2;
					symbol.PE.FillOpacity = color2.A;
					symbol.Path = this.Path;
					scene.Add(symbol);

					orig.X -= radius;
					radius -= (int)(radius*factor);
					orig.X -= radius;
					orig.X -= totalHeight;

					if (radius < 2) break;
				}

				// second position - left of the smallest bubble
				Point ptLeft = new Point(orig.X + radius + radius + boundsBuffer + totalHeight, 
					orig.Y);

				labelStyle.HorizontalAlign = StringAlignment.Center;
				labelStyle.VerticalAlign = StringAlignment.Center;
				// Both labels share one Y, halfway between the bottom edge and a point iconBuffer
				// plus the largest radius below the bubble centres.
				ptLeft.Y += iconBuffer + adjRadius;
				ptLeft.Y += (fullDrawRect.Bottom - ptLeft.Y) / 2;
				ptRight.Y = ptLeft.Y;
				string leftDisplay = minZ.ToString("0.00");
				string rightDisplay = maxZ.ToString("0.00");
				C.Text leftText = new C.Text(ptLeft, leftDisplay, labelStyle);
				C.Text rightText = new C.Text(ptRight,rightDisplay, labelStyle);
				leftText.Path = rightText.Path = this.Path;
				scene.Add(leftText);
				scene.Add(rightText);
				
				lineStyle = new LineStyle();
				lineStyle.EndStyle = LineCapStyle.ArrowAnchor;
				// The arrow ends move inward by each label's text width, so the line runs from
				// just past the minZ text to just before the maxZ text.
				SizeF sz = Platform.GetStringSizePixels(leftDisplay, labelStyle.Font);
				ptLeft.X += (int)(sz.Width + 2);
				sz = Platform.GetStringSizePixels(rightDisplay, labelStyle.Font);
				ptRight.X -= (int)sz.Width - 2;
				C.Line line = new C.Line(ptLeft, ptRight, lineStyle);
				line.PE.StrokeWidth = 5;
				line.Path = this.Path;
				scene.Add(line);
			}
		}

		#endregion FillSceneGraphBubble
	}
}
