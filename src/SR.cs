using System;

namespace Infragistics.UltraChart
{
	#region SR

	/// <summary>
	/// Looks up the strings that the code names by key ("SR_..."). There is no resource table:
	/// the key itself is the string.
	/// </summary>
	public static class SR
	{
		/// <summary>
		/// Returns the string for the given key, which is the key itself.
		/// </summary>
		/// <param name="key">The key of the string.</param>
		/// <returns>The key.</returns>
		public static string GetString(string key)
		{
			return key;
		}
	}

	#endregion SR
}
