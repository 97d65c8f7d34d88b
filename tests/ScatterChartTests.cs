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
	}
}
