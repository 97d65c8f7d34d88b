using System;
using System.Drawing; 

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Summary description for TimeAxis.
	/// </summary>
	public class TimeAxis : Axis
	{

		// Since chart drawing depends upon the DateTimeColumn, the class
		// making use of this axis ('component') must set this value in the
		// SetupGridAndAxes MBF method.  The simple hack below will prevent
		// the class from dynamically discovering the proper column (viz. very expensive
		// string lookups).
		private int _dateColumn;
		
 
		TimeRuler ruler = new TimeRuler();

		public TimeAxis(IChartComponent component, ChartCore chartcore, AxisNumber axisNumber) : 
			base(component, chartcore, axisNumber)
		{
		}

		/// <summary>
		/// A time axis steps by TimeSpan in FillSceneGraph, so these interval members from the base
		/// axis have no effect here and always report 0.
		/// </summary>
		public override double IntervalPercentageWindow {
			get {
				return 0;
			}
			set {
			}
		}

		public override double IntervalPercentageTotal {
			get {
				return 0;
			}
			set {
			}
		}

		public override void IntervalCountWindow(int n) {
		}

		public override void IntervalCountTotal(int n) {
		}

		public override void IntervalFit(double totalWidth, double itemWidth) {
		}

		public override object WindowInterval {
			get {
				return 0;
			}
			set {
			}
		}

		/// <summary>
		/// The range, mapping and window state all live in the TimeRuler; the axis only passes them
		/// through.
		/// </summary>
		public override object Minimum {
			get {
				return ruler.Minimum;
			}
			set {
				ruler.Minimum = value;
			}
		}

		public override object Maximum {
			get {
				return ruler.Maximum;
			}
			set {
				ruler.Maximum = value;
			}
		}

		public override double MapMinimum {
			get {
				return ruler.MapMinimum;
			}
			set {
				ruler.MapMinimum = value;
			}
		}

		public override double MapMaximum {
			get {
				return ruler.MapMaximum;
			}
			set {
				ruler.MapMaximum = value;
			}
		}

		public override object WindowMinimum {
			get {
				return ruler.WindowMinimum;
			}
			set {
				ruler.WindowMinimum = value;
			}
		}

		public override object WindowMaximum {
			get {
				return ruler.WindowMaximum;
			}
			set {
				ruler.WindowMaximum = value;
			}
		}

	
		public override object WindowRange {
			get {
				return ruler.WindowRange;
			}
		}

		public override object TotalRange {
			get {
				return ruler.TotalRange;
			}
		}

		public override double Map(object d_i)
		{
			return ruler.Map(d_i);
		}

		public override object MapInverse(double m_i)
		{
			return ruler.MapInverse(m_i);
		}
 
		public override bool ItemVisible(object d_i)
		{
			return ruler.ItemVisible(d_i);
		}
 	

		public override NumericAxisType RulerType	{
			get { 
				return ruler.RulerType;
 			}
			set {
				ruler.RulerType = value;
			}
		}

		public override ChartAppearance GetAppearance() 
		{
			int index = (int)axisNumber;
			return component.GetChartAppearance (mapping [index]);
		}


		/// <summary>
		/// FillSceneGraphTime runs before the visibility check, so the axis line and ticks are
		/// added even when the labels are hidden.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{	
			// Check that we are not processing the 'scroll-axis'
			// Viz: scroll is column wise and this is the y axis,
			// or scroll is row wise and this is the x axis
			if(scene == this.ChartCore.ScrollScene) 
			{
				if( (this.ChartCore.ScrollType == ScrollType.Column && this.axisNumber == AxisNumber.Y_Axis )  || 
					(this.ChartCore.ScrollType == ScrollType.Row && this.axisNumber == AxisNumber.X_Axis))
				{
					return;
				}
			}


			// Draw line and its ticks
			FillSceneGraphTime(scene);
		
			AxisAppearance axis =
				(AxisAppearance)GetAppearance();
		          
			TimeAxisAppearance timeAxis = axis.TimeAxisStyle;

			if (!axis.Visible)
				return;
			
			ScrollScaleAppearance scrollScale = axis.ScrollScale; 
			ruler.Scroll = scrollScale.Scroll;
			ruler.Scale  = scrollScale.Scale;

			MajorLabelStyle = 
				axis.Labels.LabelStyle;

			string majorFormat =
				axis.Labels.ItemFormatString;

			// Continuous ticks start at the window minimum and step by a fixed interval; if the
			// interval works out to 0 or less, or to less than a pixel, no ticks are drawn, which
			// keeps the loop from running forever or drawing more ticks than the axis has pixels.
			System.DateTime lastMajorTick = (System.DateTime)WindowMinimum;

			// CONTINUOUS - NORMAL EvenTickmarks
			if (timeAxis.TimeAxisStyle == RulerGenre.Continuous)
			{
				TimeSpan windowspan = ((System.DateTime)this.WindowMaximum).Subtract((System.DateTime)this.WindowMinimum);				
				long interval;

				if (axis.TickmarkStyle == AxisTickStyle.DataInterval)
				{
					// In DataInterval style, TickmarkInterval is read as a count of 100-nanosecond
					// TimeSpan ticks, not as days.
					interval = (long)System.Math.Round(axis.TickmarkInterval);
				}
				else
				{						
					// Interval is a percentage of the window in ticks. For example, a 10-day
					// window at 25% gives a 2.5-day step.
					interval = (long)System.Math.Round(windowspan.Ticks * axis.TickmarkPercentage / 100);					
				}
				TimeSpan timespaninterval = new TimeSpan(interval);
 

				if(interval > 0 && windowspan.Ticks / interval <= (long)System.Math.Abs(MapRange))
				{	    
					while (lastMajorTick.CompareTo(WindowMaximum) <= 0)
					{
					
						ChalkIt(scene, lastMajorTick, majorFormat, axis);
						lastMajorTick = lastMajorTick.Add(timespaninterval);
					}/// else hop out of the loop
				}
			}
			else // NON CONTINUOUS (aka 'NEXT POINT')
			{
				// The data comes from a GANTT adapter.  Evaluate
				// ALL the points that make up every item in every time series
				//
				if(data is GanttDataAdapter)
				{
					
					// In Gantt mode the start and end of every time entry get a tick, so two
					// entries that share a time are drawn twice.
					GanttDataAdapter gantt = 
						(GanttDataAdapter)data;

					foreach(GanttSeries series in gantt.GanttData.Series)
					{
						foreach(GanttItem item in series.Items)
						{
							foreach(GanttTimeEntry entry in item.Times)
							{
								ChalkIt(scene, entry.Start,majorFormat, axis);
								ChalkIt(scene, entry.End,majorFormat, axis);
							}//end times
						}//items
					}//end series

				}
				else
				{
				
					// The data does NOT come from a GANTT adapter.  Evaluate only the points
					// in the date column
					//
					for(int i = 0; i < data.GetRowCount(); i++)
					{
						// DateColumn must be set by whoever uses this axis; it defaults to 0.
						lastMajorTick = (DateTime)data.GetObjectValue(i, this.DateColumn);
						ChalkIt(scene, lastMajorTick,majorFormat, axis);
					}

				}//end not GANTT
			
			
			}//end continous or not

		}//end function

		/// <summary>
		/// Stores the item in the environment before the visibility check so label keywords can
		/// expand it. Only horizontal axes draw anything here.
		/// </summary>
		public void ChalkIt(SceneGraph scene, DateTime item, string majorFmt, AxisAppearance app)
		{

			//Set for Wrapping support only.
			this.ChartCore.Environment["ITEM_LABEL"] = item;


			if (!ItemVisible(item))
				return;
		
			int x_position = (int)Map(item);
		
			if ((drawingStyle & AxisStyle.OrientationHorizontal) > 0) 
			{
				
				Point p = new Point(0, 0);

				p.X = x_position;
				p.Y = startPoint.Y - 2;

				if ((drawingStyle & AxisStyle.MajorGridLineVisible) > 0) 
				{
					Point p5 = new Point(p.X, span_1);
					Point p6 = new Point(p.X, span_2);
					Line lineP = new Line(p5, p6);
					lineP.lineStyle = majorGridLineStyle;
					lineP.PE.Stroke = majorGridLineColor;
					lineP.PE.StrokeOpacity = majorGridLineColor.A;
					lineP.PE.StrokeWidth = majorGridLineThickness;
					lineP.Path = this.Path;	

					scene.Add(lineP);
				}

				if ((drawingStyle & AxisStyle.MajorTickVisible) > 0) 
				{
					// The tick runs from 3 px above to 8 px below the point that sits 2 px above
					// the axis start, and the label is placed 10 px below that point.
					Point p3 = new Point(p.X, p.Y - 3);
					Point p4 = new Point(p.X, p.Y + 8);		
					Line lineP = new Line(p3, p4);
					lineP.lineStyle = majorGridLineStyle;
					lineP.PE.Stroke = app.LineColor;
					lineP.PE.StrokeOpacity = app.LineColor.A;
					lineP.PE.StrokeWidth = majorGridLineThickness;
					lineP.Path = this.Path;	
				
					scene.Add(lineP);
				}

				if ((drawingStyle & AxisStyle.MajorLabelVisible) > 0) 
				{
					Text t = new Text(
						new Point(p.X + this.LabelDx, p.Y + this.LabelDy + 10),
						LabelFormatter.replaceKeywords(this.Core.Environment,majorFmt),
						MajorLabelStyle
						);
					
					t.Path = this.Path;	
					scene.Add(t);
				}

			}		
		}

		internal int DateColumn {
			get {return this._dateColumn;}
			set {this._dateColumn = value;}
		}

	}//end class

}//end namespace
