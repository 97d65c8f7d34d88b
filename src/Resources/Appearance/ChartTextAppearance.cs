using System;
using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A label drawn on the chart's elements at a row and column; -2 for either means every one.
	/// </summary>
	[Serializable]
	public class ChartTextAppearance
	{
		#region Fields

		private int row = -2;
		private int column = -2;
		private bool visible = true;
		private string itemFormatString = "<DATA_VALUE:00.##>";
		private Font chartTextFont = new Font("Microsoft Sans Serif", 7.8f);
		private Color fontColor = Color.Black;
		private StringAlignment horizontalAlign = StringAlignment.Center;
		private StringAlignment verticalAlign = StringAlignment.Far;

		#endregion Fields

		/// <summary>
		/// A label on every element.
		/// </summary>
		public ChartTextAppearance()
		{
		}

		#region Properties

		/// <summary>
		/// The row labelled, or -2 for every row.
		/// </summary>
		public int Row
		{
			get { return row; }
			set { row = value; }
		}

		/// <summary>
		/// The column labelled, or -2 for every column.
		/// </summary>
		public int Column
		{
			get { return column; }
			set { column = value; }
		}

		/// <summary>
		/// Whether the label is drawn.
		/// </summary>
		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		/// <summary>
		/// The label's text with keywords such as &lt;DATA_VALUE:00.##&gt;.
		/// </summary>
		public string ItemFormatString
		{
			get { return itemFormatString; }
			set { itemFormatString = value; }
		}

		/// <summary>
		/// The label's font.
		/// </summary>
		public Font ChartTextFont
		{
			get { return chartTextFont; }
			set { chartTextFont = value; }
		}

		/// <summary>
		/// The label's colour.
		/// </summary>
		public Color FontColor
		{
			get { return fontColor; }
			set { fontColor = value; }
		}

		/// <summary>
		/// The label's horizontal alignment on its anchor.
		/// </summary>
		public StringAlignment HorizontalAlign
		{
			get { return horizontalAlign; }
			set { horizontalAlign = value; }
		}

		/// <summary>
		/// The label's vertical alignment on its anchor.
		/// </summary>
		public StringAlignment VerticalAlign
		{
			get { return verticalAlign; }
			set { verticalAlign = value; }
		}

		#endregion Properties

		/// <summary>
		/// Whether the label is for the element at the row and column; -2 on either side matches
		/// every one.
		/// </summary>
		public bool Match(int row, int column)
		{
			return (this.row == -2 || row == -2 || this.row == row)
				&& (this.column == -2 || column == -2 || this.column == column);
		}
	}
}
