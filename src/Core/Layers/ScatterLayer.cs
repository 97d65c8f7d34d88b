using System;
using System.Drawing;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;
using System.Diagnostics;
using System.Collections;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Used by the axis layer to plot Scatter Charts.
	/// </summary>
	public class ScatterLayer : XYChartLayer
	{

		// Added support to efficiently modify layer ID based on chart type.
		// Need this because the layer ID is hard-coded at several places in the PipeLine.

		private delegate string getLayerID();
		private getLayerID goGetLayerID;

		public const int SmallIconPointCount = 25;
		public const int MediumIconPointCount = 100;

		protected Hashtable map = new Hashtable();
		protected int seriesCount = 1;
		protected object[] seriesLabels   = null;

		protected int symbolIconCount;
		protected Infragistics.UltraChart.Shared.Styles.SymbolIcon randomStartIcon;
		protected Infragistics.UltraChart.Shared.Styles.SymbolIcon firstIcon = Infragistics.UltraChart.Shared.Styles.SymbolIcon.Plus;
		protected Infragistics.UltraChart.Shared.Styles.SymbolIcon lastIcon = Infragistics.UltraChart.Shared.Styles.SymbolIcon.UpsideDownTriangle;

        public ScatterLayer(IChartComponent component, ChartCore core)
			: base(component, core)
		{
			Random random = new Random();

			// Random.Next excludes the upper bound, so the start icon is never lastIcon itself.
			randomStartIcon = (Infragistics.UltraChart.Shared.Styles.SymbolIcon)(random.Next((int) firstIcon, (int) lastIcon));
			// Counts both ends of the icon range; used to wrap the per-series icon index.
			symbolIconCount = (int) lastIcon - (int) firstIcon + 1;

			goGetLayerID = new getLayerID(getLayerStandardID);
			if(core != null)
			{
				if(core.ChartType == ChartType.ScatterLineChart)
				{
					goGetLayerID = new getLayerID(getLayerHybridID);
				}
			}



		}

		public override ChartAppearance GetAppearance()
		{
			if(this.Core.ChartType == ChartType.ScatterChart)
				return this.component.GetChartAppearance(ChartAppearanceTypes.Scatter);

			else
				return ((ScatterLineAppearance)this.component.GetChartAppearance(ChartAppearanceTypes.ScatterLine)).Scatter;
		}

		public override void SetupDataFilter()
		{
			base.SetupDataFilter();
		}
		
		/// <summary>
		/// Kicker slot, to allow sanity checking data prior to further
		/// processing.
		/// </summary>
		protected override void ValidateDataForChart()
		{
			base.ValidateDataForChart();
			int COLUMNS = data.GetColumnCount();
			int ROWS = data.GetRowCount();
    		// A scatter chart needs one row and at least two columns for X and Y.
    		if(COLUMNS<2 || ROWS<1)
            {                
                dataIsValid = false;                
            }
		}

		public override string GetDataInvalidMessage()
		{
			return SR.GetString("SR_1017");
		}

		// Support modification of the layer ID based on chart type.
		private string getLayerStandardID()
		{
			return base.LayerID;
		}

		private string getLayerHybridID()
		{
			return 6.ToString("D2");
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

        public override void FillSceneGraph(SceneGraph scene)
        {
			Debug.WriteLine("Beginning ScatterLayer:FillSceneGraph ", "UIRenderCycle");

			base.FillSceneGraph(scene);

			// Get appearance
			ScatterChartAppearance appScatter = (ScatterChartAppearance)GetAppearance();
			NullHandling nullHandler = appScatter.NullHandling;
			
			// X & Y axes
			IAdvanceAxis X = (IAdvanceAxis)Grid["X"];
			IAdvanceAxis Y = (IAdvanceAxis)Grid["Y"];

			// X and Y map min and max
            X.MapMinimum = outerBounds.Left;
            X.MapMaximum = outerBounds.Right;
            Y.MapMinimum = outerBounds.Bottom;            
            Y.MapMaximum = outerBounds.Top;

			// Get properties
			int col = appScatter.ColumnX;
			int columnY = appScatter.ColumnY;
			// Demo data uses fixed X and Y columns instead of the appearance settings.
			if (data is ChartDemoData)
			{
				col = DefaultConstants.D_ScatterChartColumnX;
				columnY = DefaultConstants.D_ScatterChartColumnY;
			}
			else if (data is IChartDataFilter)
			{
				IChartDataFilter filteredData = (IChartDataFilter)data;
				// Appearance columns refer to the unfiltered data and are mapped to their filtered
				// position here. If either is filtered out, columns 0 and 1 are used.
				col = filteredData.GetFilteredColumnNumber(appScatter.ColumnX);
				columnY = filteredData.GetFilteredColumnNumber(appScatter.ColumnY);
				if (col == -1 || columnY == -1)
				{
					//Something is wrong in the filter
					col = 0;
					columnY = 1;
				}
			}
			double scatterChartSpacingPercent = 5;

			// X & Y max and mins
			X.Maximum = data.GetDataMaxColumn(col);
			X.Minimum = data.GetDataMinColumn(col);
			Y.Maximum = data.GetDataMaxColumn(columnY);
			Y.Minimum = data.GetDataMinColumn(columnY);

			switch(Y.RangeType)
			{
				case Infragistics.UltraChart.Shared.Styles.AxisRangeType.Automatic:
					Y.Maximum = data.GetDataMaxColumn(columnY);
					Y.Minimum = data.GetDataMinColumn(columnY);
					// TotalRange is read after the data min and max are set, so the 5 percent pad
					// is measured on the data span. Data from 10 to 30 becomes an axis from 9 to
					// 31.
					double barKludge2 = scatterChartSpacingPercent * (double)Y.TotalRange / 100.0;
					Y.Maximum = data.GetDataMaxColumn(columnY) + barKludge2;
					Y.Minimum = data.GetDataMinColumn(columnY) - barKludge2;		
					break;
				case Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom:
					Y.Maximum = Y.RangeMax;
					Y.Minimum = Y.RangeMin;
					break;
			}
			switch(X.RangeType)
			{
				case Infragistics.UltraChart.Shared.Styles.AxisRangeType.Automatic:
					X.Maximum = data.GetDataMaxColumn(col);
					X.Minimum = data.GetDataMinColumn(col);
					double barKludge2 = scatterChartSpacingPercent * (double)X.TotalRange / 100.0;
					X.Maximum = data.GetDataMaxColumn(col) + barKludge2;
			 		X.Minimum = data.GetDataMinColumn(col) - barKludge2;
					break;
				case Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom:
					X.Maximum = X.RangeMax;
					X.Minimum = X.RangeMin;
					break;
			}
			// KLUDGE - Violates encapsulation to work around bug upwards the call stack----------------------------------
			if (Math.Abs((double)X.TotalRange) < 1e-323)
			{
				X.Maximum = (double)X.Minimum + 1.0;
			}
			// KLUDGE - Violates encapsulation to work around bug upwards the call stack---------------------------------- 
			if (Math.Abs((double)Y.TotalRange) < 1e-323)
			{
				Y.Maximum = (double)Y.Minimum + 1.0;
			}
			//Work around for a bug up the call stack----------------------------------
			
			// Some number cruching from raw data
			int ROWS = data.GetRowCount();

			// Initialize the points object
			PointSet points = null;
			DataPoint[] pt = null;

            

			// Populate Hashtable with Keys to Series
			if (appScatter.UseGroupByColumn)
			{
				seriesCount = CreateSeriesHashtable(appScatter);
			}
			else
			{
				seriesCount = 1;
			}

			// One label slot per series, filled in the series loop below.
			seriesLabels = new string[seriesCount];
	
			//Control verification
			if (seriesCount == 1)
			{
				seriesCount = 1; // We draw atleast one series
			}

			// Some iterator stuff here
			IEnumerator it = map.Keys.GetEnumerator();
			it.Reset();
			// The first MoveNext puts the enumerator on the first key; each series then advances
			// it once at its end.
			it.MoveNext();

			// Loop over series
			object master = data.GetColumnLabel(columnY);
			object series = "";
			int countSeries = 1;
			for (int s = 0; s < seriesCount; s++)
			{
				if (appScatter.UseGroupByColumn)
				{
					series = it.Current.ToString();
					// The array is sized to the group's row count. Rows that are hidden or
					// null-skipped leave null slots at the end, and later loops check for them.
					pt = new DataPoint[(int) map[series]];
				}
				else
				{
					series = master;
					pt = new DataPoint[ROWS];
				}

				// Points and Values
				int p = 0;		//Master index
				object x = null;	//X value to determine visible
				object y = null;	//Y value to determine visible
					
				// Loop over all the master series data
				for (int j = 0; j < ROWS; j++)
				{
					if (appScatter.UseGroupByColumn)
					{
						IChartDataFilter filteredData = (IChartDataFilter)data;		
						IChartData rawData = filteredData.GetRawData();
						// The group key is read from raw data by row index, so filtered and raw
						// rows must line up.
						master = rawData.GetStringValue(j, appScatter.GroupByColumn).ToString();
						// An empty group value is keyed as "_empty", as CreateSeriesHashtable keys it.
						if (((string)master).Length == 0) master = "_empty";
					}
					if (!appScatter.UseGroupByColumn || ((string)master).Equals((string)series))
					{
						if (X.ItemVisible((object)data.GetValue(j, col)) && Y.ItemVisible((object)data.GetValue(j, columnY)))
						{		
							// KLUDGE - Violates encapsulation to work around bug upwards the call stack--------------------
							x = data.GetObjectValue(j, col);
							y = data.GetObjectValue(j, columnY);
							switch (nullHandler)
							{
								case NullHandling.DontPlot:
									// Under DontPlot a row with a null X or Y is skipped and takes
									// no slot.
									if (x == null) continue;
									if (y == null) continue;
									break;
								case NullHandling.Zero:
									if (x == null) x = 0.0;
									if (y == null) y = 0.0;
									break;
								default:
									break;
							}
							pt[p] = new DataPoint();
							pt[p].point = MapPoint(X, Y, x, y, columnY);
							pt[p].Row = j;
							pt[p].Column = col;
							pt[p].Caps = PCaps.Outline|PCaps.Fill|PCaps.Highlight;
							pt[p].Chart = this.ChartCore.ChartType;
							pt[p].Layer = this;
							pt[p].Value = new object[2] { data.GetValue(j, col),
															data.GetValue(j, columnY)};
							p++;	//Increment master index
						}
					}
				}
				
				// Legend text series label
				string s1 = "";
				if (series != null)
				{
					s1 = series.ToString().Trim();
				}
				
				if (s1.Length > 0) 
				{
					s1 = series.ToString();
				}
				else 
				{
					// A series with a blank name is labelled by its index, for example "Series
					// #0".
					s1 = "Series #" + s;
				}
				seriesLabels[s] = s1;

				// Create a different icon PointSet for each
				if (appScatter.Icon != 0)
				{
                    SymbolIcon icon = this.GetSeriesSymbolIcon(s, appScatter);
					SymbolIconSize size = appScatter.IconSize;
					if (appScatter.IconSize == SymbolIconSize.Auto)
					{
						// Auto icon size uses the total row count: under 25 rows is large, under
						// 100 is medium, otherwise small.
						if (ROWS < SmallIconPointCount)
							size = SymbolIconSize.Large;
						else if (ROWS < MediumIconPointCount)
							size = SymbolIconSize.Medium;
						else
							size = SymbolIconSize.Small;
					}
					points = new PointSet(pt, 
						icon, 
						size);
				}
				else
				{
					// Stick a string in instead to make a custom graph symbol
					char c = this.GetSeriesCharacter(s, appScatter.Character);
					SizeF characterSize = Platform.GetStringSizePixels( c.ToString(), 
						appScatter.CharacterFont );
					for (int k = 0; k < pt.Length; k++)
					{
						if (pt[k] != null)
						{
							pt[k].point.X -= (int) characterSize.Width / 2;
							pt[k].point.Y -= (int) characterSize.Height / 2;
						}
					}
					points = new PointSet( 
						pt, 
						appScatter.CharacterFont,
						c 
						);
				}
	
				Color selected;
				Color fill = colorModel.getFillColor(s * countSeries, 0, 0.0);
				points.PE.Fill = fill;
				points.PE.FillOpacity = fill.A;
				// The stroke is a darker shade of the fill, or the outline colour when the fill is
				// fully transparent.
				if (points.PE.FillOpacity > 0)
				{
					selected = MiscFunctions.DarkenColor(fill,0.2);
				}
				else
					selected = colorModel.getOutlineColor(s * countSeries, 0, 0.0);

				points.PE.Stroke = selected;
				points.PE.StrokeOpacity = selected.A;
				points.Path = Path;
				points.Caps = PCaps.Outline|PCaps.Fill|PCaps.Highlight;
				points.Chart = this.ChartCore.ChartType;
				points.Layer = this;
				points.Row = s;
				points.Column = col;
				scene.Add(points);

				// increment the iterator used for the series names
				it.MoveNext();
			
				// Connect with lines
				if (appScatter.ConnectWithLines && points.points.Length > 1)
				{
					Polyline connector = new Polyline(points.points);
					connector.Row = s;
					connector.Column = col;
					connector.PE.Stroke   = points.PE.Stroke; 
					connector.PE.StrokeOpacity = points.PE.StrokeOpacity;
					if (fill.A > 0) 
					{
						connector.PE.Fill = points.PE.Fill;
						connector.PE.FillOpacity = points.PE.FillOpacity;
					}
					else 
					{
						// With a transparent fill the connector takes its stroke colour as fill.
						connector.PE.Fill = connector.PE.Stroke;
						connector.PE.FillOpacity = connector.PE.StrokeOpacity;
					}
					connector.splineTension = appScatter.LineAppearance.SplineTension;
					connector.lineStyle.DrawStyle = appScatter.LineAppearance.DrawStyle;
					connector.PE.StrokeWidth   = appScatter.LineAppearance.Thickness; 
					connector.Path = Path;
					scene.Add(connector);
				}

				// Labels are added for the points of each series after the series is drawn.
				for(int i=0; i<points.points.Length; ++i)
				{
					for(int t=0; t<appScatter.ChartText.Count; ++t)
					{
						// Text items are matched by row with column -2.
						if ( points.points[i] != null && appScatter.ChartText[t].Match( points.points[i].Row, -2 ) && appScatter.ChartText[t].Visible )
						{
							this.putText(points.points[i], scene, appScatter.ChartText[t]);
						}
					}
				}
			}// End Loop over series 

			Debug.WriteLine("Ending ScatterLayer:FillSceneGraph", "UIRenderCycle");

        }

		/// <summary>
		/// Where a point of the X and Y values (Y read from columnY) is drawn: X across and Y up,
		/// through the axes.
		/// </summary>
		protected virtual Point MapPoint(IAdvanceAxis X, IAdvanceAxis Y, object x, object y, int columnY)
		{
			return new Point((int)X.Map(x), (int)Y.Map(y));
		}

		protected virtual void putText(DataPoint b1, SceneGraph scene, ChartTextAppearance chartTextAppearance)
		{
			// format and replace keywords with values.
			string text = chartTextAppearance.ItemFormatString;

			// Keywords describing ValueX and ValueY, using scatter values retrieval.
            text = DrawScatterSpecificToolTips(text, b1.Value);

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

        
		/// <summary>
		/// DrawScatterSpecificTooltips - Sets the values X and Y for scatter specific tooltip format.
		/// </summary>
		/// <param name="toolTipFormatString"></param>
		/// <param name="vals"></param>
		protected virtual string DrawScatterSpecificToolTips(string toolTipFormatString, object vals)
		{
			object[] dat = (object[]) vals;

            // Value holds the X/Y pair built in FillSceneGraph, so this cast only works for points
            // from this layer.
            this.ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE_X] = dat[0];
            this.ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE_Y] = dat[1];

            // assign the current value to Value since this is what user might expect.
            this.ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE] = dat[0];
            return toolTipFormatString;
		}

  		protected int CreateSeriesHashtable(ScatterChartAppearance scatterApp)
		{
			map.Clear();
			for (int i = 0; i < data.GetRowCount(); ++i)
			{
				IChartDataFilter filteredData = (IChartDataFilter)data;		
				IChartData rawData = filteredData.GetRawData();
				string groupByValue = rawData.GetStringValue(i, scatterApp.GroupByColumn).ToString();
				// Empty group values are keyed as "_empty", so they form a separate series with
				// that label.
				if (groupByValue == null) groupByValue = "_null";
				else if (groupByValue.Length == 0) groupByValue = "_empty";
				if (map.ContainsKey(groupByValue))
					map[groupByValue] = ((int) map[groupByValue]) + 1;
				else
					map.Add(groupByValue, 1);
			}
			return map.Count;
		}

		/// <summary>
        /// Get the type of SymbolIcon for each marker, based on the series and the ScatterChartAppearance.
        /// </summary>
        /// <param name="seriesNumber"></param>
        /// <param name="scatterApp"></param>
        public SymbolIcon GetSeriesSymbolIcon(int seriesNumber, ScatterChartAppearance scatterApp)
        {
            if(scatterApp.Icon == SymbolIcon.Random)
            {
                //Give each series of markers a possibly different marker icon to the ScatterChartAppearance Icon.
                int r = ((int) this.randomStartIcon + seriesNumber) % this.symbolIconCount;

                r += (int)this.firstIcon;
                return (SymbolIcon) r;
            }
            else
                return scatterApp.Icon;
        }

		public char GetSeriesCharacter(int series, char character)
		{
			// Series 2 with 'A' gives 'C'. The sum is cast to ushort, so a very large sum wraps
			// around.
			ushort temp = (ushort)(Convert.ToUInt16(character) + Convert.ToUInt16(series));
			char chr = Convert.ToChar(temp);
			return chr;
		}


		/// <summary>
		/// Return the number of series in the graph
		/// </summary>
		/// <returns></returns>
		public int GetSeriesCount()
		{
			return seriesCount;
		}

		/// <summary>
		/// Return the series name for the specified index
		/// </summary>
		/// <returns></returns>
		public object GetSeriesLabel(int index)
		{
			// Valid only after FillSceneGraph has filled the labels and while index is below the
			// series count.
			return seriesLabels[index];
		}

		/// <summary>
		/// Return the series names
		/// </summary>
		/// <returns></returns>
		public object[] GetSeriesLabels()
		{
			return seriesLabels;
		}

	}
}
