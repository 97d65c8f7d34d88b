using System;
using System.ComponentModel;

namespace Infragistics.UltraChart
{
	#region LocalizedDescriptionAttribute

	/// <summary>
	/// A description given by a string key, which is looked up through SR.GetString.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// Creates the attribute for the given string key.
		/// </summary>
		/// <param name="key">The key of the description.</param>
		public LocalizedDescriptionAttribute(string key) : base(key)
		{
		}

		/// <summary>
		/// Gets the description: the string that SR.GetString returns for the key.
		/// </summary>
		public override string Description
		{
			get
			{
				return SR.GetString(this.DescriptionValue);
			}
		}
	}

	#endregion LocalizedDescriptionAttribute
}
