/*
 * Builds the scene graph for a horizontal bar chart. FillSceneGraph picks the stacked or the
 * clustered path from Stacked. Each path sets the X axis to data values and the Y axis to an
 * abstract count of bar slots and spacing units, then turns each data cell into a Box primitive
 * colored by colorModel. Chart text entries from the appearance are matched per cell and placed by
 * putText at the bar's right edge. Stacked data that mixes negative and positive values is flagged
 * invalid before drawing. FillSceneGraphRegular lays bars out in pixels through static Axis
 * helpers instead of the axis objects.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Resources;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	public class BarLayer : ChartLayer
	{
		#region Constructor(s)

		public BarLayer( IChartComponent component, ChartCore core ) : base( component, core )
		{
		}

		#endregion

		/// <summary>
		/// Gets the ChartAppearance object for the bar layer.
		/// </summary>		
		public override ChartAppearance GetAppearance()
		{
			return component.GetChartAppearance( ChartAppearanceTypes.Bar );
		}

		/// <summary>
		/// Stack style, read from the Stack appearance at the start of each stacked fill; Complete
		/// scales every row to the axis extreme.
		/// </summary>
		private StackStyle stackStyle;

		/// <summary>
		/// Validates whether the data is valid for the chart
		/// </summary>
		protected override void ValidateDataForChart()
		{
			base.ValidateDataForChart();
			BarChartAppearance chartApperance = (BarChartAppearance)component.GetChartAppearance( ChartAppearanceTypes.Bar );
			// A stacked data set whose minimum is below zero and maximum above zero, e.g. -5 and
			// 8, is marked invalid; all-nonnegative or all-nonpositive data keeps the base result.
			if (Stacked)
			{
				double lowest = data.GetDataMin();
				double highest = data.GetDataMax();
				
				if (lowest < 0 && highest > 0)
					dataIsValid = false;
			}
		}

		/// <summary>
		/// Gets the message that appears for invalid data.  This message is dependent
		/// on the type of chart.
		/// </summary>
		public override string GetDataInvalidMessage()
		{			
			BarChartAppearance chartApperance = (BarChartAppearance)component.GetChartAppearance( ChartAppearanceTypes.Bar );
			// Stacked charts get the mixed-sign message formatted with the chart name; other bar
			// charts get a separate resource message.
			if (Stacked)
				return string.Format(SR.GetString("SR_1030"), "Bar");
			return SR.GetString("SR_1008");
		}

		/// <summary>
		/// Uses fill scene graph. 
		/// </summary>
		public override void FillSceneGraph( SceneGraph scene )
		{ 
			if (Stacked)
				this.FillSceneGraphStacked( scene );
			else
				this.FillSceneGraphRegularAdvance( scene );
		}

		/// <summary>
		/// Null policy for the clustered paths; it defaults to Zero and is overwritten from the
		/// appearance at the start of each regular fill.
		/// </summary>
		NullHandling nullHandler = NullHandling.Zero;

		/// <summary>
		/// Creates the scene graph for regular bar chart.
		/// </summary>
		/// <param name="scene">The scene.</param>
		private void FillSceneGraphRegularAdvance( SceneGraph scene )
		{
			base.FillSceneGraph( scene );

			DataAppearance dataAppearance = (DataAppearance)component.GetChartAppearance( ChartAppearanceTypes.Data );

			double min = dataAppearance.MinValue;
			double max = dataAppearance.MaxValue;
			bool useMinMax = dataAppearance.UseMinMax;
			
			BarChartAppearance appearance = (BarChartAppearance)GetAppearance();
			nullHandler = appearance.NullHandling;

			IAdvanceAxis xAxis = (IAdvanceAxis)Grid["X"];
			IAdvanceAxis yAxis = (IAdvanceAxis)Grid["Y"];

			// X carries data values across the plot width; Y maps slot units with its minimum at
			// the bottom edge and its maximum at the top edge.
			xAxis.MapMinimum = outerBounds.Left;
			xAxis.MapMaximum = outerBounds.Right;
			
			int rowCount = data.GetRowCount();
			int columnCount = data.GetColumnCount();

			yAxis.MapMinimum = outerBounds.Bottom;
			yAxis.MapMaximum = outerBounds.Top;
			// 1 pixel is the width of each bar.
			int seriesSpacing = appearance.SeriesSpacing;
			int barSpacing = appearance.BarSpacing;

			// no of bars, spacing between them, and the spacings between the cluster.
			int totalPixelWidth =  rowCount * columnCount + (rowCount - 1) * seriesSpacing + (columnCount - 1) * barSpacing *rowCount;
			int startRow = 0, startColumn = 0, endRow = 0, axisMax = 0, endColumn = 0;
			int i, j, k;
			// The automatic Y range is the slot total computed above. For example, 2 rows, 3
			// columns, seriesSpacing 2 and barSpacing 1 give 6 + 2 + 4 = 12.
			switch (yAxis.RangeType)
			{
				case AxisRangeType.Automatic:
					yAxis.Maximum = totalPixelWidth;
					yAxis.Minimum = 0;
					break;
				// Each loop subtracts columnCount while the value exceeds it, counting whole rows;
				// with 3 columns, a RangeMin of 7 leaves startColumn 1 and startRow 2. The next
				// loop adds (barSpacing + 1) per counted bar and seriesSpacing per row before
				// endRow, then a final term from the leftover end column j.
				case AxisRangeType.Custom:
					startRow = 0;
					startColumn = (int)yAxis.RangeMin;
					for (i = startColumn; i > columnCount; i = i - columnCount)
						startRow++;
					endRow = rowCount - 1;
					endColumn = (int)yAxis.RangeMax;
					for (j = endColumn; j > columnCount; j = j - columnCount)
						endRow++;
					axisMax = 0;
					startColumn = i;
					for (k = startRow; k < endRow; k++)
					{
						// Only the first counted row uses the leftover start column; setting
						// startColumn to -1 makes later rows count all columns.
						if (startColumn >= 0)
						{
							axisMax = axisMax + ((columnCount - startColumn - 1) * (barSpacing + 1));
							startColumn = -1;
						}
						else
							axisMax = axisMax + columnCount * (barSpacing + 1);

						axisMax = axisMax + seriesSpacing;
					}
					axisMax = axisMax + (columnCount - j - 1) * (barSpacing + 1);
					yAxis.Maximum = axisMax;
					yAxis.Minimum = 0;
					break;
			}
			
			switch (xAxis.RangeType)
			{
				// Automatic X spans the data minimum and maximum of the individual cells.
				case AxisRangeType.Automatic:
					xAxis.Maximum = data.GetDataMax();
					xAxis.Minimum = data.GetDataMin();
					break;
				case AxisRangeType.Custom:
					xAxis.Maximum = xAxis.RangeMax;
					xAxis.Minimum = xAxis.RangeMin;
					break;
			}

			object val = null;
			// y counts the spacing units passed so far, and a bar with cell index n spans slot
			// units n + y to n + 1 + y. With 3 columns and spacings 2 and 1, row 0 occupies 0-1,
			// 2-3 and 4-5, and row 1 starts at 7.
			int y = 0;
			for (int rowCounter = 0; rowCounter < rowCount; rowCounter++ )
			{
				val =null;
				for( int columnCounter = 0; columnCounter < columnCount; columnCounter++ )
				{
					int n = rowCounter * columnCount + columnCounter;

					// A bar is built when ItemVisible reports either edge of its slot, so a bar
					// cut by a custom range boundary is still drawn.
					if (((IMapWindow)yAxis).ItemVisible( n + 1 + y) || ((IMapWindow)yAxis).ItemVisible( n + y))
					{
						int top = (int)Math.Round(((IMapWindow)yAxis).Map( (double)(n + y) ));
						int bottom = (int)Math.Round(((IMapWindow)yAxis).Map( (double)(n + 1 + y) ));
						double val1 = 0;
						
						// null handling
						val = data.GetObjectValue(rowCounter, columnCounter);
						val1 = 0;

						// Null-handling values other than the two listed leave val1 at 0, as Zero
						// does.
						if( val == null )
						{
							switch( nullHandler )
							{
								case NullHandling.DontPlot:
									// Skips this bar but still adds its bar gap, so the bars that
									// follow keep their slots.
									if( columnCounter != columnCount - 1 )
										y += barSpacing;
									continue;
								case NullHandling.Zero:
									val1 = 0;
									break;
							}
						}
						else
							val1 = (double)data.GetValue(rowCounter, columnCounter);

						// Bars grow from the mapped axis zero, clamped to the plot's left edge
						// when zero maps left of it.
						int left = Math.Max((int)Math.Round(((IMapWindow)xAxis).Map( xAxis.Zero )), outerBounds.Left);
						int right = (int)Math.Round(((IMapWindow)xAxis).Map((object)val1));
						Box box;
						
						// A negative value maps left of zero, so the rectangle starts at the
						// mapped value and its width is left - right.
						if (val1 < 0)
							box = new Box(new System.Drawing.Rectangle(right, bottom, left - right, top - bottom));
						else
							box = new Box(new System.Drawing.Rectangle(left, bottom, right - left, top - bottom));

						// Colors come from colorModel for each cell and value, and their alpha
						// channels become the opacities.
						Color outlineColor = colorModel.getOutlineColor(rowCounter, columnCounter, val1);
						Color fillColor = colorModel.getFillColor(rowCounter, columnCounter, val1);

						box.PE.Stroke = outlineColor;
						box.PE.StrokeOpacity = outlineColor.A;
						box.PE.Fill = fillColor;
						box.PE.FillOpacity = fillColor.A;
						box.Row = rowCounter;
						box.Column = columnCounter;
						box.Caps = PCaps.Down|PCaps.Up|PCaps.Left;
						box.Chart = ChartCore.ChartType;
						box.Layer = this;
						box.Value = (object)val1;
						
						// When min/max filtering is on, values outside [min, max] are not added as
						// bars, and get no labels either.
						if (useMinMax)
						{
							if (min <= val1 && max >= val1)
								scene.Add(box);
						}
						else
							scene.Add(box);
						for (int chartTextCounter = 0; chartTextCounter < appearance.ChartText.Count; chartTextCounter++)
						{
							if (appearance.ChartText[chartTextCounter].Match(rowCounter, columnCounter) 
								&& appearance.ChartText[chartTextCounter].Visible
								&& (!useMinMax || (min <= val1 && max >= val1)))
								putText(box, scene, appearance.ChartText[chartTextCounter]);
						}
					}

					// The bar gap is added after every bar except the last in its row. Rows
					// therefore end with only seriesSpacing, which matches the slot total above.
					if( columnCounter != columnCount - 1 )
						y += barSpacing;
				}

				y += seriesSpacing;
			}
		}
		

		/// <summary>
		/// Creates the scene graph for drawing stacked bar charts
		/// </summary>
		/// <param name="scene">The scene.</param>
		private void FillSceneGraphStacked(SceneGraph scene)
		{
			base.FillSceneGraph(scene);

			DataAppearance dataAppearance = (DataAppearance)component.GetChartAppearance( ChartAppearanceTypes.Data );

			double min = dataAppearance.MinValue;
			double max = dataAppearance.MaxValue;
			bool useMinMax = dataAppearance.UseMinMax;

			BarChartAppearance appearance = (BarChartAppearance)GetAppearance();
					
			StackAppearance stackAppearance = (StackAppearance)component.GetChartAppearance( ChartAppearanceTypes.Stack );
			stackStyle = stackAppearance.StackStyle;

			// For stacked bars the axis spans the stacked row totals. When Complete is set and all
			// data is non-positive, it runs from the most negative stacked total to the data maximum.
			double dataMin = ColumnLayer.getStackedMinNegativeSeries(data);
			double dataMax = ColumnLayer.getStackedMaxSeries(data);
			if (stackStyle ==StackStyle.Complete&&data.GetDataMax()<=0&&data.GetDataMin()<=0)
			{
				dataMax = data.GetDataMax();
				dataMin = ColumnLayer.getStackedMinNegativeSeries(data);
			}
			double zero = 0;
			if (dataMax < 0)
				zero = dataMax;
			else if (dataMin > 0)
				zero = dataMin;

			IAdvanceAxis xAxis = (IAdvanceAxis)Grid["X"];
			IAdvanceAxis yAxis = (IAdvanceAxis)Grid["Y"];

			xAxis.MapMinimum = outerBounds.Left;
			xAxis.MapMaximum = outerBounds.Right;
			yAxis.MapMinimum = outerBounds.Bottom;
			yAxis.MapMaximum = outerBounds.Top;

			int rowCount = data.GetRowCount();
			int columnCount = data.GetColumnCount();

			int barSpacing = appearance.BarSpacing;
			// Each row is one stack occupying one slot unit, with barSpacing units between rows;
			// for example, 3 rows with spacing 2 give 3 + 4 = 7.
			int totalPixelHeight = rowCount + (rowCount - 1) * barSpacing;
			switch (yAxis.RangeType)
			{
				case AxisRangeType.Automatic:
					yAxis.Maximum = totalPixelHeight;
					yAxis.Minimum = 0;
					break;
				// RangeMin and RangeMax are reduced by rowCount in the same way as the clustered
				// path. The maximum becomes the counted rows plus their gaps, e.g. rows 0 to 2
				// with spacing 2 give 4 + 3 = 7.
				case AxisRangeType.Custom:
					int startRow = 0;
					for (int i = (int)yAxis.RangeMin; i > rowCount; i = i - rowCount)
						startRow++;
					int endRow = rowCount - 1;
					for (int j = (int)yAxis.RangeMax; j > rowCount; j = j - rowCount)
						endRow++;

					int axisMax = appearance.BarSpacing * (endRow - startRow);
					axisMax = axisMax + (endRow - startRow + 1);
					yAxis.Maximum = axisMax;
					yAxis.Minimum = 0;
					break;
			}

			// Automatic X spans the stacked extremes rather than individual cell values.
			switch (xAxis.RangeType)
			{
				case AxisRangeType.Automatic:
					xAxis.Maximum = dataMax;
					xAxis.Minimum = dataMin;
					break;
				case AxisRangeType.Custom:
					xAxis.Maximum = xAxis.RangeMax;
					xAxis.Minimum = xAxis.RangeMin;
					break;
			}
			
			int y = 0;

			Point baseOne = new Point((int)Math.Round(((IMapWindow)xAxis).Map( zero )), (int)Math.Round(((IMapWindow)yAxis).Map(1)));
			ArrayList boxes = new ArrayList();

			for (int rowCounter = 0; rowCounter < rowCount; rowCounter++)
			{
				float ceiling = 0;

				double stackMultiplyer = 1.0;
				float rowTotal = ColumnLayer.getStackedValueForColumnSeries(data, rowCounter);

				// Positive data is anchored at 0 on the left, negative data at 0 on the right.
				// Complete scales each row so its total reaches the axis extreme; a row that sums
				// to zero keeps its values.
				if (dataMax > 0)
				{
					// These assignments persist across rows and override a custom X range on the
					// zero side. With Complete, dataMax 50 and a row totalling 20, the multiplier
					// is 2.5, so that row ends at 50.
					dataMin = 0;
					xAxis.Minimum = dataMin;
					if (stackStyle == StackStyle.Complete && rowTotal != 0)
						stackMultiplyer = dataMax / rowTotal;
				}
				else
				{
					dataMax = 0;
					xAxis.Maximum = dataMax;
					if (stackStyle == StackStyle.Complete && rowTotal != 0)
						stackMultiplyer = ColumnLayer.getStackedMinNegativeSeries(data) / rowTotal;
				}

				// Rows are laid out from the axis maximum downward. With a total of 7 and spacing
				// 2, row 0 spans 6-7, row 1 spans 3-4 and row 2 spans 0-1.
				int top = (int)((IMapWindow)yAxis).Map( totalPixelHeight - rowCounter - y );
				int bottom = (int)((IMapWindow)yAxis).Map( totalPixelHeight - rowCounter - y - 1 );
				int height = bottom - top;
				int left = 0;
				// The first segment of each row starts at zero, clamped so it never begins left of
				// the plot area.
				int right = Math.Max((int)((IMapWindow)xAxis).Map( xAxis.Zero ), outerBounds.Left);

				Color outlineColor;
				Color fillColor;

				for( int columnCounter = 0; columnCounter < columnCount; columnCounter++ )
				{
					double val2 = (double)data.GetValue(rowCounter, columnCounter);
					// ceiling is the running row sum. Each segment runs from the previous
					// segment's right edge to the mapped scaled sum, so the segments sit end to
					// end.
					ceiling = (float)val2 + ceiling;
					left = right;
					right = (int)((IMapWindow)xAxis).Map( ceiling * stackMultiplyer );
					Box box2;
					
					// The start edge is chosen from the sign of the running sum, not of the
					// segment value.
					if( ceiling > 0 )
						box2 = new Box( new System.Drawing.Point(left, top), right - left, height );
					else
						box2 = new Box( new System.Drawing.Point(right, top), left - right, height );

					// Colors use the segment's own value, while Value below holds the running sum
					// and AccumulatedElementsValue holds the row total.
					outlineColor = colorModel.getOutlineColor(rowCounter, columnCounter, val2);
					fillColor = colorModel.getFillColor(rowCounter, columnCounter, val2);

					box2.PE.Stroke = outlineColor;
					box2.PE.StrokeOpacity = outlineColor.A;
					box2.PE.Fill = fillColor;
					box2.PE.FillOpacity = fillColor.A;
					box2.Row = rowCounter;
					box2.Column = columnCounter;
					box2.Caps = PCaps.Down|PCaps.Up|PCaps.Left;
					box2.Chart = ChartCore.ChartType;
					box2.Layer = this;
					box2.Value = (object)ceiling;
					box2.Path = Path;
					
					box2.AccumulatedElementsValue = rowTotal;
					box2.Layer = this;
					boxes.Add(box2);
				}

				IEnumerator e = boxes.GetEnumerator();

				// The min/max test uses the row's final unscaled running sum, so a whole row is
				// added or dropped together; no chart text is placed in this branch.
				if (useMinMax)
				{
					if (min <= ceiling && max >= ceiling)
					{
						while( e.MoveNext() )
							scene.Add((Box)e.Current);
					}
				}
				else
				{
					while (e.MoveNext())
					{
						Box b = (Box)e.Current;
						scene.Add(b);
						for (int chartTextCounter = 0; chartTextCounter < appearance.ChartText.Count; chartTextCounter++)
						{
							if (appearance.ChartText[chartTextCounter].Match(b.Row, b.Column) 
								&& appearance.ChartText[chartTextCounter].Visible)
								putText(b, scene, appearance.ChartText[chartTextCounter]);
						}
					}
				}
				// boxes is reused for every row, so it must be emptied before the next row starts.
				boxes.Clear();

				// The gap grows by barSpacing per row, so each row's slot moves barSpacing units
				// beyond its one-unit step.
				y = y + barSpacing;
			}
		}

		/// <summary>
		/// Creates the scene graph for regular bar cahrt.
		/// </summary>
		/// <param name="scene">The scene.</param>
		private void FillSceneGraphRegular( SceneGraph scene )
		{
			base.FillSceneGraph( scene );

			DataAppearance dataAppearance = (DataAppearance)component.GetChartAppearance( ChartAppearanceTypes.Data );

			double min = dataAppearance.MinValue;
			double max = dataAppearance.MaxValue;
			bool useMinMax = dataAppearance.UseMinMax;

			BarChartAppearance appearance = (BarChartAppearance)GetAppearance();
			nullHandler = appearance.NullHandling;

			int seriesSpacing = appearance.SeriesSpacing;
			int barSpacing = appearance.BarSpacing;

			if( barSpacing > seriesSpacing )
				seriesSpacing = barSpacing;

			double value1 = 0;
			int rowCount = data.GetRowCount();
			int columnCount = data.GetColumnCount();
			
			double dataMin = data.GetDataMin();
			double dataMax = data.GetDataMax();

			// The baseline is 0 for mixed-sign data, the data maximum when all values are negative
			// and the data minimum when all are positive, e.g. 5 for data from 5 to 20; data from
			// 0 upward keeps 0.
			double zero = 0;
			if (dataMin * dataMax < 0)
				zero = 0;
			else if (dataMax < 0)
				zero = dataMax;
			else if (dataMin > 0)
				zero = dataMin;

			// firstPoint.X is the pixel column of that baseline across the plot width, and every
			// bar extends from it.
			System.Drawing.Point firstPoint = Axis.dataToPointLinearHorizontal( dataMin, dataMax, new Point(outerBounds.X, outerBounds.Y), new Point(outerBounds.X+outerBounds.Width, outerBounds.Y), zero);

			int pos = 0;
			// h is the height of each bar, given by Axis.setDataItemWidth for all cells and
			// rounded up to whole pixels.
			double h = Axis.setDataItemWidth( columnCount*rowCount, columnCount, seriesSpacing, barSpacing, outerBounds.Height );

			h = Math.Ceiling( h );
			
			int lastY = -1;
			int subtract = 0;

			object val = null;

			for( int rowCounter = 0; rowCounter < data.GetRowCount(); rowCounter++ )
			{
				int n = 0;
				val =null;

				// Columns are walked from last to first. pos is still the row-major cell index, so
				// each bar's placement comes from setDataItemLinear and not from the walk order.
				for( int columnCounter = data.GetColumnCount() - 1; columnCounter >= 0; columnCounter-- )
				{	
					subtract = 0;

					// null handling
					val = data.GetObjectValue( rowCounter, columnCounter );
					value1 = 0;

					if( val == null )
					{
						switch( nullHandler )
						{
							case NullHandling.DontPlot:
								// DontPlot skips the cell entirely, and lastY keeps the previous
								// bar's position.
								continue;
							case NullHandling.Zero:
								value1 = 0;
								break;
						}
					}
					else
						value1 = (double)data.GetValue( rowCounter, columnCounter );

					pos = rowCounter * data.GetColumnCount() + columnCounter;
									
					System.Drawing.Point newPoint = Axis.dataToPointLinearHorizontal( data.GetDataMin(), data.GetDataMax(), new Point(outerBounds.X, outerBounds.Y + outerBounds.Height), new Point(outerBounds.X+outerBounds.Width, outerBounds.Y + outerBounds.Height), value1);
					n = Axis.setDataItemLinear( columnCount*rowCount, columnCount, seriesSpacing, barSpacing, outerBounds.Height, pos );

					newPoint.Y = n+outerBounds.Y;
					Box box = null;

					if( value1 > 0 )
					{
						// A positive value equal to the baseline would have zero width, so its end
						// point moves 3 pixels right.
						if( value1 - zero == 0 )
							newPoint.X+=3;

						int boxHeight = (int)h;

						// Height drops by one pixel when the bar would reach past the previous
						// bar's Y. lastY starts at -1, so the first bar is shortened whenever its
						// Y is not negative.
						if( newPoint.Y + h > lastY )
							boxHeight--;

						box = new Box( new System.Drawing.Point( firstPoint.X, newPoint.Y), newPoint.X - firstPoint.X, boxHeight);
					}
					else
					{
						// For a bar at the baseline, all-nonpositive data moves its start 2 pixels
						// left; otherwise subtract widens it by 2.
						if( value1 - zero == 0 )
						{
							if( dataMin <= 0 && dataMax <= 0 )	
								newPoint.X-=2;
							else		
								subtract = 2;
						}

						int boxHeight = (int)h;

						if( newPoint.Y + h > lastY )
							boxHeight--;

						box = new Box( new System.Drawing.Point(newPoint.X , newPoint.Y), firstPoint.X - newPoint.X + subtract , boxHeight );
					}

					lastY = newPoint.Y;

					Color outlineColor = colorModel.getOutlineColor(rowCounter, columnCounter, value1);
					Color fillColor = colorModel.getFillColor(rowCounter, columnCounter, value1);

					box.PE.Stroke = outlineColor;
					box.PE.StrokeOpacity = outlineColor.A;
					box.PE.Fill = fillColor;
					box.PE.FillOpacity = fillColor.A;
					box.Row = rowCounter;
					box.Column = columnCounter;
					box.Caps = PCaps.Down|PCaps.Up|PCaps.Left;
					box.Chart = ChartCore.ChartType;
					box.Layer = this;
					box.Value = (object)value1;
					box.Path = Path;
					box.Layer = this;

					// Unlike the advance path, chart text here is placed even for bars removed by
					// min/max filtering.
					if (useMinMax)
					{
						if (min <= value1 && max >= value1)
							scene.Add(box);
					}
					else
						scene.Add(box);
					for (int chartTextCounter = 0; chartTextCounter < appearance.ChartText.Count; chartTextCounter++)
					{
						if (appearance.ChartText[chartTextCounter].Match(rowCounter, columnCounter) 
							&& appearance.ChartText[chartTextCounter].Visible)
							putText(box, scene, appearance.ChartText[chartTextCounter]);
					}
				}
			}
		}

		/// <summary>
		/// Puts the text in the given location above the bar.
		/// </summary>
		/// <param name="b1">The box.</param>
		/// <param name="scene">The scene.</param>
		/// <param name="chartTextAppearance">The chart text appearance.</param>
		private void putText(Box b1, SceneGraph scene, ChartTextAppearance chartTextAppearance)
		{
			int x = 0; int y = 0;
			string itemFormatString = chartTextAppearance.ItemFormatString;
			// The bar's value is stored in the core environment first, so keywords in the item
			// format string resolve to it in replaceKeywords.
			ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE] = b1.Value;
			string formattedString = Infragistics.UltraChart.Core.Util.LabelFormatter.replaceKeywords( Core.Environment, itemFormatString );
			SizeF textSizeF = Infragistics.UltraChart.Core.Util.Platform.GetStringSizePixels(formattedString, chartTextAppearance.ChartTextFont);
			int textWidth = (int)textSizeF.Width;			
			int textHeight = (int)textSizeF.Height;
			LabelStyle labelStyle = new LabelStyle();
			labelStyle.Font = chartTextAppearance.ChartTextFont;
			labelStyle.FontColor = chartTextAppearance.FontColor;
			labelStyle.VerticalAlign = chartTextAppearance.VerticalAlign;
			labelStyle.HorizontalAlign = chartTextAppearance.HorizontalAlign;
			// x is measured from the bar's right edge: Near is textWidth + 1 left of it, Center is
			// at it and Far is textWidth + 1 past it. For a bar from 10 to 60 with 20-pixel text
			// this gives 39, 60 and 81.
			switch (chartTextAppearance.HorizontalAlign)
			{
				case StringAlignment.Near:
					x = Math.Max( b1.rect.X + b1.rect.Width - textWidth - 1, 0);
					break;
				case StringAlignment.Center:
					x = Math.Max( b1.rect.X + b1.rect.Width, 0);
					break;
				case StringAlignment.Far:
					x = Math.Max( b1.rect.X + b1.rect.Width, 0) + textWidth + 1;
					break;
			}
			// y is the bar's top, middle or bottom edge for Near, Center and Far respectively.
			switch (chartTextAppearance.VerticalAlign)
			{
				case StringAlignment.Near:	y = b1.rect.Y;break;
				case StringAlignment.Center: y = b1.rect.Y + b1.rect.Height/2;break;
				case StringAlignment.Far:	y = b1.rect.Y + b1.rect.Height;break;
			}
			Point p = new Point(x, y);			
			Text t = new Text( p, formattedString, labelStyle );			
			scene.Add(t);
		}
	}
}
