#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Collections;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

#endregion // Using directives

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Layer that builds the scene for column charts.
	/// </summary>
	public class ColumnLayer : ChartLayer
	{
		private delegate string getLayerID();

		private StackStyle stackStyle;

		/// <summary>
		/// Picks which layer ID the LayerID getter reports; a column-line hybrid uses a fixed ID so
		/// it is told apart from its line layer.
		/// </summary>
		public ColumnLayer(IChartComponent component, ChartCore core) : base (component, core)
		{
			goGetLayerID = new getLayerID(this.getLayerStandardID);
			if (core != null && core.ChartType == ChartType.ColumnLineChart)
			{
				goGetLayerID = new getLayerID(this.getLayerHybridID);
			}
		}

		#region Protected Methods
		/// <summary>
		/// Validates the data
		/// </summary>

		protected override void ValidateDataForChart()
		{
			base.ValidateDataForChart();

			// Stacked data that crosses zero (negative minimum and positive maximum) cannot be
			// stacked from one baseline, so it is marked invalid.
			if(this.dataIsValid)
			{
				ColumnChartAppearance columnAppearance = (ColumnChartAppearance)this.component.GetChartAppearance(ChartAppearanceTypes.Column);

				double datamin = data.GetDataMin() ;
				double datamax = data.GetDataMax() ;
				if(this.Stacked && datamin<0 && datamax >0)
				{
					this.dataIsValid = false;
				}
				else
				{
					this.dataIsValid = true;
				}
			}
		}
		#endregion //Protected Methods

		/// <summary>
		/// Gets the appearences
		/// </summary>
		public override ChartAppearance GetAppearance()
		{
			// If the ChartType == Column or StackColumnChart, then return the ColumnChartAppearance.
			if (this.Core.ChartType == ChartType.ColumnChart || this.Core.ChartType == ChartType.StackColumnChart)
			{
				return component.GetChartAppearance( ChartAppearanceTypes.Column );
			}

			// If the ChartType = ColumnLineChart, then return the ColumnLineChartAppearance.Column.
			return ((ColumnLineChartAppearance)component.GetChartAppearance( ChartAppearanceTypes.ColumnLine )).Column;
		}

		/// <summary>
		/// Gets the message shown when the data is invalid.
		/// </summary>
		public override String GetDataInvalidMessage()
		{
			ColumnChartAppearance columnAppearance = 
				(ColumnChartAppearance)component.GetChartAppearance(ChartAppearanceTypes.Column);

			if(Stacked)
			{
				return string.Format( SR.GetString("SR_1030"), "Column" );
			}
			else
			{
				return SR.GetString("SR_1012");
			}
		}

		#region Standard Chart IDs

		string getLayerStandardID()
		{
			return base.LayerID;
		}
		#endregion // Standard Chart IDs

		#region Hybrid Chart IDs


		/// <summary>
		/// Fixed ID used when this layer is the column part of a column-line chart.
		/// </summary>
		string getLayerHybridID()
		{
			// This is the layerID if the column chart is part of a column-line chart
			return "00";
		}

		#endregion // Hybrid Chart IDs


		getLayerID goGetLayerID;


		/// <summary>
		/// Returns the LayerID. 
		/// This is overridden from the ChartLayer class
		/// to return more detailed information depending upon
		/// hte type of chart.
		/// </summary>
		public override string LayerID
		{
			get
			{
				// The getter goes through the delegate chosen in the constructor, while the setter
				// always writes the base ID, so a hybrid chart keeps reporting its fixed ID after
				// a set.
				return goGetLayerID();
			}
			set
			{
				base.LayerID = value;
			}
		}


		private NullHandling nullHandler = NullHandling.Zero;

		public override void FillSceneGraph(SceneGraph scene)
		{
			if (Stacked)
				FillSceneGraphStacked(scene);
			else
				FillSceneGraphRegularAdvance(scene);
		}

		private void FillSceneGraphStacked(SceneGraph scene)
		{
			base.FillSceneGraph(scene);
			
			DataAppearance dataAppearance = (DataAppearance) component.GetChartAppearance(ChartAppearanceTypes.Data);

			double datamin = dataAppearance.MinValue;
			double datamax = dataAppearance.MaxValue;

			bool useminmax = dataAppearance.UseMinMax; 

			ColumnChartAppearance columnAppearance = (ColumnChartAppearance)GetAppearance();
			StackAppearance stackAppearance = (StackAppearance) 
				component.GetChartAppearance(ChartAppearanceTypes.Stack);
			stackStyle = stackAppearance.StackStyle;


			float accumulated;

			// minimum and maximum range of chart: the most negative and largest stacked row totals
			double min = getStackedMinNegativeSeries(data);
			double max = (double)getStackedMaxSeries(data);

			#region Axis Calculation
			IAdvanceAxis xAxis = (IAdvanceAxis)Grid["X"];
			IAdvanceAxis yAxis = (IAdvanceAxis)Grid["Y"];

			xAxis.MapMinimum = outerBounds.Left;
			xAxis.MapMaximum = outerBounds.Right;
			yAxis.MapMinimum = outerBounds.Bottom;
			yAxis.MapMaximum = outerBounds.Top;
			int rowCount = data.GetRowCount();
			int columnCount = data.GetColumnCount();
			int columnSpacing = columnAppearance.ColumnSpacing;

			// One slot per row plus the spacing slots between rows; e.g. 4 rows with spacing 2
			// give 4 + 3*2 = 10 slots.
			int numColumns = rowCount + (rowCount-1) * columnSpacing;

			switch (xAxis.RangeType)
			{
				case AxisRangeType.Automatic:
				{
					xAxis.Maximum = numColumns;
					xAxis.Minimum = 0;
					break;
				}
				case AxisRangeType.Custom:
				{
					int startRow = 0;
					// Custom range: each full step of rowCount above the custom bound adds one row
					// to the effective count.
					for (int i=(int)xAxis.RangeMin; i>rowCount; i-=rowCount) startRow++;
                    int endRow = rowCount-1;
					for (int i= (int) xAxis.RangeMax ; i>rowCount; i-=rowCount) endRow++;

					int effectiveRowCount = endRow-startRow;
					int effectiveNumColumns  = columnAppearance.ColumnSpacing * effectiveRowCount;
					// Effective slots are spacing times gaps plus one per row; e.g. 3 gaps with
					// spacing 2 give 6 + 4 = 10.
					effectiveNumColumns+=effectiveRowCount+1;

					xAxis.Maximum = effectiveNumColumns;
					xAxis.Minimum = 0;
					break;
				}
			}

			int stackLine = 0;

			// For a 100% stack of values that are all non-positive, the axis runs from the most
			// negative row sum up to the data maximum.
			if(stackStyle == StackStyle.Complete)
			{
				if(data.GetDataMax() <= 0 && data.GetDataMin() <= 0)
				{
					max = data.GetDataMax();
					min = getStackedMinNegativeSeries(data);
				}
			}

			switch( yAxis.RangeType )
			{
				case AxisRangeType.Automatic:
				{
					yAxis.Maximum = max;
					yAxis.Minimum = min;
					break;
				}
				case AxisRangeType.Custom:
				{
					yAxis.Maximum = (double)yAxis.RangeMax;
					yAxis.Minimum = (double)yAxis.RangeMin;
				}
					break;
			}




			double baseline = 0.0d; 

           // The baseline is zero unless all values lie on one side of it, in which case it is the
           // range edge nearest zero.
           if( max < 0)
			{
				baseline = max;
			}
			else if(min >0)
			{
				baseline = min;
			}
			Point zero = new Point
				((int) xAxis.Map(1),(int) yAxis.Map(baseline));

			#endregion // Axis Calculation


			#region Box Geometry

			// This is the generic Arraylist that is used for text formatting.
			ArrayList rechteckList = new System.Collections.ArrayList();

			for (int row=0; row < rowCount; row++)
			{
				accumulated	= 0;
				double stackMultiplier = 1.0D;
				float rowTotal = getStackedValueForColumnSeries(data, row);

				// Positive stacks are pinned to start at zero, negative stacks to end at zero;
				// this resets the axis on every row.
				if( max > 0)
				{
					min =0;
					yAxis.Minimum = min;
					// 100% scaling: multiplies each running sum so the row's total reaches the
					// axis maximum; e.g. max 50 and row total 25 give a factor of 2. A row total
					// of zero keeps the factor at 1.
					if(stackStyle == StackStyle.Complete && rowTotal != 0)
						stackMultiplier = max / rowTotal;
				}
				else
				{
					max = 0;
					yAxis.Maximum = max;
					if(stackStyle == StackStyle.Complete && rowTotal != 0)
						stackMultiplier = getStackedMinNegativeSeries(data) / rowTotal;

				}

				double dataPointValue = 0.0; 
				int topCoordX	= (int)xAxis.Map(row+stackLine);
				int bottomCoordX= (int)xAxis.Map(row+stackLine+1);

				int width = bottomCoordX - topCoordX;

				// The first segment of each column starts at zero, clamped so it never begins below
				// the plot area.
				int topCoordY = Math.Min((int) yAxis.Map(yAxis.Zero), outerBounds.Bottom);

				int bottom;

				// determine the top coordinates of each columnset
				for (int column=0; column < columnCount; column++)
				{
					dataPointValue = data.GetValue (row, column);
					accumulated += (float) dataPointValue;

					// Each segment starts where the previous one ended, so the boxes stack without
					// gaps.
					bottom = topCoordY;

					// below is where we do the behind the scenes work to insure that the stacked columns look correct.
					topCoordY = (int) yAxis.Map(accumulated * stackMultiplier);

					Box rechteck = null;
					// Boxes are built from the top edge when the running sum is positive and from
					// the bottom edge otherwise, keeping the height non-negative.
					if (accumulated > 0)
						rechteck = new Box(new Point(topCoordX, topCoordY), width, (bottom - topCoordY));
					else
						rechteck = new Box(new Point(topCoordX, bottom), width, (topCoordY - bottom));

					Color clrLine = this.colorModel.getOutlineColor(row, column, dataPointValue);
					Color clrFill = this.colorModel.getFillColor(row, column, dataPointValue);

					rechteck.PE.Stroke	   = clrLine;
					rechteck.PE.StrokeOpacity = clrLine.A;
					rechteck.PE.Fill		= clrFill;
					rechteck.PE.FillOpacity = clrFill.A;
					rechteck.Row			= row;
					rechteck.Column			= column;
					rechteck.Caps			= PCaps.Top | PCaps.Bottom | PCaps.Left;
					rechteck.Chart			= this.ChartCore.ChartType;
					rechteck.Layer			= this;

					rechteck.Value			= accumulated;
					rechteck.Path			= Path;
					rechteck.AccumulatedElementsValue = rowTotal;

					rechteckList.Add(rechteck);
				}

				IEnumerator rechteckEnumerator = rechteckList.GetEnumerator();

				if(useminmax == false)
				{
					while(rechteckEnumerator.MoveNext())
					{
						Box r = (Box) rechteckEnumerator.Current;
						scene.Add(r);

						for ( int i = 0; i < columnAppearance.ChartText.Count; i++)
						{
							if (columnAppearance.ChartText[i].Match(r.Row, r.Column) && columnAppearance.ChartText[i].Visible)
								putText(r, scene, columnAppearance.ChartText[i]);
						}
					}
				}
				else
				{
					// With min/max filtering, the whole row is kept or dropped based on its final
					// running sum, and no value labels are drawn for it.
					if( datamin <= accumulated && datamax >= accumulated )
					{
						while(rechteckEnumerator.MoveNext())
						{
							Box r = (Box) rechteckEnumerator.Current;
							scene.Add(r);
						}
					}
				}

				// Clearing per row keeps boxes from an earlier row from being added again on the
				// next pass.
				rechteckList.Clear();	// undoing all the textlocation stuff.

				// Adds the column spacing after each row so the next stack starts past the gap.
				stackLine += columnSpacing;
			}

			#endregion //Box Geometry
		}

		private void FillSceneGraphRegularAdvance(SceneGraph scene)
		{
			base.FillSceneGraph(scene);

			DataAppearance dataAppearance = (DataAppearance) component.GetChartAppearance(ChartAppearanceTypes.Data);
			ColumnChartAppearance columnAppearance = (ColumnChartAppearance)GetAppearance();
			// The appearance's null setting is read on each fill, so changes take effect on the
			// next redraw.
			this.nullHandler = columnAppearance.NullHandling;

			double datamin = dataAppearance.MinValue;
			double datamax = dataAppearance.MaxValue;

			bool useminmax = dataAppearance.UseMinMax; 

			#region Axis Calculation

			// Get the axes from the grid. The axes that are on the chart.
			IAdvanceAxis xAxis = (IAdvanceAxis)Grid["X"];
			IAdvanceAxis yAxis = (IAdvanceAxis)Grid["Y"];

			// Get the number of columns and rows as well as the series and column spacing
			xAxis.MapMinimum = outerBounds.Left;
			xAxis.MapMaximum = outerBounds.Right;
			yAxis.MapMinimum = outerBounds.Bottom;
			yAxis.MapMaximum = outerBounds.Top;
			int rowCount = data.GetRowCount();
			int columnCount = data.GetColumnCount();
			int seriesSpacing = columnAppearance.SeriesSpacing;
			int columnSpacing = columnAppearance.ColumnSpacing;


			// Gets the total number of columns
			int numColumns = rowCount*columnCount + (rowCount-1)*seriesSpacing + (columnCount-1)*columnSpacing*rowCount;

			// Get the x range first
			switch( xAxis.RangeType )
			{
				case AxisRangeType.Automatic:
				{
					xAxis.Maximum = numColumns;
					xAxis.Minimum = 0;
				}
					break;
				case AxisRangeType.Custom:
				{
					xAxis.Maximum = xAxis.RangeMax;
					xAxis.Minimum = xAxis.RangeMin;
				}
					break;
			}

			// Get the range of the y-axis
			switch( yAxis.RangeType )
			{
				case AxisRangeType.Automatic:
				{
					yAxis.Maximum = this.data.GetDataMax();
					yAxis.Minimum = this.data.GetDataMin();
					break;
				}
				case AxisRangeType.Custom:
				{
					yAxis.Maximum = (double)yAxis.RangeMax;
					yAxis.Minimum = (double)yAxis.RangeMin;
				}
					break;
			}


			// The double that gets the value from the chart.
			double dataValue;

			// Holds the raw value of the current data point; checked for null.
			object nullObject = null;

			// The number of columns between the series
			int numColumn = 0;

			// Placing the barchart at 0
			int pValue = (int)Math.Round(yAxis.Map(yAxis.Zero));
			#endregion // Axis Calculation


			#region Box Geometry
			for (int row=0; row < rowCount; row++)
			{
				// The "manipulation" of the chart portion of the plot
				nullObject = null;

				for (int column=0; column < columnCount; column++)
				{
					// Get the current column and check to see if we need to draw it.
					int currentColumn = row*columnCount + column;
					// A bar is drawn if either of its edges is visible, so bars cut off by a
					// custom range are still shown in part.
					if( xAxis.ItemVisible(currentColumn+1+numColumn) || xAxis.ItemVisible(currentColumn+numColumn) )
					{
						int bottom = (int)Math.Round(xAxis.Map((double)(currentColumn+numColumn)));
						int top = (int)Math.Round(xAxis.Map((double)(currentColumn+numColumn+1)));

						// Get the value from the chart and see if it is null;
						nullObject = data.GetObjectValue(row, column);

						dataValue = 0.0;
						if( nullObject == null )
						{
							switch (this.nullHandler)
							{
								case NullHandling.DontPlot:
									// Do not plot it at all, but keep its column gap so the columns
									// that follow keep their slots.
									if (column != columnCount-1)
										numColumn += columnSpacing;
									continue;
								case NullHandling.Zero:
									dataValue = 0.0;
									break;
							}
						}
						else
						{
							dataValue = data.GetValue (row, column);
						}

						// Maps to the y-axis.
						int y = (int)Math.Round(yAxis.Map(dataValue));
					
						// Values below the zero line are drawn downward from it,
						// all others upward from it.
						Box rechteck = null;
						// Screen Y grows downward, so a larger y means a value below the zero
						// line.
						if (y > pValue)
						{
							rechteck = new Box(new Rectangle(bottom,pValue,(top-bottom),(y - pValue)));
						}
						else
						{
							rechteck	= new Box(new Rectangle(bottom, y, (top-bottom), (pValue - y)));
						}

						Color clrLine = this.colorModel.getOutlineColor(row, column, dataValue);
						Color clrFill = this.colorModel.getFillColor(row, column, dataValue);

						rechteck.PE.Stroke	   = clrLine;
						rechteck.PE.StrokeOpacity = clrLine.A;
						rechteck.PE.Fill		= clrFill;
						rechteck.PE.FillOpacity = clrFill.A;
						rechteck.Row			= row;
						rechteck.Column			= column;
						rechteck.Caps			= PCaps.Top | PCaps.Bottom | PCaps.Left;
						rechteck.Chart			= this.ChartCore.ChartType;
						rechteck.Layer			= this;

						rechteck.Value			= dataValue;
						if (useminmax)
						{
							if (datamin <= dataValue && datamax >= dataValue)
							{
								scene.Add (rechteck);
							}
							// Do nothing because the values are not allowed to fall in the
							// useMinMax range.
						}
							// otherwise, we just add it to the scene.
						else
						{
							scene.Add (rechteck);
						}

						// Add the text visible to the chart, for the columns that are drawn.
						for ( int i = 0; i < columnAppearance.ChartText.Count; i++)
						{
							if (columnAppearance.ChartText[i].Match(row, column) && columnAppearance.ChartText[i].Visible
								&& (!useminmax || (datamin <= dataValue && datamax >= dataValue)))
								putText(rechteck, scene, columnAppearance.ChartText[i]);
						}

					}

					// Check to make sure we are not at the last column
					if (column != columnCount-1)
						numColumn += columnSpacing;
				}

				// Increment the number of columns
				numColumn += seriesSpacing;
			}
			#endregion //Box Geometry
		}


		private void putText(Box r1, SceneGraph scene, ChartTextAppearance chartTextAppearance)
		{
			int x = 0;
			int y = 0;

			string fmt = chartTextAppearance.ItemFormatString;

			// The value is placed in the environment so the format string's keywords can refer to
			// it.
			this.ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE]= r1.Value;
			string labelFormatted	= LabelFormatter.replaceKeywords (this.Core.Environment, fmt);

			SizeF	stringSize		= Platform.GetStringSizePixels( labelFormatted, chartTextAppearance.ChartTextFont );

			LabelStyle label		= new LabelStyle();
			label.Font				= chartTextAppearance.ChartTextFont;
			label.FontColor			= chartTextAppearance.FontColor;
			label.VerticalAlign		= chartTextAppearance.VerticalAlign;
			label.HorizontalAlign	= chartTextAppearance.HorizontalAlign;

			// The label anchor is the box's top center.
			x		= r1.rect.X + r1.rect.Width / 2;
			y		= r1.rect.Y;

			Point p	= new Point(x,y);
			Text line = new Text(p, labelFormatted, label);
			scene.Add(line);
		}


		/// <summary>
		/// Sums one row with float accumulation; nulls count as whatever GetValue returns for them.
		/// </summary>
		static internal float getStackedValueForColumnSeries(IChartData data, int rowno)
		{
			float retval = 0.0f;

			for (int i=0; i < data.GetColumnCount(); i++)
				retval += (float) data.GetValue(rowno, i);

			return retval;
		}


		/// <summary>
		/// Starts at zero, so the result is never negative, even when every row sum is.
		/// </summary>
		static internal float getStackedMaxSeries(IChartData data)
		{
			float maxSeries			= 0;
			float accumulatedSeries = 0;

			for (int i=0; i < data.GetRowCount(); i++)
			{
				accumulatedSeries = 0;
				for (int j=0; j < data.GetColumnCount(); j++)
				{
					accumulatedSeries = accumulatedSeries + (float) data.GetValue(i,j);
				}

				if (accumulatedSeries > maxSeries)
				{
					maxSeries = accumulatedSeries;
				}
			}

			return maxSeries;
		}


		/// <summary>
		/// Starts from the largest positive row sum, so the result is never above it.
		/// </summary>
		static internal float getStackedMinSeries(IChartData data)
		{
			float minSeries			= getStackedMaxSeries(data);
			float accumulatedSeries = 0;

			for (int i=0; i < data.GetRowCount(); i++)
			{
				accumulatedSeries = 0;
				for (int j=0; j < data.GetColumnCount(); j++)
				{
					accumulatedSeries = accumulatedSeries + (float) data.GetValue(i,j);
				}

				if (accumulatedSeries < minSeries)
				{
					minSeries = accumulatedSeries;
				}
			}

			return minSeries;
		}


		/// <summary>
		/// Starts at the smallest single value, so the result is at most that value, even when no
		/// row sum is lower.
		/// </summary>
		static internal float getStackedMinNegativeSeries(IChartData data)
		{
			float minSeries			= (float)data.GetDataMin();
			float accumulatedSeries = 0;

			for (int i=0; i < data.GetRowCount(); i++)
			{
				accumulatedSeries = 0;
				for (int j=0; j < data.GetColumnCount(); j++)
				{
					accumulatedSeries = accumulatedSeries + (float) data.GetValue(i,j);
				}

				if (accumulatedSeries < minSeries)
				{
					minSeries = accumulatedSeries;
				}
			}

			return minSeries;
		}

		/// <summary>
		/// Seeded with the first row's sum so an all-negative result can stay below zero; data with
		/// no rows yields 0.
		/// </summary>
		static internal float getStackedMaxNegativeSeries(IChartData data)
		{
			float maxSeries			= 0.0f;

			for (int j=0; j < data.GetColumnCount(); j++)
			{
				maxSeries = maxSeries + (float) data.GetValue(0,j);
			}

			float accumulatedSeries = 0;

			for (int i=0; i < data.GetRowCount(); i++)
			{
				accumulatedSeries = 0;
				for (int j=0; j < data.GetColumnCount(); j++)
				{
					accumulatedSeries = accumulatedSeries + (float) data.GetValue(i,j);
				}

				if (accumulatedSeries > maxSeries)
				{
					maxSeries = accumulatedSeries;
				}
			}

			return maxSeries;
		}

	}
}
