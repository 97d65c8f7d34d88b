using System;
using System.Collections;
using System.Globalization;

namespace Infragistics.UltraChart.Core.Util
{
	/// <summary>
	/// Fills label format strings from the engine's environment.
	/// </summary>
	public sealed class LabelFormatter
	{
		private LabelFormatter()
		{
		}

		/// <summary>
		/// Replaces each keyword of the format, "&lt;KEY&gt;" or "&lt;KEY:format&gt;", with the
		/// environment's value for KEY, formatted; other text stays.
		/// </summary>
		public static string replaceKeywords(Hashtable environment, string format)
		{
			if (format == null || environment == null)
				return format;
			foreach (DictionaryEntry entry in environment)
			{
				string open = "<" + entry.Key + ":";
				format = format.Replace("<" + entry.Key + ">", Convert.ToString(entry.Value, CultureInfo.CurrentCulture));
				int start;
				while ((start = format.IndexOf(open)) >= 0)
				{
					int end = format.IndexOf('>', start);
					if (end < 0)
						break;
					string spec = format.Substring(start + open.Length, end - start - open.Length);
					IFormattable value = entry.Value as IFormattable;
					string text = value != null ? value.ToString(spec, CultureInfo.CurrentCulture) : Convert.ToString(entry.Value);
					format = format.Substring(0, start) + text + format.Substring(end + 1);
				}
			}
			return format;
		}
	}
}
