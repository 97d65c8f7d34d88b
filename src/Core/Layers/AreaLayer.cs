using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Draws each row as an area: a line across the columns (a spline when splineTension is above
	/// 0) with the space below it filled, read through a line chart look.
	/// </summary>
	public class AreaLayer : ChartLayer
	{
		#region Fields

		/// <summary>
		/// The tension of the curve along the top of each area; 0 draws straight segments.
		/// </summary>
		protected float splineTension;

		/// <summary>
		/// Whether each area is closed along a flat line at the baseline, the axis value nearest
		/// zero; otherwise its top line is closed on itself.
		/// </summary>
		protected bool flatBottom;

		#endregion Fields

		/// <summary>
		/// An area layer on the engine's data and axes.
		/// </summary>
		public AreaLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}

		#region Scene

		/// <summary>
		/// Adds the areas of all rows, then their top lines, so no area hides a line.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			base.FillSceneGraph(scene);
			LineChartAppearance appearance = (LineChartAppearance)GetAppearance();
			IAdvanceAxis X = (IAdvanceAxis)Grid["X"];
			IAdvanceAxis Y = (IAdvanceAxis)Grid["Y"];
			X.MapMinimum = outerBounds.Left;
			X.MapMaximum = outerBounds.Right;
			Y.MapMinimum = outerBounds.Bottom;
			Y.MapMaximum = outerBounds.Top;

			int rows = data.GetRowCount();
			int columns = data.GetColumnCount();
			switch (Y.RangeType)
			{
				case AxisRangeType.Automatic:
					Y.Maximum = data.GetDataMax();
					Y.Minimum = data.GetDataMin();
					break;
				case AxisRangeType.Custom:
					Y.Maximum = Y.RangeMax;
					Y.Minimum = Y.RangeMin;
					break;
			}
			switch (X.RangeType)
			{
				case AxisRangeType.Automatic:
					X.Maximum = Math.Max(columns, 2) - 1;
					X.Minimum = 0;
					break;
				case AxisRangeType.Custom:
					X.Maximum = X.RangeMax;
					X.Minimum = X.RangeMin;
					break;
			}
			double baseLine = Math.Min(Math.Max(0.0, Convert.ToDouble(Y.Minimum)), Convert.ToDouble(Y.Maximum));
			int bottom = (int)Y.Map(baseLine);

			ArrayList lines = new ArrayList();
			ArrayList segment = new ArrayList();
			for (int row = 0; row < rows; row++)
			{
				for (int col = 0; col < columns; col++)
				{
					double value = 0.0;
					if (data.GetObjectValue(row, col) != null)
						value = data.GetValue(row, col);
					else if (appearance.NullHandling == NullHandling.DontPlot)
					{
						AddArea(scene, lines, segment, row, bottom, appearance);
						continue;
					}
					DataPoint point = new DataPoint((int)X.Map(col), (int)Y.Map(value));
					point.Row = row;
					point.Column = col;
					point.Caps = PCaps.Outline | PCaps.Fill | PCaps.Highlight;
					point.Chart = ChartCore.ChartType;
					point.Layer = this;
					point.Value = value;
					segment.Add(point);
				}
				AddArea(scene, lines, segment, row, bottom, appearance);
			}
			foreach (Polyline line in lines)
				scene.Add(line);
			foreach (Polyline line in lines)
				foreach (DataPoint point in line.points)
					for (int n = 0; n < appearance.ChartText.Count; n++)
						if (appearance.ChartText[n].Match(point.Row, point.Column) && appearance.ChartText[n].Visible)
							PutText(point, scene, appearance.ChartText[n]);
		}

		/// <summary>
		/// Adds the area below the points of the segment to the scene and its top line to the
		/// lines, then empties the segment.
		/// </summary>
		private void AddArea(SceneGraph scene, ArrayList lines, ArrayList segment, int row, int bottom, LineChartAppearance appearance)
		{
			if (segment.Count == 0)
				return;
			DataPoint[] top = (DataPoint[])segment.ToArray(typeof(DataPoint));
			segment.Clear();
			Color outline = colorModel.getOutlineColor(row, 0, data.GetDataMaxRow(row));
			Color fill = colorModel.getFillColor(row, 0, data.GetDataMaxRow(row));

			Polygon area = new Polygon(GetOutline(top, bottom));
			area.PE.Fill = fill;
			area.PE.FillOpacity = fill.A;
			area.PE.StrokeWidth = 0;
			area.Row = area.Column = row;
			area.Caps = PCaps.Fill | PCaps.Highlight;
			area.Chart = ChartCore.ChartType;
			area.Layer = this;
			area.Path = Path;
			scene.Add(area);

			LineStyle lineStyle = new LineStyle(appearance.StartStyle, appearance.EndStyle, appearance.DrawStyle);
			lineStyle.MidPointAnchors = appearance.MidPointAnchors;
			Polyline line = new Polyline(top, lineStyle);
			line.splineTension = splineTension;
			line.HighLightLine = appearance.HighLightLines;
			line.PE.StrokeWidth = appearance.Thickness;
			line.PE.Stroke = outline;
			line.PE.StrokeOpacity = outline.A;
			line.PE.Fill = fill;
			line.PE.FillOpacity = fill.A;
			line.Row = line.Column = row;
			line.Caps = PCaps.Outline | PCaps.Fill | PCaps.Highlight;
			line.Chart = ChartCore.ChartType;
			line.Layer = this;
			line.Path = Path;
			lines.Add(line);
		}

		/// <summary>
		/// The corners of the area: the top line, as a flattened spline when splineTension is
		/// above 0, then with a flat bottom the baseline below its last and first points.
		/// </summary>
		private DataPoint[] GetOutline(DataPoint[] top, int bottom)
		{
			ArrayList corners = new ArrayList();
			if (splineTension > 0 && top.Length > 1)
			{
				using (GraphicsPath curve = new GraphicsPath())
				{
					curve.AddCurve(Polyline.GetPoints(top), splineTension);
					curve.Flatten();
					foreach (PointF p in curve.PathPoints)
						corners.Add(new DataPoint((int)Math.Round(p.X), (int)Math.Round(p.Y)));
				}
			}
			else
				corners.AddRange(top);
			if (flatBottom)
			{
				corners.Add(new DataPoint(top[top.Length - 1].point.X, bottom));
				corners.Add(new DataPoint(top[0].point.X, bottom));
			}
			return (DataPoint[])corners.ToArray(typeof(DataPoint));
		}

		/// <summary>
		/// Puts the label of the point at the point.
		/// </summary>
		private void PutText(DataPoint point, SceneGraph scene, ChartTextAppearance chartText)
		{
			ChartCore.Environment[DefaultConstants.ENV_DATA_VALUE] = point.Value;
			LabelStyle labelStyle = new LabelStyle();
			labelStyle.Font = chartText.ChartTextFont;
			labelStyle.FontColor = chartText.FontColor;
			labelStyle.VerticalAlign = chartText.VerticalAlign;
			labelStyle.HorizontalAlign = chartText.HorizontalAlign;
			scene.Add(new Text(point.point, LabelFormatter.replaceKeywords(Core.Environment, chartText.ItemFormatString), labelStyle));
		}

		#endregion Scene
	}
}
