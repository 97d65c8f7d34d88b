/*
 * Describes a scroll or scale change on a chart as an old value, a new value and the kind of
 * change. Deriving from CancelEventArgs adds a settable Cancel flag.
 */
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;


namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Provides data for the scroll and scale events of a Chart.
	/// </summary>
	public class ChartScrollScaleEventArgs : System.ComponentModel.CancelEventArgs
	{
		private double oldValue;
		private double newValue;
		private ScrollScaleEventType eventType;

		/// <summary>
		/// Values are stored as given, with no check that they differ or fall in a range.
		/// </summary>
		public ChartScrollScaleEventArgs(double oldValue, double newValue, ScrollScaleEventType eventType)
		{
			this.oldValue = oldValue;
			this.newValue = newValue;
			this.eventType = eventType;
		}

		public double OldValue
		{
			get
			{
				return oldValue;
			}
		}
		public double NewValue
		{
			get
			{
				return newValue;
			}
		}
		public ScrollScaleEventType EventType
		{
			get
			{
				return eventType;
			}
		}
	}
}
