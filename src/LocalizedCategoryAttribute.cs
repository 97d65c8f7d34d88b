using System;
using System.ComponentModel;

namespace Infragistics.UltraChart
{
	#region LocalizedCategoryAttribute

	/// <summary>
	/// A category given by a string key, which is looked up through SR.GetString.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Creates the attribute for the given string key.
		/// </summary>
		/// <param name="key">The key of the category.</param>
		public LocalizedCategoryAttribute(string key) : base(key)
		{
		}

		/// <summary>
		/// Returns the string that SR.GetString returns for the key.
		/// </summary>
		/// <param name="value">The key of the category.</param>
		/// <returns>The category name.</returns>
		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}

	#endregion LocalizedCategoryAttribute
}
