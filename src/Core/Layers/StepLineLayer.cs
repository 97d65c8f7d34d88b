/*
 * Draws one series as a step line over a date axis, with dates in the first column and values in
 * the second. FillSceneGraph maps both axes onto the layer bounds, fits the Y range to the value
 * column and the X window to the date span, then turns each row into one or two points so the line
 * runs flat and then jumps. The points form one Polyline, and when the fill flag is set they are
 * also closed down to the axis minimum as a Polygon.
 */
using System;
using System.Collections;
using System.Drawing;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Summary description for StepLineLayer.
	/// </summary>
	public class StepLineLayer : ChartLayer
	{
		protected NullHandling nullHandler = NullHandling.Zero;
		/// <summary>
		/// Chosen at construction: true adds the filled polygon, tags points as StackArea instead
		/// of StackLine and picks the other invalid-data message key.
		/// </summary>
		private bool fillIn = false;
		public StepLineLayer(IChartComponent component, ChartCore core) : base(component, core) {}
		public StepLineLayer(IChartComponent component, ChartCore core, bool f) : base(component, core) {fillIn = f;}

		public override ChartAppearance GetAppearance()
		{
			return component.GetChartAppearance(ChartAppearanceTypes.Line);
		}

		protected override void ValidateDataForChart()
		{
		 
			// Data is valid only with a date first column, a numeric second column, at least one
			// row, and rows and columns not swapped.
			dataIsValid = 
				this.data != null && 
				this.data.IsColumnDateTime(0) &&
				this.data.IsColumnNumeric(1) &&
				this.data.GetColumnCount() > 1 &&
				this.data.GetRowCount() > 0 && 
				!((DataAppearance)component.GetChartAppearance(ChartAppearanceTypes.Data)).SwapRowsAndColumns;

		
		}

		public override string GetDataInvalidMessage()
		{
			return SR.GetString(fillIn ? "SR_1033": "SR_1032");			
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			int colIndependent  = 0;  // used for the date axis, ALWAYS first column
			int colDependent    = 1;  // used for each series, except for multiseries charts
           
			LineChartAppearance chartApp = (LineChartAppearance)GetAppearance();

				
			DataAppearance dataApp = (DataAppearance)component.GetChartAppearance(ChartAppearanceTypes.Data);
			double MIN = dataApp.MinValue;
			double MAX = dataApp.MaxValue;
			bool USEMINMAX = dataApp.UseMinMax;
							  
            IAdvanceAxis xAxis = (IAdvanceAxis) Grid["X"]; 
			IAdvanceAxis yAxis = (IAdvanceAxis) Grid["Y"];
			
			
			// Screen Y grows downward, so the Y axis maps its minimum to the bottom edge and its
			// maximum to the top.
			xAxis.MapMinimum = this.outerBounds.Left;
   			xAxis.MapMaximum = this.outerBounds.Right;
   			yAxis.MapMinimum = this.outerBounds.Bottom;
			yAxis.MapMaximum = this.outerBounds.Top;

			double scaleMinimum = data.GetDataMinColumn(colDependent);
			double scaleMaximum = data.GetDataMaxColumn(colDependent);
          
			// Automatic fits Y exactly to the smallest and largest value in the value column,
			// Custom uses the configured range, and other range types leave the axis as it is.
			switch (yAxis.RangeType) 
			{
				case AxisRangeType.Automatic:
					yAxis.Minimum = scaleMinimum;
					yAxis.Maximum = scaleMaximum;
					break;

				case AxisRangeType.Custom:
					yAxis.Maximum = yAxis.RangeMax;
					yAxis.Minimum = yAxis.RangeMin;
					break;
			}


			// Both dates start at opposite extremes so the first row replaces them. With no rows
			// they keep these values, and the check below returns before anything is drawn.
			DateTime mini_date = DateTime.MaxValue;
			DateTime maxi_date = DateTime.MinValue;


			((Infragistics.UltraChart.Data.IChartDataFilter)data).IncludeColumn(colIndependent, true);
			for (int i = 0; i < data.GetRowCount();i++)
			{
				DateTime a = (DateTime)data.GetObjectValue(i, colIndependent);
				if (a.CompareTo(mini_date) <= 0)
					mini_date = a;
				if (a.CompareTo(maxi_date) >= 0)
					maxi_date = a;
			}
			if (mini_date == DateTime.MaxValue || maxi_date == DateTime.MinValue)
				return;

			// scale
			if (xAxis.WindowMinimum == null && xAxis.Minimum == null) 
			{
				// The date span is used only when neither the window nor the minimum was set, so
				// an explicit range is kept.
				xAxis.WindowMinimum = xAxis.Minimum = mini_date;
			}

			if (xAxis.WindowMaximum == null && xAxis.Maximum == null) 
			{
				xAxis.WindowMaximum = xAxis.Maximum = maxi_date;
			}

			double xx;
			
			ArrayList al = new ArrayList();
			DateTime xmin = (DateTime)xAxis.WindowMinimum;
			// ymin holds the last plotted value and starts at the axis minimum. The first row
			// never steps from it, because a step needs i > 0.
			double ymin = (double)yAxis.Minimum;
			int prevrow = 0;
			for (int i = 0; i < data.GetRowCount();i++)
			{
				DateTime independantValue = (DateTime)data.GetObjectValue(i, colIndependent);
				object dependantValue = data.GetObjectValue(i, colDependent);

				if (dependantValue == null) 
				{
					switch (chartApp.NullHandling) 
					{
						case NullHandling.Zero:
							xx = 0;
							break;
						// DontPlot skips the row entirely, leaving ymin and prevrow at the last
						// plotted row so the next step starts from there.
						case NullHandling.DontPlot:
							continue;
					}
				}

				xx = data.GetValue(i, colDependent);
				

				bool VALUE_OK = true;
				// The bounds are exclusive: a value equal to MinValue or MaxValue is dropped and
				// does not move ymin.
				if (USEMINMAX)
					VALUE_OK = (xx > MIN && xx < MAX);

				if (VALUE_OK) 
				{

					// Worked case, values 5, 8, 8 on dates t0, t1, t2: row 0 gives (t0,5); row 1
					// differs, so it gives the corner (t1,5) then (t1,8); row 2 equals 8 and gives
					// only (t2,8). The line therefore runs flat at the old value and rises at the
					// new date.
					if (xx != ymin && i > 0) 
					{

						// The corner sits at this row's date but at the previous value, and it is
						// tagged with the previous row.
						DataPoint tempPointAll2 = new DataPoint((int)xAxis.Map(independantValue), (int)yAxis.Map(ymin));
						tempPointAll2.Caps = PCaps.Shadow|PCaps.Line;
						tempPointAll2.Value = ymin;
						tempPointAll2.Row = prevrow;
						tempPointAll2.Column = colDependent;
						tempPointAll2.Chart = (fillIn)? ChartType.StackArea: ChartType.StackLine;

						tempPointAll2.Layer = this;
	
						al.Add(tempPointAll2);
						
						DataPoint tempPointAll = new DataPoint((int)xAxis.Map(independantValue), (int)yAxis.Map(xx)); // same as previous, y => ymax
						tempPointAll.Caps = PCaps.Shadow|PCaps.Line;
						tempPointAll.Value = xx;
						tempPointAll.Row = i;
						tempPointAll.Column = colDependent;
						tempPointAll.Chart = (fillIn)? ChartType.StackArea: ChartType.StackLine;

						tempPointAll.Layer = this;
	
						al.Add(tempPointAll);
						
					} 
					else 
					{        // just one point to plot

						DataPoint tempPointAll = new DataPoint((int)xAxis.Map(independantValue), (int)yAxis.Map(xx));
						tempPointAll.Caps = PCaps.Shadow|PCaps.Line;
						tempPointAll.Value = xx;
						tempPointAll.Row = i;
						tempPointAll.Column = colDependent;
						tempPointAll.Chart = (fillIn)? ChartType.StackArea: ChartType.StackLine;

						tempPointAll.Layer = this;
	
						al.Add(tempPointAll);
						
					}
					
					// final y-value that determines which point of the previous diagonal extension
					// must be plotted, either left or right

					ymin = xx; // to plot, for the next dot
					prevrow = i;
				}

			}//i

			if(al.Count > 0)
			{
				DataPoint[] plot 
					= (DataPoint[])al.ToArray(typeof(DataPoint));
				
				LineStyle lineStyle = 
					new LineStyle(chartApp.StartStyle,chartApp.EndStyle,chartApp.DrawStyle);
				lineStyle.MidPointAnchors = chartApp.MidPointAnchors;

				Polyline p = new Polyline(plot, lineStyle);
				p.Chart = (fillIn)? ChartType.StackArea: ChartType.StackLine;
			
				p.PE.StrokeWidth = chartApp.Thickness;
				// Colors come from the color model for the value column, and each opacity is taken
				// from that color's alpha channel.
				Color pLine = colorModel.getOutlineColor(0,colDependent, 0);
				Color pFill = colorModel.getFillColor(0,colDependent, 0);
				p.PE.Stroke = pLine;
				p.PE.StrokeOpacity = pLine.A;
				p.PE.Fill = pFill;
				p.PE.FillOpacity = pFill.A;
			
				p.lineStyle = 
					new LineStyle(chartApp.StartStyle,chartApp.EndStyle,chartApp.DrawStyle);
				p.lineStyle.MidPointAnchors = chartApp.MidPointAnchors;
                
				p.Path = this.Path;
				// Neither the Polyline nor the Polygon gets PCaps.Skin, so SkinLayer leaves the
				// paint elements set here alone.
				p.Caps = PCaps.Shadow | PCaps.Line | PCaps.HighLight;
				p.Chart = this.ChartCore.ChartType;
				p.Layer = this;
				p.HighLightLine = chartApp.HighLightLines;
				p.Column = p.Row = -1;

				scene.Add(p);

				if(fillIn)
				{
					// The fill outline follows the step points, drops to the axis window minimum
					// under the last point, then goes under the first point, so it closes along
					// the bottom without crossing itself.
					DataPoint lastPnt = (DataPoint)al[al.Count-1];
					DataPoint firstPnt = (DataPoint)al[0];
					
					// Take the last 'al' entry to the bottom
					DataPoint nextToLastPnt = new DataPoint(lastPnt.point);										
					nextToLastPnt.point.Y = (int)yAxis.Map(yAxis.WindowMinimum);
					nextToLastPnt.Layer = this;
					al.Add(nextToLastPnt);

					// Take the first 'al' entry to the bottom
					DataPoint prevFirstPnt = new DataPoint(firstPnt.point);										
					prevFirstPnt.point.Y = (int)yAxis.Map(yAxis.WindowMinimum);
					prevFirstPnt.Layer = this;
					al.Add(prevFirstPnt);
	

					// Create the Polygon
					DataPoint[] plotPoints	= (DataPoint[]) al.ToArray(typeof(DataPoint));
					Polygon shape	= new Polygon(plotPoints);
					shape.PE.Fill	= pFill;
					shape.PE.FillOpacity = pFill.A;
					shape.Path		= this.Path;
					shape.Caps		= PCaps.Shadow | PCaps.Line | PCaps.HighLight;
					shape.Chart		= this.ChartCore.ChartType;
					shape.Layer		= this;
	
					shape.Column = shape.Row  = 0;
					scene.Add(shape);
				}
				al.Clear();

			}//end data count check


		}


		/// <summary>
		/// Allows each StepLineLayer to inform its' data adapter,
		/// which data to pass to the layer
		/// </summary>
		public override void SetupDataFilter() 
		{
			// The base filter runs first, and then the date column is added so the layer receives
			// it as well.
			base.SetupDataFilter();
			Infragistics.UltraChart.Data.IChartDataFilter dataFilter 
				= (Infragistics.UltraChart.Data.IChartDataFilter)this.data;
			if(dataFilter == null)
				return;
			dataFilter.IncludeColumn(0, true);
		}
	}
}
