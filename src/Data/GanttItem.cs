/*
 * Models one Gantt item as a key with a list of time entries. Also models a keyed collection of
 * such items that remembers the order in which keys were added, so an item can be reached by key
 * or by position.
 */
using Infragistics.UltraChart.Resources;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// A class that holds the meta data for a Gantt Series
	/// </summary>
	public class GanttItem
	{
		#region Constructor
		public GanttItem( string key )
		{
			Key = key;
		}
		#endregion

		#region Properties
		public GanttTimeEntryCollection Times
		{
			get
			{
				return _times;
			}
			set
			{
				_times = value;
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
		private GanttTimeEntryCollection _times = new GanttTimeEntryCollection();
		#endregion
	}

	/// <summary>
	/// A collection class to store GanttItem objects
	/// **This class is only used for GanttCharts**
	/// </summary>
	public class GanttItemCollection : System.Collections.DictionaryBase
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

		public GanttItem this[ string key ]
		{
			get
			{
				return Dictionary[ key ] as GanttItem;
			}

			set
			{
				Dictionary[ key ] = value;
			}

		}

		public GanttItem this[ int index ]
		{

			get
			{
				// The position maps through OrderedKeys to a key, so indexes follow Add order; an
				// item stored only through the string indexer has no position here.
				return Dictionary[ (this.OrderedKeys[ index ]) ] as GanttItem;
			}

			set
			{
				Dictionary[ (this.OrderedKeys[ index ]) ] = value;
			}
		}

		public GanttItem Add( GanttItem value )
		{
			OrderedKeys.Add( value.Key );
			// Dictionary.Add throws when an item with the same key is already present, so keys
			// must be unique.
			Dictionary.Add( value.Key, value );
			return this[ value.Key ];
		}

		public GanttItem Add( string key )
		{
			return Add( new GanttItem( key ) );
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new System.Collections.IEnumerator GetEnumerator()
		{
			// Yields the items in the dictionary's own order, which need not match Add order; use
			// the int indexer for ordered access.
			return Dictionary.Values.GetEnumerator();
		}

	}
}
