using System;
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Provides data for the Back Color Changed event of a Chart.
	/// </summary>
	public class ChartBackColorChangedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Kept as a copy rebuilt from the ARGB value, so it is no longer a named colour. Comparing
		/// it with == against a named colour such as Color.Red is false even when the ARGB values
		/// match.
		/// </summary>
		private System.Drawing.Color clr;
		
		public ChartBackColorChangedEventArgs(System.Drawing.Color c)
		{
			// Color.FromArgb(alpha, baseColor) keeps the alpha of c and takes the RGB from c, so
			// the ARGB value is unchanged.
			clr = System.Drawing.Color.FromArgb(c.A,c);
		}

		public override string ToString()
		{
			return SR.GetString("SR_161");
		}

		/// <summary>
		/// Returns the colour built in the constructor, not the instance that was passed in.
		/// </summary>
		public System.Drawing.Color getColor()
		{
			return clr;
		}
	}
}
