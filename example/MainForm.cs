using System;
using System.Drawing;
using System.Windows.Forms;

namespace Example
{
	/// <summary>
	/// The chart beside a property grid on it.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// The form showing the chart.
		/// </summary>
		public MainForm(ChartControl chart)
		{
			Text = "Chart " + chart.ChartType;
			ClientSize = new Size(1100, 600);
			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Right;
			grid.Width = 300;
			grid.SelectedObject = chart;
			grid.PropertyValueChanged += delegate { chart.Invalidate(); };
			chart.Dock = DockStyle.Fill;
			Controls.Add(chart);
			Controls.Add(grid);
		}
	}
}
