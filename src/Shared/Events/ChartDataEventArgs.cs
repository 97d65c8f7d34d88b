using System;

namespace Infragistics.UltraChart.Shared.Events
{
    /// <summary>
	/// Two dimensional cell data of a chart
	/// </summary>
	public class ChartDataEventArgs : System.EventArgs
	{
		/// <summary>
		/// Row and column are indexes into the charted data. The labels are kept as objects and
		/// turned into text only when read.
		/// </summary>
		private int row;
		private int col;
		private double data;
		private string layerID;
		private object rowLabel;
		private object colLabel;

		public ChartDataEventArgs(int row, int column, double data, string layerID, object rowLabel, object colLabel)
		{
			this.row = row;
			this.col = column;
			this.data = data;
			this.layerID = layerID;
			this.rowLabel = rowLabel;
			this.colLabel = colLabel;
		}

		/// <summary>
		/// Data row index
		/// </summary>
		[LocalizedDescription("SR_162")]
		public int DataRow
		{
			get
			{
				return this.row;
			}
		}

		/// <summary>
		/// Data column index
		/// </summary>
		[LocalizedDescription("SR_163")]
		public int DataColumn
		{
			get
			{
				return this.col;
			}
		}

		/// <summary>
		/// Data cell value
		/// </summary>
		[LocalizedDescription("SR_164")]
		public double DataValue
		{
			get
			{
				return data;
			}
		}

		/// <summary>
		/// Row label
		/// </summary>
		[LocalizedDescription("SR_165")]
		public string RowLabel
		{
			// Calls ToString on the stored label, so a null row label throws here. The same holds
			// for ColumnLabel and ToString().
			get
			{
				return rowLabel.ToString();
			}
		}

		/// <summary>
		/// Column label
		/// </summary>
		[LocalizedDescription("SR_166")]
		public string ColumnLabel
		{
			get
			{
				return colLabel.ToString();
			}
		}

		/// <summary>
		/// Layer identifier
		/// </summary>
		[LocalizedDescription("SR_246")]
		public string LayerID
		{
			get
			{
				return layerID;
			}
		}

		public override string ToString()
		{
			// Produces text of the form ChartDataEventArgs[rowLabel, colLabel]@(row, col,
			// layer)=value. For example, ChartDataEventArgs[Q1, Sales]@(0, 2, L1)=42.
			return "ChartDataEventArgs[" + rowLabel.ToString() + ", " + colLabel.ToString() + "]@(" + row + ", " + col + ", " + layerID + ")=" + DataValue;
		}
	}
}
