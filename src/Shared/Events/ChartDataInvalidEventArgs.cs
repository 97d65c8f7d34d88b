/*
 * Carries the message and label style for an invalid-data chart event. Both have public setters,
 * so any holder can replace either one.
 */
using System;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;


namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Provides data for the Data Invalid event of a Chart.
	/// </summary>
	public class ChartDataInvalidEventArgs : System.EventArgs
	{
		private string text;
		private LabelStyle labelStyle;

		/// <summary>
		/// The style is kept by reference, so changes made through its setters also show in the
		/// caller's LabelStyle.
		/// </summary>
		public ChartDataInvalidEventArgs(string invalidDataMessage, LabelStyle style)
		{
			this.text = invalidDataMessage;
			this.labelStyle = style;
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}
		public LabelStyle LabelStyle
		{
			get
			{
				return labelStyle;
			}
			set
			{
				labelStyle = value;
			}
		}
	}
}
