using System;

namespace Example
{
	/// <summary>
	/// The start: draws a chart from a data file, in a window or to a PNG.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			return 0;
		}
	}
}
