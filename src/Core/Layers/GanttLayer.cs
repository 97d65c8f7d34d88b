/*
 * Draws a Gantt chart from Gantt data that arrives either directly as a `GanttDataAdapter` or
 * wrapped in a `ChartDataFilter`. `ValidateDataForChart` stores that data in `GanttData`.
 * `FillSceneGraph` then reads it in three passes. The first pass places one box for every time
 * entry: the row position comes from a running Y-axis slot counter, and the horizontal span comes
 * from the entry's start and end mapped through the X axis. Two parallel lists, `boxes` and `ges`,
 * share one index per entry, and the later link and owner passes use them to find each entry's box
 * again.
 */
using System;
using System.Drawing;
using System.Collections;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.ColorModel;

using Infragistics.UltraChart.Shared.Styles;

using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core.Layers
{
	public class GanttLayer : ChartLayer
	{
		private GanttDataSource _ganttData;
		protected NullHandling nullHandler = NullHandling.Zero;
		
		/// <summary>
		/// Returns one resource message when the filter reports swapped rows and columns, and
		/// another message otherwise.
		/// </summary>
		public override string GetDataInvalidMessage()
		{
			ChartDataFilter filter = ChartData as ChartDataFilter;
			if (filter != null && filter.GetSwapRowsAndColumns())
				return SR.GetString("SR_1038");
			return SR.GetString("SR_1037");
		}

		public GanttLayer(IChartComponent component,ChartCore core) : base(component,core)
		{
		}

		public override ChartAppearance GetAppearance()
		{
			return component.GetChartAppearance(ChartAppearanceTypes.Gantt);
		}

		private GanttChartAppearance GanttAppearance
		{
			get { return component.GetChartAppearance(ChartAppearanceTypes.Gantt) as GanttChartAppearance; }
		}

		protected override void ValidateDataForChart()
		{
			// Cleared first so that data from an earlier call does not survive when the current
			// data cannot be unwrapped.
			GanttData = null;
			GanttDataAdapter gda = ChartData as GanttDataAdapter;
			if (gda == null)
			{
				ChartDataFilter cdf = ChartData as ChartDataFilter;
				if (cdf != null) { gda = cdf.GetRawData() as GanttDataAdapter; }
			}
			if (gda != null)
			{
				GanttData = gda.GanttData;
			}
			// The data only counts as valid when a Gantt source was found and its series hold at
			// least one time entry.
			this.dataIsValid = (GanttData != null && GanttData.Series.HasTimeEntries);
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			ArrayList boxes = new ArrayList();
			ArrayList ges   = new ArrayList();
			GanttChartAppearance ca = GanttAppearance;
			IAdvanceAxis y = (IAdvanceAxis)Grid["Y"];
			IAdvanceAxis x = (IAdvanceAxis)Grid["X"];
			// Pixels per axis unit, with each item taking one unit; for example, a MapRange of
			// -400 and a WindowRange of 10 give bars 40 pixels high.
			int barHeight = (int)(Math.Abs(y.MapRange) / (double)y.WindowRange);
			// Item centres sit half a unit in, stepped the same way as the label axis's value
			// counter, so bars line up with their labels.
			double n = 0.5;
			int itemIndex = 0;
			GanttDataSource ds = GanttData;
			for (int i=0;i<ds.Series.Count;i++)
			{
				// With ItemSpacing 1 and SeriesSpacing 1, two items of series 0 land at 1.0 and
				// 3.0, the series then ends at 5.5, and series 1 begins at 6.0.
				n += ca.ItemSpacing/2d;
				for (int j=0;j<ds.Series[i].Items.Count;j++)
				{
					// Computed once per item, so every time entry of the item shares one row at
					// the bar's top edge.
					int mapY = (int)(y.Map(n) - (barHeight/2));
					foreach(GanttTimeEntry te in ds.Series[i].Items[j].Times)
					{
						int mapX1 = (int)x.Map(te.Start);
						int mapWidth = (int)(x.Map(te.End) - mapX1);
						Rectangle r = new Rectangle(mapX1,mapY,mapWidth,barHeight);
						Box b = new Box(r);
						b.Row = i;
						// itemIndex counts items across all series, so Column is global
						// while Row is the series index.
						b.Column = itemIndex;
						b.Caps = PCaps.All;
						b.Layer = this;
						b.Chart = ChartType.GanttChart;
						// The colour is picked from the series index, the global item index and
						// the entry's duration in ticks.
						Color col = this.ChartColorModel.getFillColor(i,itemIndex,te.Length.Ticks);
						b.PE.Fill = col;
						b.PE.FillOpacity = col.A;
						b.Value = new DateTime[] { te.Start, te.End };
						// Added to both lists together, so index k in `boxes` and index k in `ges`
						// always describe the same entry.
						boxes.Add(b);
						ges.Add(te);
						scene.Add(b);
						// A PercentComplete of -1 or less means no progress overlay. Otherwise the
						// middle half of the bar is split at the percentage; for example, a width
						// of 200 at 30 gives a 60-pixel complete part and a 140-pixel empty part
						// starting 60 pixels in.
						if (ca.ShowCompletePercentages && te.PercentComplete > -1)
						{
							Rectangle barBody = new Rectangle(r.X,(r.Y+(r.Height/4)),r.Width,(r.Height/2));
							Rectangle complete = new Rectangle(barBody.X,barBody.Y,(int)(barBody.Width*(te.PercentComplete*0.01)),barBody.Height);
							Rectangle empty = new Rectangle(complete.Right,barBody.Y,(barBody.Width-complete.Width),barBody.Height);
							Box completeBox = new Box(complete);
							completeBox.PE = ca.CompletePercentagesPE;
							Box emptyBox = new Box(empty);
							emptyBox.PE = ca.EmptyPercentagesPE;
							scene.Add(completeBox);
							scene.Add(emptyBox);
						}
					}
					itemIndex++;
					n++;
					if(j<ds.Series[i].Items.Count-1) { n+= ca.ItemSpacing; }
				}
				n += ca.ItemSpacing/2d;
				n += ca.SeriesSpacing;
			}
			// Every entry whose ID matches LinkToID gets its own line. The line is an elbow from
			// the source's right middle to the target's left middle, turning at half the
			// horizontal gap; for example, from (100,50) to (160,90) it runs via (130,50) and
			// (130,90).
			if (ca.ShowLinks)
			{
				for(int i=0;i<ges.Count;i++)
				{
					GanttTimeEntry te = ges[i] as GanttTimeEntry;
					if (te != null && te.LinkToID >= 0)
					{
						Box b1 = boxes[i] as Box;
						ArrayList dest = new ArrayList();
						for(int j=0;j<ges.Count;j++)
						{
							GanttTimeEntry te2 = ges[j] as GanttTimeEntry;
							if (te2 != null && te2.ID == te.LinkToID)
							{
								Box b2 = boxes[j] as Box;
								if (b2 != null)
								{
									dest.Add(new Point(b2.rect.X,b2.rect.Y+(b2.rect.Height/2)));
								}
							}
						}
						foreach(Point p in dest)
						{
							DataPoint dp1 = new DataPoint(new Point(b1.rect.Right,b1.rect.Y+(b1.rect.Height/2))); 
							int dx = p.X - dp1.point.X;
							int dy = p.Y - dp1.point.Y;
							DataPoint dp2 = new DataPoint((dp1.point.X+(dx/2)),(dp1.point.Y));
							DataPoint dp3 = new DataPoint(dp2.point.X,dp2.point.Y+dy);
							DataPoint dp4 = new DataPoint(p);
							DataPoint[] dps = new DataPoint[] { dp1, dp2, dp3, dp4 };
							Polyline po = new Polyline(dps,ca.LinkLineStyle);
							po.PE.Stroke = ca.LinkLineColor;
							po.PE.StrokeWidth = ca.LinkLineWidth;
							scene.Add(po);
						}
					}
				}
			}
			// Owner text is laid out inside the bar when clipping, wrapping or best-fit sizing
			// needs a rectangle; otherwise it is centred on the bar's midpoint.
			if(ca.ShowOwners)
			{
				for(int i=0;i<ges.Count;i++)
				{
					GanttTimeEntry te = ges[i] as GanttTimeEntry;
					if (te.Owner != null && te.Owner.Length > 0)
					{
						Rectangle box = ((Box)boxes[i]).rect;
						Point center = new Point(box.X+box.Width/2,box.Y+box.Height/2); 
						Text txt = null;
						if(ca.OwnersLabelStyle.ClipText ||
							ca.OwnersLabelStyle.WrapText ||
							ca.OwnersLabelStyle.FontSizeBestFit)
						{txt = new Text(box,te.Owner,ca.OwnersLabelStyle); }
						else
						{txt = new Text(center,te.Owner,ca.OwnersLabelStyle); }
						scene.Add(txt);
					}

				}
			}
		}

		#region Property - GanttData

		/// <summary>
		/// Set by `ValidateDataForChart` and read without a null check by `FillSceneGraph`, which
		/// therefore relies on validation having found data.
		/// </summary>
		public GanttDataSource GanttData
		{
			get { return _ganttData; }
			set { _ganttData = value; }
		}

		#endregion Property - GanttData

		public override void SetupDataFilter()
		{
			base.SetupDataFilter ();
		}
	}
}
