using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Example;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Chart.Tests
{
	public class ScatterChartTests
	{
		[Fact]
		public void CrossHairFollowsThePointerInsideThePlotOnly()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.ColumnChart, new double[,] { { 1, 2 } });
			chart.Core.CrossHairPoint = new Point(100, 80);
			List<Line> lines = ColumnChartTests.Drawn<Line>(chart);
			Assert.Equal(2, lines.Count);
			Assert.Equal(80, lines[0].p1.Y);
			Assert.Equal(80, lines[0].p2.Y);
			Assert.True(lines[0].p2.X - lines[0].p1.X > 300);
			Assert.Equal(100, lines[1].p1.X);

			chart.Core.CrossHairPoint = new Point(2, 80);
			Assert.Empty(ColumnChartTests.Drawn<Line>(chart));
		}

		[Fact]
		public void PolarCrossHairDrawsARadiusThroughThePointerAndACircleThroughIt()
		{
			ChartControl chart = ColumnChartTests.Chart(ChartType.PolarChart, new double[,] { { 1, 2 }, { 2, 3 } });
			// the plot is 380 x 280 from (10, 10): centre (200, 150), radius 140
			chart.Core.CrossHairPoint = new Point(200, 90);
			SceneGraph scene = chart.Core.CreateSceneGraph(ColumnChartTests.Bounds);
			Line radius = scene.OfType<Line>().Single();
			Assert.Equal(new Point(200, 150), radius.p1);
			Assert.Equal(new Point(200, 10), radius.p2);
			Ellipse circle = scene.OfType<Ellipse>().Single();
			Assert.Equal(new Rectangle(140, 90, 120, 120), circle.rect);
			Assert.Equal(0, circle.PE.FillOpacity);

			chart.Core.CrossHairPoint = new Point(60, 20);
			Assert.Empty(ColumnChartTests.Drawn<Line>(chart));
		}
	}
}
