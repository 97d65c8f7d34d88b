using System;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// When a datapoint is drawn, the event is fired with info that is used for frame attribute callbacks.
	/// </summary>
	public class ChartDrawItemEventArgs : System.EventArgs
	{
		#region Private Data

		/// <summary>
		/// Null until it is set through the constructor or the setter.
		/// </summary>
		private Primitive _Primitive = null;

		#endregion Private Data

		#region Construction

		/// <summary>
		/// Initializing constructor.
		/// </summary>
		public ChartDrawItemEventArgs() : base()
		{
		}

		/// <summary>
		/// Initializing constructor.
		/// </summary>
		public ChartDrawItemEventArgs( Primitive primitive ) : this()
		{
			_Primitive = primitive;
		}

		#endregion Construction

		#region Primitive

		/// <summary>
		/// Gets or sets the primitive.
		/// </summary>
		public Primitive Primitive
		{
			get
			{
				return _Primitive;
			}
			set
			{
				_Primitive = value;
			}
		}

		#endregion Primitive

		/// <summary>
		/// Requires Primitive to be set. True when the primitive's Caps include the Elements flag
		/// or the Values flag.
		/// </summary>
		public bool HasData
		{
			get
			{
				// Masks Caps with both flags at once, so a primitive that has either one counts as
				// having data.
				return ( ( _Primitive.Caps & (PrimitiveCaps.Elements | PrimitiveCaps.Values) ) > 0 );
			}
		}
	}
}
