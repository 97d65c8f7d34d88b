using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The columns a bubble chart reads: X and Y place a bubble, Z sizes it.
	/// </summary>
	[Serializable]
	public class BubbleChartAppearance : ChartTypeAppearance
	{
		#region Fields

		private int columnX = 0;
		private int columnY = 1;
		private int columnZ = 2;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// An appearance with no component.
		/// </summary>
		public BubbleChartAppearance()
		{
		}

		/// <summary>
		/// The bubble appearance of the component.
		/// </summary>
		public BubbleChartAppearance(IChartComponent component) : base(component)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The column of the X values.
		/// </summary>
		[NotifyParentProperty(true)]
		public int ColumnX
		{
			get { return columnX; }
			set
			{
				columnX = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The column of the Y values.
		/// </summary>
		[NotifyParentProperty(true)]
		public int ColumnY
		{
			get { return columnY; }
			set
			{
				columnY = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// The column of the Z values, which size the bubbles.
		/// </summary>
		[NotifyParentProperty(true)]
		public int ColumnZ
		{
			get { return columnZ; }
			set
			{
				columnZ = value;
				UpdateAll(false, true);
			}
		}

		#endregion Properties
	}
}
