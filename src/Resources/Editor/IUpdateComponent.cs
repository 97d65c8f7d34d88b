using System;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// An editor control that tells the edited component of its changes and closes its drop-down.
	/// </summary>
	public interface IUpdateComponent
	{
		/// <summary>
		/// Applies the changes and leaves the drop-down open.
		/// </summary>
		void Apply();

		/// <summary>
		/// Closes the drop-down.
		/// </summary>
		void Cancel();

		/// <summary>
		/// Applies the changes and closes the drop-down.
		/// </summary>
		void Ok();

		/// <summary>
		/// Shows the changes without closing anything.
		/// </summary>
		void Preview();
	}
}
