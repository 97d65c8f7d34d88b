using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Styles;

namespace Example
{
	/// <summary>
	/// The start: Example.exe CHARTTYPE DATAFILE [--png OUT.png] draws a chart from a data file,
	/// in a window or to a PNG.
	/// </summary>
	public static class Program
	{
		private static readonly Size ImageSize = new Size(800, 600);

		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length != 2 && !(args.Length == 4 && args[2] == "--png"))
			{
				Console.Error.WriteLine("usage: Example.exe CHARTTYPE DATAFILE [--png OUT.png]");
				return 1;
			}
			ChartControl chart = new ChartControl();
			chart.ChartType = (ChartType)Enum.Parse(typeof(ChartType), args[0]);
			try
			{
				chart.ChartData.DataSource = chart.ChartType == ChartType.GanttChart ? LoadGantt(args[1]) : LoadData(args[1]);
				if (chart.ChartType == ChartType.ScatterLineChart)
				{
					// The scatter-line chart draws each of its parts from the part's own data.
					chart.ScatterLineChart.ScatterData.DataSource = LoadData(args[1]);
					chart.ScatterLineChart.LineData.DataSource = LoadData(args[1]);
				}
			}
			catch (FormatException e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
			if (args.Length == 4)
			{
				chart.Size = ImageSize;
				using (Bitmap image = new Bitmap(ImageSize.Width, ImageSize.Height))
				{
					using (Graphics g = Graphics.FromImage(image))
					{
						g.Clear(chart.BackColor);
						chart.Core.Render(g, new Rectangle(Point.Empty, ImageSize));
					}
					image.Save(args[3], ImageFormat.Png);
				}
				return 0;
			}
			Application.EnableVisualStyles();
			Application.Run(new MainForm(chart));
			return 0;
		}

		/// <summary>
		/// The data source for the file: a .xml path as it is, a .csv through a reader.
		/// </summary>
		public static object LoadData(string path)
		{
			if (path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
				return path;
			return new StreamReader(path);
		}

		/// <summary>
		/// A Gantt source from a .csv with one time entry a line: series, item, start, end, and
		/// optionally id, link-to id, percent complete and owner. A first line whose start is not
		/// a date is taken for the column labels.
		/// </summary>
		public static GanttDataSource LoadGantt(string path)
		{
			GanttDataSource source = new GanttDataSource();
			string[] lines = File.ReadAllLines(path);
			for (int n = 0; n < lines.Length; n++)
			{
				string[] f = lines[n].Split(',');
				for (int i = 0; i < f.Length; i++)
					f[i] = f[i].Trim();
				DateTime start;
				if (lines[n].Trim().Length == 0 || (n == 0 && (f.Length < 3 || !DateTime.TryParse(f[2], CultureInfo.InvariantCulture, DateTimeStyles.None, out start))))
					continue;
				GanttTimeEntry entry;
				try
				{
					if (f.Length < 4)
						throw new FormatException("series, item, start and end are needed");
					entry = new GanttTimeEntry(
						DateTime.Parse(f[2], CultureInfo.InvariantCulture),
						DateTime.Parse(f[3], CultureInfo.InvariantCulture),
						Field(f, 4) == null ? -1 : int.Parse(f[4], CultureInfo.InvariantCulture),
						Field(f, 5) == null ? -1 : int.Parse(f[5], CultureInfo.InvariantCulture),
						Field(f, 7) == null ? "" : f[7],
						Field(f, 6) == null ? -1 : double.Parse(f[6], CultureInfo.InvariantCulture));
				}
				catch (FormatException e)
				{
					throw new FormatException(path + ":" + (n + 1) + ": " + e.Message);
				}
				GanttSeries series = source.Series[f[0]] ?? source.Series.Add(f[0]);
				GanttItem item = series.Items[f[1]] ?? series.Items.Add(f[1]);
				item.Times.Add(entry);
			}
			return source;
		}

		private static string Field(string[] fields, int index)
		{
			return index < fields.Length && fields[index].Length > 0 ? fields[index] : null;
		}
	}
}
