using System;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The row and column of the data element a drill-down starts from.
	/// </summary>
	[Serializable]
	public class DrillDownID
	{
		private int row;
		private int column;

		/// <summary>
		/// The element at the row and column.
		/// </summary>
		public DrillDownID(int row, int column)
		{
			this.row = row;
			this.column = column;
		}

		/// <summary>
		/// The data row.
		/// </summary>
		public int Row
		{
			get { return row; }
		}

		/// <summary>
		/// The data column.
		/// </summary>
		public int Column
		{
			get { return column; }
		}
	}
}
