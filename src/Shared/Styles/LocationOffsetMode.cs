using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	#region LocationOffsetMode

	/// <summary>
	/// How an annotation offset is worked out. The values are bits, so they can be combined with | (for example as a filter that allows both).
	/// </summary>
	[Flags]
	public enum LocationOffsetMode
	{
		/// <summary>
		/// The offset is worked out automatically.
		/// </summary>
		Automatic = 0x01,

		/// <summary>
		/// The offset is given by the user.
		/// </summary>
		Manual = 0x02
	}

	#endregion LocationOffsetMode
}
