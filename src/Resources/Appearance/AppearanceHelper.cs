using System;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An appearance that is a property of another appearance: a change to it redraws through
	/// its parent.
	/// </summary>
	[Serializable]
	public class AppearanceHelper : ChartAppearance
	{
		#region Fields

		/// <summary>
		/// The appearance this one is a property of, or null.
		/// </summary>
		protected ChartAppearance parentAppearance;

		/// <summary>
		/// The name of the parent's property that holds this appearance.
		/// </summary>
		protected string appearanceProperty;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// An appearance with no parent.
		/// </summary>
		public AppearanceHelper()
		{
		}

		/// <summary>
		/// The appearance held by the parent's property.
		/// </summary>
		public AppearanceHelper(ChartAppearance parent, string propertyName)
		{
			this.parentAppearance = parent;
			this.appearanceProperty = propertyName;
		}

		/// <summary>
		/// The appearance held by the parent's property, of the component.
		/// </summary>
		public AppearanceHelper(ChartAppearance parent, string propertyName, IChartComponent component) : base(component)
		{
			this.parentAppearance = parent;
			this.appearanceProperty = propertyName;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Sets the parent appearance.
		/// </summary>
		internal void SetParentAppearance(ChartAppearance parent)
		{
			this.parentAppearance = parent;
		}

		/// <summary>
		/// Sets the name of the parent's property.
		/// </summary>
		internal void SetParentProperty(string propertyName)
		{
			this.appearanceProperty = propertyName;
		}

		/// <summary>
		/// Tells the parent that this property changed, so the chart redraws.
		/// </summary>
		protected void UpdateParentProperty()
		{
			if (NoUpdate || parentAppearance == null)
				return;
			parentAppearance.UpdateAll(false, true);
		}

		#endregion Methods
	}
}
