/*
 * Switches a chart between drill levels. When drilling is enabled, the exposed handler matches a
 * clicked data row and column against the registered drill elements. It saves the current data
 * source, elements and chart type on a stack, then applies the matching element's data source and
 * chart type to the component. A sender of "Drill.Prev" pops the stack instead and restores the
 * saved level. Changing Enabled swaps the exposed handler between a no-op and the drilling
 * routine, so callers should read DrillDownHandler after setting Enabled.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// DrillDownAppearance represents a collection of DrillDown information.
	/// </summary>
	public class DrillDownAppearance : ChartAppearance
	{
		/// <summary>
		/// Maps the 0/1 index held in _enabled to the Enabled value; _lkupEnabledHandlers uses the
		/// same index, so the two tables must stay in step.
		/// </summary>
		private static bool[] _lkupEnabledFlags = { false, true };
		private int _enabled;
		private bool _showButton;
		private DrillElement[] _drillElements;
		private DrillDownEventHandler _drillEh;
		private Stack _ancestors;
		private DrillDownEventHandler[] _lkupEnabledHandlers;

		public DrillDownAppearance() : base() { init(); }
		public DrillDownAppearance(IChartComponent component) : base(component) { init(); }

		private void init()
		{
			_enabled = 0;
			_showButton = false;
			// Index 0 is the disabled no-op and index 1 the drilling routine, matching the order
			// of _lkupEnabledFlags.
			_lkupEnabledHandlers = new DrillDownEventHandler[2] {
				new DrillDownEventHandler(doNothing),
				new DrillDownEventHandler(doDrilling)
			};
			_drillElements = null;
			// Starts disabled, so the exposed handler ignores events until Enabled is set or a
			// non-empty DrillElements array is assigned.
			_drillEh = new DrillDownEventHandler(doNothing);
			_ancestors = new Stack(10);
		}

		private void doNothing(object sender, ChartDataEventArgs e)
		{
		}

		private void doDrilling(object sender, ChartDataEventArgs e)
		{
			// Check for Back drilling first
			string senderString = String.Empty;

			if (sender != null)
			{
				try
				{
					senderString = sender as string;
				}
				catch (InvalidCastException)
				{ }
			}

			// A "Drill.Prev" sender means back navigation and skips the element search; any other
			// sender, including null or a non-string, goes on to match by row and column.
			if ("Drill.Prev".Equals(senderString))
			{
				DrillBack();
			}
			else
			{
			
				// Find a match with a registered DrillElement
				if (_drillElements != null)
				{
					// Only the first element whose ID row and column equal the event's is used,
					// and the break ends the search; with no match nothing changes and nothing is
					// pushed.
					for (int i = 0, Count = this.DrillElements.Length; i < Count; i++)
					{
						DrillElement de = this.DrillElements[i];
					
						DrillDownID id = de.ID;
						if ((e.DataRow == id.Row) && (e.DataColumn == id.Column))
						{
							// Restorable Context
							DrillDownAppearance.RestorableContext rc = new DrillDownAppearance.RestorableContext(this);
							// The context is pushed before the switch so that DrillBack returns to
							// the level shown before this click.
							Ancestors.Push(rc);
							if (de.DrillDown != null)
								de.DrillDown.Drill(id.Row, id.Column, de.ChartType, de.DataSource);
							// Implement Data Source Switch
							(component.GetChartAppearance(ChartAppearanceTypes.Data) as DataAppearance).DataSource = de.DataSource;
							// Implement Chart Type Switch
							component.SetProperty("ChartType", de.ChartType);
                        
							// Cancel is read after the data source and chart type have already
							// been switched, so it only skips PostDrill; the pushed context stays
							// on the stack.
							if (de.DrillDown is IDrillDown2)
							{
								IDrillDown2 dd2 = (IDrillDown2)de.DrillDown;
								if (dd2.Cancel == true)
									break;
								dd2.PostDrill(id.Row, id.Column, de.ChartType, de.DataSource);
							}

							break;
						}	// if ((e.DataRow == id.Row) && (e.DataColumn == id.Column))
					}	// for ...
				}	// if (_drillElements != null)
			}	// if (sender.Equals("Drill.Prev")) else
		}

		public override string ToString()
		{
			if (this._drillElements != null)
				return this._drillElements.Length + " - element(s)";
			else
				return "none";
		}

		/// <summary>
		/// Returns false on an empty stack without touching the chart; otherwise it restores the
		/// most recently pushed level, so each call undoes one drill.
		/// </summary>
		public bool DrillBack()
		{
			if (Ancestors.Count > 0)
			{
				DrillDownAppearance.RestorableContext rc = Ancestors.Pop() as DrillDownAppearance.RestorableContext;
				rc.RestoreTo(this);
				return true;
			}
			return false;
		}

		internal Stack Ancestors
		{
			get { return this._ancestors; }
		}

		[Browsable(false), LocalizedDescription("SR_270")]
		public DrillElement[] DrillElements
		{
			get { return _drillElements; }
			set
			{
				_drillElements = value; 
				// A non-empty array turns drilling on; null or an empty array leaves Enabled as it
				// was.
				if ((value != null) && (value.Length > 0))
					this.Enabled = true;
				this.UpdateAll(false, true); 
			}
		}

		[LocalizedDescription("SR_271")]
		public bool Enabled
		{
			get { return _lkupEnabledFlags[_enabled]; }
			set
			{
				if (_lkupEnabledFlags[_enabled] != value)
				{	
					// Flips the index: with _enabled at 0, ~0 is -1 and -1 & 1 is 1; with 1, ~1 is
					// -2 and -2 & 1 is 0. The guard above limits this to real changes.
					_enabled = ~_enabled & 1; 
					_drillEh = _lkupEnabledHandlers[_enabled];
					this.UpdateAll(false, true); 
				}
			}
		}

		[Browsable(false), LocalizedDescription("SR_272")]
		public DrillDownEventHandler DrillDownHandler
		{
			get { return _drillEh; }
		}

		[LocalizedDescription("SR_273")]
		public bool ShowButton
		{
			get { return _showButton; }
			set { _showButton = value; this.UpdateAll(false, true); }
		}

		[Browsable(false), LocalizedDescription("SR_274")]
		public int Depth
		{
			get { return _ancestors.Count; }
		}

		/// <summary>
		/// Holds the data source, drill elements and chart type of a parent level so they can be restored.
		/// </summary>
		private class RestorableContext
		{
			private object _dataSource;
			private DrillElement[] _drillHierarchy;
			private ChartType _parentChartType;

			internal RestorableContext(DrillDownAppearance ddApp)
			{
				_dataSource = null;
				// Sized from DrillElements, so that array must be non-null here, which doDrilling
				// checks before building a context; the chart type read is outside the try.
				_drillHierarchy = new DrillElement[ddApp.DrillElements.Length];
				_parentChartType = (ChartType)ddApp.component.GetProperty("ChartType");
				DataAppearance data = null;
				try
				{
					data = ddApp.component.GetChartAppearance(ChartAppearanceTypes.Data) as DataAppearance;
					_dataSource = data.DataSource;
					// If the data appearance lookup throws first, this copy is skipped and the
					// saved array keeps its length with null slots.
					ddApp.DrillElements.CopyTo(_drillHierarchy, 0);
				}
				catch (InvalidCastException)
				{ }
				catch (NullReferenceException)
				{ }
			}

			internal void RestoreTo(DrillDownAppearance ddApp)
			{
				try
				{
					(ddApp.component.GetChartAppearance(ChartAppearanceTypes.Data) as DataAppearance).DataSource = _dataSource;
				}
				catch (InvalidCastException)
				{ }
				catch (NullReferenceException)
				{ }
				// Assigning through the property triggers UpdateAll and re-enables drilling when
				// the saved array is non-empty.
				ddApp.DrillElements = _drillHierarchy;
				ddApp.component.SetProperty("ChartType", _parentChartType);
			}
		}
	}
}
