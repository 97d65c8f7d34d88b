using System;
using System.ComponentModel;

using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// How a time axis places its ticks.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TimeAxisAppearance : AppearanceHelper
	{
		private RulerGenre timeAxisStyle = RulerGenre.Continuous;

		/// <summary>
		/// The time axis settings held by the parent's property.
		/// </summary>
		public TimeAxisAppearance(ChartAppearance parent, string propertyName) : base(parent, propertyName)
		{
		}

		/// <summary>
		/// Continuous: ticks at even steps through the window; otherwise at the data's dates.
		/// </summary>
		public RulerGenre TimeAxisStyle
		{
			get { return timeAxisStyle; }
			set { timeAxisStyle = value; UpdateParentProperty(); }
		}
	}
}
