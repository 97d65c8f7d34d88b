/*
 * Holds four integer margins, with a copy constructor and value equality over all four sides.
 */
using System;

namespace Infragistics.UltraChart.Shared.Styles
{
	[Serializable()]
	public class Margins
	{
		int top;
		int left;
		int right;
		int bottom;
		
		public Margins()
		{
		}

		public Margins(int top, int left, int right, int bottom)
		{
			this.top = top;
			this.left = left;
			this.right = right;
			this.bottom = bottom;
		}

		/// <summary>
		/// Reads the four properties of m. A null m throws NullReferenceException.
		/// </summary>
		public Margins(Margins m)
		{
			top = m.Top;
			left = m.Left;
			right = m.Right;
			bottom = m.Bottom;
		}


		public int Top
		{
			get
			{
				return top;
			}
			set
			{
				top = value;
			}
		}
		
		public int Left
		{
			get
			{
				return left;
			}
			set
			{
				left = value;
			}
		}

		
		public int Right
		{
			get
			{
				return right;
			}
			set
			{
				right = value;
			}
		}

		
		public int Bottom
		{
			get
			{
				return bottom;
			}
			set
			{
				bottom = value;
			}
		}

		public override bool Equals(object o)
		{
			// The "as" cast turns null or any non-Margins argument into false rather than an
			// exception.
			Margins temp = o as Margins;
			if (temp != null && temp.Top == Top && temp.Left == Left && temp.Right == Right && temp.Bottom == Bottom)
				return true;
			return false;
		}

		public override int GetHashCode()
		{
			// ToString is not overridden here, so it returns the type name and every instance gets
			// one shared hash code, which keeps equal margins hashing alike.
			return this.ToString().GetHashCode();
		}
	}
}
