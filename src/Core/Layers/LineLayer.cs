using System;
using System.Diagnostics;
using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;


namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Used by the axis layer to plot line charts.
	/// </summary>
	public class LineLayer : ChartLayer
	{
	
		// Added support to efficiently modify layer ID based on chart type.
		// Need this because the layer ID is hard-coded at several places in the PipeLine.

		private delegate string getLayerID();
		private getLayerID goGetLayerID;

		protected float splineTension = 0.0f;
		protected Infragistics.UltraChart.Shared.Styles.NullHandling nullHandler = Infragistics.UltraChart.Shared.Styles.NullHandling.Zero;
						
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="component">The chart component to which this chart layer will be added.</param>
		/// <param name="core">The chart core of the chart layer.</param>
		public LineLayer(IChartComponent component, ChartCore core)
			: base(component, core)
		{
			// The delegate is chosen once here, so a chart type change after construction does not
			// switch between the standard and hybrid layer IDs.
			goGetLayerID = new getLayerID(getLayerStandardID);
			// Support special render type.
			if(core != null)
			{
				if(core.ChartType == ChartType.ColumnLineChart || core.ChartType == ChartType.ScatterLineChart)
				{
					// Hybrid charts report a fixed layer ID instead of the one held by the base
					// class.
					goGetLayerID = new getLayerID(getLayerHybridID);
				}
			}
		}

		public override string GetDataInvalidMessage()
		{
			return SR.GetString("SR_1014");
		}

		// Support modification of the layer ID based on chart type.
		private string getLayerStandardID()
		{
			return base.LayerID;
		}

		private string getLayerHybridID()
		{
			// "D2" pads to two digits, so this returns "03".
			return 3.ToString("D2");
		}

		public override string LayerID
		{
			get
			{
				return goGetLayerID();
			}
			set
			{
				base.LayerID = value;
			}
		}

		public override ChartAppearance GetAppearance()
		{
			if(this.Core.ChartType == ChartType.LineChart)
				return this.component.GetChartAppearance(ChartAppearanceTypes.Line);
			else if(this.Core.ChartType == ChartType.ScatterLineChart)
				return ((ScatterLineAppearance)this.component.GetChartAppearance(ChartAppearanceTypes.ScatterLine)).Line;
			else
				return ((ColumnLineChartAppearance)this.component.GetChartAppearance(ChartAppearanceTypes.ColumnLine)).Line;
		}

		/// <summary>
		/// FillSceneGraph renders the lines of a line chart.
		/// </summary>
		/// <seealso cref="FillSceneGraph"/>
		public override void FillSceneGraph(SceneGraph scene) 
		{
			Debug.WriteLine("Beginning LineLayer:FillSceneGraph ", "UIRenderCycle");

			base.FillSceneGraph(scene);

			// get a reference to all the properties of the appearance
			// and make an alias so typing them out is easier
			LineChartAppearance appLine = (LineChartAppearance)GetAppearance();

			// In the hybrid charts the lines plot against the secondary axes X2 and Y2, leaving X
			// and Y to the other layer.
			bool hybrid = (this.ChartCore.ChartType == ChartType.ScatterLineChart ||
				this.ChartCore.ChartType == ChartType.ColumnLineChart);
			IAdvanceAxis X = (IAdvanceAxis)(hybrid ? Grid["X2"] : Grid["X"]);
			IAdvanceAxis Y = (IAdvanceAxis)(hybrid ? Grid["Y2"] : Grid["Y"]);

			X.MapMinimum = outerBounds.Left;
			X.MapMaximum = outerBounds.Right;
			// The Y map runs from bottom to top because screen Y grows downward, so larger values
			// land higher.
			Y.MapMinimum = outerBounds.Bottom;
			Y.MapMaximum = outerBounds.Top;
			this.nullHandler = appLine.NullHandling;
			
			int	ROWS = data.GetRowCount();
			int	COLUMNS = data.GetColumnCount();
			// A single column is widened to two slots so the automatic X range is 0 to 1 rather
			// than 0 to 0.
			int	D_COLUMNS = COLUMNS == 1 ? 2 : COLUMNS;
			object d = null;

			// declare variables
			double mapped_value = 0.0;
			// set the min-max attributes of the axes
			switch(Y.RangeType)
			{
				case Infragistics.UltraChart.Shared.Styles.AxisRangeType.Automatic:
					Y.Maximum = data.GetDataMax();
					Y.Minimum = data.GetDataMin();
					break;
				case Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom:
					Y.Maximum = Y.RangeMax;
					Y.Minimum = Y.RangeMin;
					break;
			}
			switch(X.RangeType)
			{
				case Infragistics.UltraChart.Shared.Styles.AxisRangeType.Automatic:
					// With automatic range each column index is an X value, so N columns span 0 to
					// N-1.
					X.Maximum = (D_COLUMNS - 1);
					X.Minimum = 0;
					break;
				case Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom:
					X.Maximum = X.RangeMax;
					X.Minimum = X.RangeMin;
					break;
			}

			// Determine baseline value for 'plotting zeros' in
			// scene graph.
			double maxD = (double) Y.Maximum;
			double minD = (double) Y.Minimum;
			double baseLineData = 0.0;
			// The baseline is the axis value closest to zero: the minimum when all values are
			// positive, the maximum when all are negative, otherwise zero. For a range of 5 to 20
			// the baseline is 5.
			if ( maxD >= 0 && minD >= 0 )
			{
				baseLineData = minD;
			}
			else if ( maxD <= 0 && minD <= 0 )
			{
				baseLineData = maxD;
			}
			else if ( maxD >= 0 && minD <= 0 )
			{
				baseLineData = 0.0;
			}

			double baseLineDataMapped = Y.Map(baseLineData);

			ArrayList pointsForLineUnderConstruction = new ArrayList();

			// for each row
			for(int row = 0; row < ROWS; row++) 
			{
				d = null;

				// Each row becomes its own polyline or set of polylines, so the buffer starts
				// empty for every row.
				pointsForLineUnderConstruction.Clear();

				// draw a single polyline
				for(int col = 0;col < COLUMNS; col++) 
				{
					d = data.GetObjectValue(row, col);
					mapped_value = 0;
						
					if (d == null)
					{
						// Grouching associated with null value behavior.
						switch (nullHandler)
						{
							case Infragistics.UltraChart.Shared.Styles.NullHandling.DontPlot:
								//Flush with array list.
								RenderPointsToScene(appLine, scene, pointsForLineUnderConstruction, row, (int) baseLineDataMapped);
								continue;
							case Infragistics.UltraChart.Shared.Styles.NullHandling.Zero:
								// Any other null setting leaves mapped_value at 0, so the point is
								// plotted at value zero.
								mapped_value = 0.0;
								break;
						}
					}
					else
					{
						//16-5-05: Needed value for what we are doing after the map with nulls.
						mapped_value = data.GetValue(row, col);
					}

					DataPoint projection = new DataPoint(); // ref to projection
					// map the value of this projection using each axis
					projection.point.X = (int) X.Map(col);
					projection.point.Y = (int) Y.Map(mapped_value);

					// For picking bi-directional iterator:
					projection.Row		= row;
					projection.Column	= col;
					projection.Caps		= PCaps.Outline|PCaps.Fill|PCaps.Highlight;
					projection.Chart	= this.ChartCore.ChartType;
					projection.Layer	= this;
				
					// Value holds the raw cell value even when a null was plotted as zero.
					projection.Value = data.GetValue(row, col);
					// Using an arraylist for specific line assembly guarantees
					// this to occur in the event we have multiple lines.
					pointsForLineUnderConstruction.Add(projection);

					// Text values are kept in sync with the data points.
					for (int nT=0; nT<appLine.ChartText.Count; nT++)
					{
						if (appLine.ChartText[nT].Match(row, col) && appLine.ChartText[nT].Visible)
						{
							// Every visible text item that matches this cell is drawn, not only
							// the first.
							putText(projection, scene, appLine.ChartText[nT]);
							// Rather than assuming a single match and stopping, allow for multiple texts.
						}
					}
				}

				// A single point cannot form a line, so it is paired with a copy slightly to its right.
				if (pointsForLineUnderConstruction.Count == 1)
				{
					DataPoint pointForItem = (DataPoint)pointsForLineUnderConstruction[0];
					DataPoint fauxPoint = new DataPoint();
					fauxPoint.point.X = pointForItem.point.X + 2;
					fauxPoint.point.Y = pointForItem.point.Y;
					fauxPoint.Row = pointForItem.Row;
					fauxPoint.Column = pointForItem.Column;
					fauxPoint.Caps = pointForItem.Caps;
					fauxPoint.Chart = pointForItem.Chart;
					fauxPoint.Layer = pointForItem.Layer;
					fauxPoint.Value = pointForItem.Value;
					pointsForLineUnderConstruction.Add(fauxPoint);
				}

				// Null values cause the underlying data to be segmented, into multiple lines.
				// Thos are then appended to the list.
				RenderPointsToScene(appLine, scene, pointsForLineUnderConstruction, row, (int) baseLineDataMapped);
			}
		
			Debug.WriteLine("Ending LineLayer:FillSceneGraph", "UIRenderCycle");

		}

		/// <summary>
		/// RenderPointsToScene, support the notion of rendering null values appropriately.
		/// </summary>
		/// <param name="lineApp"></param>
		/// <param name="scene"></param>
		/// <param name="pointsForLineUnderConstruction"></param>
		/// <param name="row"></param>
		/// <param name="baseLineDataMapped"></param>
		void RenderPointsToScene(LineChartAppearance lineApp, SceneGraph scene, ArrayList pointsForLineUnderConstruction, int row, int baseLineDataMapped)
		{
			// An empty buffer, such as from two nulls in a row, draws nothing.
			if(pointsForLineUnderConstruction.Count>0)
			{
				DataPoint[] polyline = null;

				polyline = (DataPoint[]) pointsForLineUnderConstruction.ToArray(typeof(DataPoint));

				// Must copy these line styles since we are modifying the structure
				// and do not want to change the data appearance model when we do so.
				LineStyle lineStyle = new LineStyle(lineApp.StartStyle, lineApp.EndStyle, lineApp.DrawStyle);
				lineStyle.MidPointAnchors = lineApp.MidPointAnchors;

				Polyline orientedPolyline = new Polyline(polyline, lineStyle); 
				orientedPolyline.Chart = ChartType.LineChart;
				orientedPolyline.PE.StrokeWidth = lineApp.Thickness;
						
				// Colour depends only on the row, so every segment of a broken row shares one
				// colour.
				Color outlineColor = colorModel.getOutlineColor(row, 0, ChartData.GetDataMaxRow(row));
				Color fillColor = colorModel.getFillColor(row, 0, ChartData.GetDataMaxRow(row));
						
				orientedPolyline.PE.Stroke = outlineColor;                            
				orientedPolyline.PE.StrokeOpacity = outlineColor.A;
				orientedPolyline.PE.Fill = fillColor;
				orientedPolyline.PE.FillOpacity = fillColor.A;
						
				orientedPolyline.lineStyle = new LineStyle(lineApp.StartStyle, lineApp.EndStyle, lineApp.DrawStyle);
				orientedPolyline.lineStyle.MidPointAnchors = lineApp.MidPointAnchors;
				orientedPolyline.splineTension = splineTension;
				orientedPolyline.Path = Path;
				orientedPolyline.Caps = PCaps.Outline|PCaps.Fill|PCaps.Highlight;
				orientedPolyline.Chart = ChartCore.ChartType;
				orientedPolyline.Layer = this;
				orientedPolyline.HighLightLine = lineApp.HighLightLines;
				// Row and Column are both set to the row index, since a polyline stands for a
				// whole row.
				orientedPolyline.Column = orientedPolyline.Row = row;
				scene.Add(orientedPolyline);

				// Have to re-initialize our line segment, since it is now
				// a dependent object.
				pointsForLineUnderConstruction.Clear();				
			}

		}

		/// <summary>
		/// Give only the visible points to be draw in the appriopriate way
		/// i.e. clip the edges of the line
		/// </summary>
		/// <param name="pt"></param>
		/// <param name="X"></param>
		/// <returns></returns>
		internal static DataPoint[] giveOnlyVisiblePoints(DataPoint[] pt, IAdvanceAxis X)
		{
			ArrayList list = new ArrayList();
			bool done = false;
			// The loop stops one short of the end because each visible run also adds the point
			// after it. From the first visible index it also takes the previous point, so the
			// clipped line runs to the edge. For 6 points visible at indexes 2 to 3 the result is
			// points 1 to 4.
			for (int i = 0; i < pt.Length-1; ++i)
			{
                if (!done && X.ItemVisible(i))
				{
					// dont go past the points array boundaries
					if (i-1 > -1)
					{
                        list.Add(pt[i-1]);
					}
					done = true;
				}

				if (done)
				{
					list.Add(pt[i]);

					// make sure you dont go over the array length
					// and if the next pt is visible then add the
					// last connecting point and dump
					if (i == pt.Length - 2 || !X.ItemVisible(i+1))
					{
						list.Add(pt[i+1]);
						break;
					}
				}
			}
		    
			// no visible points to draw
			if (list.Count == 0)
				return pt;

			return (DataPoint[])(list.ToArray(typeof(DataPoint)));
		}

		private void putText(DataPoint b1, SceneGraph scene, ChartTextAppearance chartTextAppearance)
		{
			// format and replace keywords with values.
			string text = chartTextAppearance.ItemFormatString;
			// The point's value goes into the shared environment so the format keywords resolve to
			// it.
			this.ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE] = b1.Value;
			string newText = LabelFormatter.replaceKeywords(Core.Environment, text);
			SizeF textSize = Platform.GetStringSizePixels(newText, chartTextAppearance.ChartTextFont);

			// Creating text
			LabelStyle labelStyle = new LabelStyle();
			labelStyle.Font = chartTextAppearance.ChartTextFont;
			labelStyle.FontColor = chartTextAppearance.FontColor;
			labelStyle.VerticalAlign = chartTextAppearance.VerticalAlign;
			labelStyle.HorizontalAlign = chartTextAppearance.HorizontalAlign;

			Text newtext = new Text(b1.point, newText,
				labelStyle
				);
            
			scene.Add(newtext);
		}
	}
}
