using System;
using System.ComponentModel;

using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Where an annotation stands: on the data element at a row and column, at data values on the
	/// axes, at pixels from the chart's top-left corner, or at a percentage of the chart's size.
	/// </summary>
	[Serializable]
	public class Location
	{
		#region Fields

		private LocationType type = LocationType.RowColumn;
		private int row;
		private int column;
		private double valueX;
		private double valueY;
		private double locationX;
		private double locationY;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// The data element at row 0, column 0.
		/// </summary>
		public Location()
		{
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Which of the coordinates below are used.
		/// </summary>
		[NotifyParentProperty(true)]
		public LocationType Type
		{
			get { return type; }
			set { type = value; }
		}

		/// <summary>
		/// The data row of the element, for RowColumn.
		/// </summary>
		[NotifyParentProperty(true)]
		[BrowsableForLocationType(LocationType.RowColumn)]
		public int Row
		{
			get { return row; }
			set { row = value; }
		}

		/// <summary>
		/// The data column of the element, for RowColumn.
		/// </summary>
		[NotifyParentProperty(true)]
		[BrowsableForLocationType(LocationType.RowColumn)]
		public int Column
		{
			get { return column; }
			set { column = value; }
		}

		/// <summary>
		/// The value on the X axis, for DataValues.
		/// </summary>
		[NotifyParentProperty(true)]
		[BrowsableForLocationType(LocationType.DataValues)]
		public double ValueX
		{
			get { return valueX; }
			set { valueX = value; }
		}

		/// <summary>
		/// The value on the Y axis, for DataValues.
		/// </summary>
		[NotifyParentProperty(true)]
		[BrowsableForLocationType(LocationType.DataValues)]
		public double ValueY
		{
			get { return valueY; }
			set { valueY = value; }
		}

		/// <summary>
		/// The horizontal place: pixels from the left for Pixels, percent of the width for
		/// Percentage.
		/// </summary>
		[NotifyParentProperty(true)]
		[BrowsableForLocationType(LocationType.Pixels | LocationType.Percentage)]
		public double LocationX
		{
			get { return locationX; }
			set { locationX = value; }
		}

		/// <summary>
		/// The vertical place: pixels from the top for Pixels, percent of the height for
		/// Percentage.
		/// </summary>
		[NotifyParentProperty(true)]
		[BrowsableForLocationType(LocationType.Pixels | LocationType.Percentage)]
		public double LocationY
		{
			get { return locationY; }
			set { locationY = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Whether any value differs from a new location's.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			Location d = new Location();
			return type != d.type || row != d.row || column != d.column || valueX != d.valueX
				|| valueY != d.valueY || locationX != d.locationX || locationY != d.locationY;
		}

		/// <summary>
		/// A copy of the location.
		/// </summary>
		public Location Clone()
		{
			return (Location)MemberwiseClone();
		}

		/// <summary>
		/// The type and its coordinates.
		/// </summary>
		public override string ToString()
		{
			switch (type)
			{
				case LocationType.RowColumn: return type + " (" + row + ", " + column + ")";
				case LocationType.DataValues: return type + " (" + valueX + ", " + valueY + ")";
			}
			return type + " (" + locationX + ", " + locationY + ")";
		}

		#endregion Methods
	}
}
