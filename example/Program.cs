using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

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
			chart.Data.DataSource = LoadData(args[1]);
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
			if (path.EndsWith(".xml"))
				return path;
			return new StreamReader(path);
		}
	}
}
