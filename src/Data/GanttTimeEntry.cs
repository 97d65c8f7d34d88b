/*
 * Models one scheduled span with a start, an end, an id, a link id, an owner and a
 * percent-complete value. Also defines a list collection of such spans, kept in Add order.
 */
using Infragistics.UltraChart.Resources;
using System;
using System.Collections;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// A class that holds the meta data for a Gantt TimeEntry
	/// </summary>
	public class GanttTimeEntry
	{
		#region Constructors
		public GanttTimeEntry( DateTime startTime, DateTime endTime ) :
			this( startTime, endTime, -1, -1, "", 0 )
		{}

		public GanttTimeEntry( DateTime startTime, DateTime endTime, int id, int linkToID, string owner, double percentComplete )
		{
			Start = startTime;
			End = endTime;
			ID = id;
			LinkToID = linkToID;
			Owner = owner;
			PercentComplete = percentComplete;
		}
		#endregion

		#region Properties
		public DateTime Start
		{
			get
			{
				return _start;
			}
			set
			{
				_start = value;
			}
		}

		public DateTime End
		{
			get
			{
				return _end;
			}
			set
			{
				_end = value;
			}
		}

		public TimeSpan Length
		{
			get
			{
				// End minus Start, negative when End precedes Start; e.g. 09:00 to 11:30 gives 2.5
				// hours, 90,000,000,000 ticks, and GanttDataAdapter sums these ticks per item as
				// the item's value.
				return End.Subtract( Start );
			}
		}

		public int ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public int LinkToID
		{
			get
			{
				return _linkToID;
			}
			set
			{
				_linkToID = value;
			}
		}

		public double PercentComplete
		{
			get
			{
				return _percentComplete;
			}
			set
			{
				_percentComplete = value;
			}
		}

		public string Owner
		{
			get
			{
				return _owner;
			}
			set
			{
				_owner = value;
			}
		}
		#endregion

		#region Private Data Memmbers
		private DateTime _start;
		private DateTime _end;
		/// <summary>
		/// These match the two-argument constructor's defaults, though every constructor overwrites
		/// them.
		/// </summary>
		private int _id = -1;
		private int _linkToID = -1;
		private double _percentComplete = 0;
		private string _owner = "";
		#endregion
	}

	public class GanttTimeEntryCollection: System.Collections.CollectionBase
	{
		public int Add( DateTime startTime, DateTime endTime )
		{
			// Wraps the two times in an entry with default id, link id, owner and percent, and
			// returns the new entry's list index.
			return List.Add( new GanttTimeEntry( startTime, endTime ) );
		}
		public int Add( GanttTimeEntry timeEntry )
		{
			return List.Add( timeEntry );
		}

		public GanttTimeEntry this[ int index ]
		{
			get
			{
				return List[ index ] as GanttTimeEntry;
			}

			set
			{
				List[ index ] = value;
			}
		}
	}
}
