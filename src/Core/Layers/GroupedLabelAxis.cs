using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Axis labelled with series groups and their items, laid out in the same spaced units that
	/// GanttLayer uses for its rows.
	/// </summary>
	public class GroupedLabelAxis : LabelAxisBase
	{
		private IProvideGroupedLabels _groupedLabelProvider;

		#region Property Accessors
		protected bool IsVertical
		{
			get { return (axisNumber == AxisNumber.Y_Axis || axisNumber == AxisNumber.Y2_Axis); }
		}

		protected bool IsSecondaryAxis
		{
			get	{ return axisNumber==AxisNumber.Y2_Axis || axisNumber==AxisNumber.X2_Axis; }
		}

		internal IProvideGroupedLabels GroupedLabelProvider
		{
			get { return this._groupedLabelProvider; }
			set { this._groupedLabelProvider = value; }
		}
		#endregion

		public GroupedLabelAxis(IChartComponent component, ChartCore core, AxisNumber axisNumber) : base(component, core, axisNumber)
		{
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			AxisAppearance ap = (AxisAppearance)GetAppearance();

			if (ap == null)
				return;

			if (!ap.Visible) return;

			MajorLabelStyle = ap.Labels.LabelStyle;

			base.FillSceneGraph(scene);

			// Without Gantt appearance, items have no spacing and series are one unit apart.
			int itemSpacingTotal = 0;
			int seriesSpacingTotal = 1; //the default.
			
			GanttChartAppearance ganttAppearance = ChartCore.GetChartLayer().GetAppearance() as GanttChartAppearance;
            
			if (ganttAppearance != null)
			{
				itemSpacingTotal = ganttAppearance.ItemSpacing;
				seriesSpacingTotal = ganttAppearance.SeriesSpacing;
			}

			// Do spacings exist between series and items?
			//
			int B = (this.GroupedLabelProvider.SeriesCountTotal-1)*seriesSpacingTotal;
			//     number of series spacings
			//
			int A = this.GroupedLabelProvider.ItemCountTotal*itemSpacingTotal;
			//     number of item spacings
			//
			Minimum = 0;
			// Total units: one for each item, plus item spacing per item, plus series spacing
			// between series. Three series of four items with spacing 1 and series spacing 2 gives
			// 12 + 12 + 4 = 28.
			Maximum = this.GroupedLabelProvider.ItemCountTotal + A + B;

			int barHeight = BarHeight;

			// Draw labels...
			//

			// LableStyle development
			// Determine how much room the labels will need based on their LabelStyle metrics
			//
			int maxLabelWidth	= int.MinValue;
			// Item labels are widened by a tenth so they do not touch the group labels.
			int maxItemWidth	= int.MinValue;
			for (int seriesIndex = 0; seriesIndex < this.GroupedLabelProvider.SeriesCountTotal; seriesIndex++)
			{
				maxLabelWidth = (int)Math.Max(Platform.GetStringSizePixels(this.GroupedLabelProvider.GetSeriesLabel(seriesIndex), GroupLabelStyle.Font).Width,maxLabelWidth);
				int itemCount = GroupedLabelProvider.GetItemCountSeries(seriesIndex);
				for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
				{
					maxItemWidth = (int)Math.Max(Platform.GetStringSizePixels(this.GroupedLabelProvider.GetItemLabel(seriesIndex, itemIndex), MajorLabelStyle.Font).Width * 1.1d, maxItemWidth);
				}
			}
			// end LableStyle development

			// Determine the axis line's starting location based on the number of the axis
			//
			int labelMinor			= 0;
			int labelMajor			= 0;
			int labelMajorEnd		= 0;
			
			// =====================================================================
			// STEP 1 determine label positions based on axis orientation and
			// number
			// =====================================================================
			if (this.IsVertical &&  this.IsSecondaryAxis)
			{
				labelMinor		= axisLineEnd.X + LabelDx;				// min labels start at the end of the axis...
			}
			else if (this.IsVertical && !this.IsSecondaryAxis)
			{
				labelMajor		= axisLineStart.X + LabelDx;			// maj labels start at the beginning of the axis...
			}
			else if (this.IsSecondaryAxis)
			{
				labelMinor		= axisLineEnd.Y + LabelDy;				// min labels start at the end of the axis...
			}
			else //primary non-vertical
			{
				labelMajor		= axisLineStart.Y + LabelDy;			// maj labels start at the beginning of the axis...
			}

			// =====================================================================
			// STEP 2 specify farthest label endings based on LabelSizeInPixels
			// values
			// =====================================================================
			if (IsSecondaryAxis)
			{
				labelMajor = labelMinor + maxItemWidth;
				labelMajorEnd = labelMajor + maxLabelWidth;
			}
			else
			{
				labelMinor		= labelMajor - maxItemWidth;
				labelMajorEnd	= labelMinor - maxLabelWidth;
			}

			// STEP 3 draw the values within the ranges specified by STEP 1 and
			// STEP 2
			// =====================================================================
			double value = 0.5;	// 0.5 gets the first gridline (0.0) to be seen.

			for (int seriesIndex = 0; seriesIndex < this.GroupedLabelProvider.SeriesCountTotal; seriesIndex++)
			{	
				// text for each series here
				if (ItemVisible(value))
				{
					MajorLineAt(scene, value, "", "");
					int itemCount = GroupedLabelProvider.GetItemCountSeries(seriesIndex);
					int SeriesWidth = itemCount*itemSpacingTotal;
					int majorMapping = (int)this.Map(value);
					// Last unit covered by this series, which sets the height of its group label
					// and strip line.
					int endMapping = (int)this.Map(value + itemCount + SeriesWidth - 1);
					int labelHeight = Math.Abs(majorMapping - endMapping);

					// Strip lines mark every Interval-th series, counted from the first.
					if (seriesIndex % ap.StripLines.Interval == 0)
					{
						this.AddStripLine(scene, ap.StripLines, value, (value+itemCount+SeriesWidth-1));
					}

					Rectangle mbounds;
					if (IsVertical && IsSecondaryAxis)
					{
						mbounds = new Rectangle(labelMajor, endMapping, (labelMajorEnd-labelMajor), labelHeight);
					}
					else if (IsVertical && !IsSecondaryAxis)
					{
						mbounds = new Rectangle(labelMajorEnd, endMapping, (labelMinor-labelMajorEnd), labelHeight);
					}
					else if (!IsVertical && IsSecondaryAxis)
					{
						mbounds = new Rectangle(endMapping, labelMajor, labelHeight, (labelMajorEnd-labelMajor));
					}
					else //primary non-vertical
					{
						mbounds = new Rectangle(endMapping, labelMinor, labelHeight, (labelMajorEnd-labelMinor));
					}
					ChartCore.Environment[DefaultConstants.ENV_SERIES_LABEL] = GroupedLabelProvider.GetSeriesLabel(seriesIndex); 
					ChartCore.Environment["LABEL_RENDER_LOCATION"] = LabelRenderLocation.Axis;
					String majorText = LabelFormatter.replaceKeywords(Core.Environment, seriesLabelFormat);
					Point majorLabelPoint = new Point(mbounds.Left + (mbounds.Width/2),mbounds.Top+(mbounds.Height/2));
					Text txtLabel = new Text(majorLabelPoint,majorText,GroupLabelStyle);
					
					scene.Add(txtLabel);
				}
				
				// grab the total number of labels within a minor grid block. Grid blocks
				// are marked by major gridlines (series name labels)
				int numLabelsInMinor = GroupedLabelProvider.GetItemCountSeries(seriesIndex);
				// Half an item spacing before the first item and after the last one stands in for
				// the spacing that is skipped between series and items.
				value += itemSpacingTotal/2d;
				for (int minorGridLabel = 0; minorGridLabel < numLabelsInMinor; minorGridLabel++)
				{
					if (ItemVisible(value))
					{
						
						MinorLineAt(scene, value, "", "");
						Rectangle mbounds;
						if (IsVertical)
						{
							mbounds = new Rectangle(labelMinor, (int)(Map(value)-(barHeight/2)), maxItemWidth, barHeight);
						}
						else //horizontal Gantt.
						{
							mbounds = new Rectangle((int)(Map(value)-(barHeight/2)), labelMinor, barHeight, maxItemWidth);
						}
						ChartCore.Environment["LABEL_RENDER_LOCATION"] = LabelRenderLocation.Axis;
						ChartCore.Environment[DefaultConstants.ENV_ITEM_LABEL] = GroupedLabelProvider.GetItemLabel(seriesIndex,minorGridLabel);; 
						String minorText = LabelFormatter.replaceKeywords(Core.Environment, itemLabelFormat);
						Text txtLabel = new Text(mbounds,minorText,MajorLabelStyle);
						Point minorLabelPoint = new Point(mbounds.Left + (mbounds.Width/2),mbounds.Top + (mbounds.Height/2));
						
						scene.Add(txtLabel);
					}
					value++;
					//to allow for item spacing...
					if(minorGridLabel < numLabelsInMinor-1)
					{
						value += itemSpacingTotal;
					}
				}
				value += itemSpacingTotal/2d;

				// increment grid by one unit of the OtherSeriesSpacing... a.k.a. "neighbours"
				//
				value += seriesSpacingTotal;
			}
		}

		/// <summary>
		/// Provide grid barheight via a protected property.
		/// </summary>
		protected int BarHeight
		{
			get
			{
				// Pixels per axis unit, matching the bar height in GanttLayer.
				return (int)(Math.Abs(MapRange) / (double)WindowRange);
			}
		}

		private void AddStripLine(SceneGraph scene,Infragistics.UltraChart.Resources.Appearance.StripLineAppearance stripLineApp,double mapStart, double mapEnd)
		{
			if (stripLineApp.Visible)
			{
				int Y, Height, X, width;

				if (this.IsVertical)
				{
					// Half a unit is added at each end so the strip covers whole rows and not just
					// row centres.
					Y = (int)Map(mapEnd+0.5);
					Height = (int)(Map(mapStart - 0.5)-Y);
					X = this.axisLineStart.X;
					width = Math.Abs(span_2- span_1);
				}
				else
				{
					Y = span_1;
					Height = Math.Abs(span_2-span_1);
					width = (int)(Map(mapEnd+0.5)-Map(mapStart-0.5));
					X = (int)Map(mapStart-0.5);
				}

				Rectangle stripLineRect = new Rectangle(X,Y,width,Height);
				Infragistics.UltraChart.Core.Primitives.Box stripLineBox = new Infragistics.UltraChart.Core.Primitives.Box(stripLineRect);
				stripLineBox.PE = stripLineApp.PE;
				scene.Add(stripLineBox);
			}
		}

		private int GetLabelStyleRotation(LabelStyle labelStyle)
		{
			switch(labelStyle.Orientation)
			{
				case TextOrientation.Custom :
					int angle = -labelStyle.RotationAngle;
					if (labelStyle.Flip)
					{
						angle += 180;
					}
					return angle;
				case TextOrientation.VerticalLeftFacing :
					return 90;
				case TextOrientation.VerticalRightFacing :
					return -90;
				default :
					return 0;
			}
		}

		/// <summary>
		/// This axis accepts any data; GanttLayer does the validation.
		/// </summary>
		protected override void ValidateDataForChart()
		{
			this.dataIsValid = true;
		}
	}
}
