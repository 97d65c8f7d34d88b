/*
 * Models a Gantt series as a keyed collection of items, and a keyed collection of series that
 * keeps Add order for index access. The series collection supplies grouped labels for axes. It
 * also gives totals over all series: item count, whether any time entry exists, and the earliest
 * and latest times. Its flat item index numbers items series by series in Add order, the same
 * layout GanttDataAdapter uses for its columns.
 */
using Infragistics.UltraChart.Resources;
using System;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// A class that holds the data for a Gantt Series
	/// </summary>
	public class GanttSeries
	{
		#region Constructor
		public GanttSeries( string key )
		{
			Key = key;
		}
		#endregion

		#region Properties
		public GanttItemCollection Items
		{
			get
			{
				return _items;
			}

			set
			{
				_items = value;
			}
		}

		public string Key
		{
			get
			{
				return _key;
			}

			set
			{
				_key = value;
			}
		}
		#endregion

		#region Private Data Members
		private string _key;
		private GanttItemCollection _items = new GanttItemCollection();
		#endregion
	}

	/// <summary>
	/// A collection class to store GanttSeries objects
	/// **This class is only used for GanttCharts**
	/// </summary>
	public class GanttSeriesCollection: System.Collections.DictionaryBase, IProvideGroupedLabels
	{
		// keeps an ordered list of the items
		private System.Collections.Specialized.StringCollection _orderedKeys = new System.Collections.Specialized.StringCollection();

		private System.Collections.Specialized.StringCollection OrderedKeys
		{
			get
			{
				return _orderedKeys;
			}
		}

		public GanttSeries this[ string key ]
		{
			get
			{
				return Dictionary[ key ] as GanttSeries;
			}

			set
			{
				Dictionary[ key ] = value;
			}

		}

		public GanttSeries this[ int index ]
		{

			get
			{
				// Indexes follow Add order through OrderedKeys; a series stored only through the
				// string indexer has no position here.
				return Dictionary[ (this.OrderedKeys[ index ]) ] as GanttSeries;
			}

			set
			{
				Dictionary[ (this.OrderedKeys[ index ]) ] = value;
			}
		}

		public GanttSeries Add( GanttSeries value )
		{
			OrderedKeys.Add( value.Key );
			// Dictionary.Add throws if a series with the same key already exists.
			Dictionary.Add( value.Key, value );
			return this[ value.Key ];
		}

		public GanttSeries Add( string key )
		{
			return Add( new GanttSeries( key ) );
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new System.Collections.IEnumerator GetEnumerator()
		{
			// Dictionary order, not Add order; the totals and date bounds below only aggregate, so
			// order does not change them.
			return Dictionary.Values.GetEnumerator();
		}

		#region IProvideGroupedLabels Members

		int IProvideGroupedLabels.GetItemCountSeries( int seriesIndex )
		{
			return this[ seriesIndex ].Items.Count;
		}

		string IProvideGroupedLabels.GetItemLabel( int seriesIndex, int itemIndex )
		{
			return this[ seriesIndex ].Items[ itemIndex ].Key;
		}

		string IProvideGroupedLabels.GetSeriesLabel( int seriesIndex )
		{
			return this[ seriesIndex ].Key;
		}

		public int ItemCountTotal
		{
			get
			{
				int totalCount = 0;
				foreach ( GanttSeries gSeries in this )
				{
					totalCount += gSeries.Items.Count;
				}
				return totalCount;
			}
		}

		public bool HasTimeEntries
		{
			get
			{
				foreach ( GanttSeries gSeries in this )
				{
					foreach ( GanttItem gItem in gSeries.Items )
					{
						if ( gItem.Times.Count > 0 )
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		int IProvideGroupedLabels.SeriesCountTotal
		{
			get
			{
				return Count;
			}
		}
		#endregion

		public DateTime MaxDateTime
		{
			get
			{
				// Starts from DateTime.MinValue, which comes back unchanged when there are no time
				// entries; both ends of each entry are tested because nothing requires End to
				// follow Start.
				DateTime dt = DateTime.MinValue;
				foreach ( GanttSeries gSeries in this )
				{
					foreach ( GanttItem gItem in gSeries.Items )
					{
						foreach ( GanttTimeEntry gTime in gItem.Times )
						{
							if ( gTime.Start.CompareTo( dt ) >= 0 )
							{
								dt = gTime.Start;
							}
							if ( gTime.End.CompareTo( dt ) >= 0 )
							{
								dt = gTime.End;
							}
						}
					}
				}
				return dt;
			}
		}

		public DateTime MinDateTime
		{
			get
			{
				// Mirrors MaxDateTime: DateTime.MaxValue comes back when no time entries exist.
				DateTime dt = DateTime.MaxValue;
				foreach ( GanttSeries gSeries in this )
				{
					foreach ( GanttItem gItem in gSeries.Items )
					{
						foreach ( GanttTimeEntry gTime in gItem.Times )
						{
							if ( gTime.End.CompareTo( dt ) <= 0 )
							{
								dt = gTime.End;
							}
							if ( gTime.Start.CompareTo( dt ) <= 0 )
							{
								dt = gTime.Start;
							}
						}
					}
				}
				return dt;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public string GetItemLabel( int index )
		{
			// Counts items series by series in Add order; e.g. with series A holding 2 items and B
			// holding 3, index 3 is B's second item (A0, A1, B0, B1). An index past the last item
			// gives an empty string.
			int itemCount = 0;
			for ( int i = 0; i < Count; i++ )
			{
				for ( int j = 0; j < this[ i ].Items.Count; j++ )
				{
					if ( itemCount == index )
					{
						return this[ i ].Items[ j ].Key;
					}
					itemCount++;
				}
			}
			return "";
		}
	}
}
