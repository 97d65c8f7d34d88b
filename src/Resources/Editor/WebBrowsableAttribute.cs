using System;

namespace Infragistics.UltraChart.Resources.Editor
{
	#region class: WebBrowsableAttribute

	/// <summary>
	/// Tells whether a property is shown in a property grid when the chart is shown on a web
	/// page. A property without the attribute counts as browsable.
	/// </summary>
	[AttributeUsage( AttributeTargets.Property )]
	public class WebBrowsableAttribute : Attribute
	{
		private bool browsable = true;

		/// <summary>
		/// The value a property without the attribute has: browsable.
		/// </summary>
		public static readonly WebBrowsableAttribute Default = new WebBrowsableAttribute( true );

		/// <summary>
		/// Creates the attribute.
		/// </summary>
		/// <param name="browsable">True if the property is shown.</param>
		public WebBrowsableAttribute( bool browsable )
		{
			this.browsable = browsable;
		}

		/// <summary>
		/// Only the flag matters, so two separately built instances with the same setting compare
		/// equal.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == this )
				return true;

			WebBrowsableAttribute target = obj as WebBrowsableAttribute;
			return ( target != null && target.Browsable == this.browsable );
		}

		/// <summary>
		/// Returns the hash code of the flag.
		/// </summary>
		public override int GetHashCode()
		{
			return this.browsable.GetHashCode();
		}

		/// <summary>
		/// True when browsable, since Default is browsable.
		/// </summary>
		public override bool IsDefaultAttribute()
		{
			return Equals( Default );
		}

		/// <summary>
		/// True if the property is shown.
		/// </summary>
		public bool Browsable
		{
			get { return browsable; }
		}
	}

	#endregion // WebBrowsableAttribute
}
