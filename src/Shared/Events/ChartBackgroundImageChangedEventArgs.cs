using System;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Provides data for the Background Image Changed event of a Chart.
	/// </summary>
	public class ChartBackgroundImageChangedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Holds the reference that was passed in, which may be null. The Image is not copied or
		/// disposed here.
		/// </summary>
		private System.Drawing.Image image;
		
		public ChartBackgroundImageChangedEventArgs(System.Drawing.Image img)
		{
			image = img;
		}

		public System.Drawing.Image getImage()
		{
			return image;
		}
	}
}
