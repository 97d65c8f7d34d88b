using System;
using System.Drawing;

using Infragistics.UltraChart.Core.ColorModel;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// The legend: it takes its area from a side of the plot as the legend appearance says and
	/// draws, for the chart layer it explains, the colour scale of the values.
	/// </summary>
	public class LegendLayer : Layer
	{
		#region Fields

		/// <summary>
		/// The chart layer the legend explains.
		/// </summary>
		protected internal ChartLayer chart;

		/// <summary>
		/// Gives each element its colours.
		/// </summary>
		protected IColorModel colorModel;

		/// <summary>
		/// The chart's data.
		/// </summary>
		protected IChartData data;

		/// <summary>
		/// The space, in pixels, kept between the legend's edges and what it draws.
		/// </summary>
		protected int boundsBuffer = 5;

		/// <summary>
		/// The space, in pixels, kept between a legend's symbol and its label.
		/// </summary>
		protected int iconBuffer = 5;

		/// <summary>
		/// The number of bands the colour scale is drawn in.
		/// </summary>
		private const int GradientSteps = 32;

		#endregion Fields

		/// <summary>
		/// A legend of the component on the engine's data and colour model.
		/// </summary>
		public LegendLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
			if (core != null)
			{
				data = core.Data;
				colorModel = core.ColorModel;
			}
		}

		#region Methods

		/// <summary>
		/// The legend appearance.
		/// </summary>
		public override ChartAppearance GetAppearance()
		{
			return component.GetChartAppearance(ChartAppearanceTypes.Legend);
		}

		/// <summary>
		/// The chart's data.
		/// </summary>
		public IChartData GetData()
		{
			return data;
		}

		/// <summary>
		/// Takes the legend's area, SpanPercentage of the plot's width, from the plot's side named
		/// by the appearance's Location, and returns what is left of the plot.
		/// </summary>
		public Rectangle TakeBounds(Rectangle plot)
		{
			LegendAppearance appearance = (LegendAppearance)GetAppearance();
			int width = plot.Width * appearance.SpanPercentage / 100;
			Rectangle area = new Rectangle(plot.Right - width, plot.Y, width, plot.Height);
			if (appearance.Location == LegendLocation.Left)
			{
				area.X = plot.X;
				plot.X += width;
			}
			plot.Width -= width;
			SetBounds(area);
			return plot;
		}

		/// <summary>
		/// Gives the legend its area; it draws inside the appearance's margins.
		/// </summary>
		public override void SetBounds(Rectangle bounds)
		{
			base.SetBounds(bounds);
			Margins margins = ((LegendAppearance)GetAppearance()).Margins;
			innerBounds = new Rectangle(bounds.X + margins.Left, bounds.Y + margins.Top,
				bounds.Width - margins.Left - margins.Right, bounds.Height - margins.Top - margins.Bottom);
		}

		/// <summary>
		/// The part of the legend's area it draws in.
		/// </summary>
		public Rectangle GetInnerDrawRect()
		{
			return innerBounds;
		}

		/// <summary>
		/// Draws the colour scale: a bar of bands coloured by the colour model from the lowest
		/// value at the bottom to the highest at the top, labelled with both. With wholeData the
		/// values run over the whole data (a heat map's cells); otherwise over the range of the
		/// value colour model.
		/// </summary>
		protected void FillSceneGraphLinearGradient(SceneGraph scene, bool wholeData)
		{
			LegendAppearance appearance = (LegendAppearance)GetAppearance();
			DataValueLinearColorModel valueModel = colorModel as DataValueLinearColorModel;
			double min, max;
			if (wholeData || valueModel == null)
			{
				min = data.GetDataMin();
				max = data.GetDataMax();
			}
			else
			{
				min = valueModel.Minimum;
				max = valueModel.Maximum;
			}

			Rectangle rect = GetInnerDrawRect();
			int textHeight = (int)Platform.GetStringSizePixels("0", appearance.Font).Height;
			Rectangle bar = new Rectangle(rect.X, rect.Y + textHeight / 2, Math.Min(20, rect.Width / 3), rect.Height - textHeight);
			if (bar.Width <= 0 || bar.Height < GradientSteps)
				return;
			for (int i = 0; i < GradientSteps; i++)
			{
				int top = bar.Y + bar.Height * i / GradientSteps;
				int bottom = bar.Y + bar.Height * (i + 1) / GradientSteps;
				double value = max - (max - min) * (i + 0.5) / GradientSteps;
				Color color = colorModel.getFillColor(0, 0, value);
				Box band = new Box(new Rectangle(bar.X, top, bar.Width, bottom - top));
				band.PE.Fill = color;
				band.PE.FillOpacity = color.A;
				band.PE.StrokeWidth = 0;
				band.Path = Path;
				scene.Add(band);
			}

			LabelStyle style = new LabelStyle();
			style.Font = appearance.Font;
			style.FontColor = appearance.FontColor;
			style.HorizontalAlign = StringAlignment.Near;
			style.VerticalAlign = StringAlignment.Center;
			Text high = new Text(new Point(bar.Right + iconBuffer, bar.Top), max.ToString("0.00"), style);
			Text low = new Text(new Point(bar.Right + iconBuffer, bar.Bottom), min.ToString("0.00"), style);
			high.Path = low.Path = Path;
			scene.Add(high);
			scene.Add(low);
		}

		#endregion Methods
	}
}
