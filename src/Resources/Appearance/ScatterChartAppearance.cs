using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The purpose of the scatter chart class is to contain the necessary attributes to render a Scatter Chart.
	/// </summary>
	public class ScatterChartAppearance: ChartTypeAppearance
	{
		#region Member Variables
		/// <summary>
		/// Each default here comes from the same DefaultConstants member that the matching
		/// ShouldSerialize method compares against. Changing a default in only one of the two
		/// places makes the designer save or drop the wrong values.
		/// </summary>
		Shared.Styles.SymbolIcon					icon = DefaultConstants.D_ScatterChartSymbolIcon;
		Shared.Styles.SymbolIconSize				iconSize = DefaultConstants.D_ScatterChartSymbolIconSize;
		char										character = DefaultConstants.D_ScatterChartSymbol;
		System.Drawing.Font							characterFont =DefaultConstants.D_ScatterChartSymbolFont;
		bool										groupByColumn = DefaultConstants.D_ScatterChartUseGroupByColumn;
		int											groupByColumnNumber = DefaultConstants.D_ScatterChartGroupByColumn;
		Shared.Styles.NullHandling					nullHandling = DefaultConstants.D_NullHandler;
		/// <summary>
		/// The column, in which the X data is derived.  This is only used when GroupByColumn is false (default).
		/// This will not be serialized.  It is for Version 3.0 session compatibility.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public int									columnXVar = DefaultConstants.D_ScatterChartColumnX;
		/// <summary>
		/// The column, in which the Y data is derived.  This is only used when GroupByColumn is false (default).
		/// This will not be serialized.  It is for Version 3.0 session compatibility.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public int									columnYVar = DefaultConstants.D_ScatterChartColumnY;
		/// <summary>
		/// The collection keeps a back-reference to its owner through cApp. Every place that
		/// creates a new collection must set cApp again, as ResetChartText does.
		/// </summary>
		ChartTextCollection							chartTextAppearance = new ChartTextCollection();
		/// <summary>
		/// Both constructors replace this null. ShouldSerialize calls
		/// splineAppearance.ShouldSerialize() without a null check.
		/// </summary>
		SplineAppearance							splineAppearance = null;
		/// <summary>
		/// Starts false. ShouldSerializeConnectWithLines returns the field itself, so only true is
		/// written out.
		/// </summary>
		bool										connectWithLines = false;
		#endregion Member Variables

		#region Constructors
		/// <summary>
		/// Constructor of the ScatterChartAppearance object.
		/// </summary>
		public ScatterChartAppearance() 
		{
			// Set before anything can add text items, so every item added later already sees its
			// owning appearance.
			this.chartTextAppearance.cApp = this;
			// With no component, the spline gets no parent. The other constructor ties it to this
			// object under the property name "LineAppearance".
			this.splineAppearance = new SplineAppearance();
		}

		/// <summary>
		/// Constructor of the ScatterChartAppearance object for the supplied IChartComponent.
		/// </summary>
		/// <param name="component">An IChartComponent object.</param>
		public ScatterChartAppearance(IChartComponent component) : base(component)
		{
			this.chartTextAppearance.cApp = this;
			// Registers this object as the spline's parent and "LineAppearance" as its property
			// name, so spline edits reach this appearance.
			this.splineAppearance = new SplineAppearance(this,"LineAppearance",DefaultConstants.D_LegendMargins);
		}
		#endregion Constructors

		#region Overriden Properties

		#endregion Overriden Properties
	
		#region New Public Properties
		/// <summary>
		/// Gets or sets the value which determines how a numerical null value is to be handled. Null values are used to signal the charting engine either to ignore
		/// a data point or to display this series through the chart.
		/// </summary>
		[LocalizedDescription("SR_212")]
		[NotifyParentProperty(true)]
		public Shared.Styles.NullHandling NullHandling
		{
			get
			{
				return this.nullHandling;
			}
			set
			{
				this.nullHandling = value;
				// Every setter in this class stores the value first and then calls
				// UpdateAll(false, true), so the refresh reads the new value.
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNullHandling()
		{
			// Saved only when it differs from D_NullHandler.
			return this.nullHandling != DefaultConstants.D_NullHandler;
		}
		/// <summary>
		/// Resets the null handling to the default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetNullHandling()
		{
			// Writes the field directly, so a reset of NullHandling triggers no UpdateAll.
			// ResetIcon and the other resets that go through the property setter do trigger it.
			this.nullHandling = DefaultConstants.D_NullHandler;
		}



		/// <summary>
		/// Gets or sets a boolean value which determines if data points are connected with lines.
		/// </summary>
		[LocalizedDescription("SR_127")]
		[NotifyParentProperty(true)]
		public virtual bool ConnectWithLines
		{
			get 
			{ 
				return this.connectWithLines; 
			}
			set 
			{
				this.connectWithLines = value; 
				UpdateAll(false,true); 
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeConnectWithLines()
		{
			// False counts as the default here. A subclass that overrides this must keep it
			// consistent with its own ResetConnectWithLines.
			return this.connectWithLines;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetConnectWithLines()
		{
			// Uses the field, so resetting triggers no UpdateAll.
			this.connectWithLines = DefaultConstants.D_ScatterChartConnectWithLines;	
		}

		/// <summary>
		/// Gets or sets the value of the Icon used in the Scatter Chart.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_127")]
		public Shared.Styles.SymbolIcon Icon
		{
			get
			{
				return this.icon;
			}
			set
			{
				this.icon = value;
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeIcon()
		{
			return this.icon != DefaultConstants.D_ScatterChartSymbolIcon;
		}
		/// <summary>
		/// Resets the icon to the default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetIcon()
		{
			this.Icon = DefaultConstants.D_ScatterChartSymbolIcon;	
		}



		/// <summary>
		/// Gets or sets the value of the Icon size in which the Scatter Chart uses when rendering icons.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_128")]
		public Shared.Styles.SymbolIconSize IconSize
		{
			get
			{
				return this.iconSize;
			}
			set
			{
				this.iconSize = value;
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeIconSize()
		{
			return this.iconSize != DefaultConstants.D_ScatterChartSymbolIconSize;
		}
		/// <summary>
		/// Resets the icon size to the default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetIconSize()
		{
			this.IconSize = DefaultConstants.D_ScatterChartSymbolIconSize;
		}



		/// <summary>
		/// Gers or sets the value of the character that is used in rendering custom character icons.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_129")]
		public char Character
		{
			get 
			{ 
				return this.character; 
			}
			set 
			{ 
				this.character = value; 
				UpdateAll(false,true); 
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCharacter()
		{
			return this.character != DefaultConstants.D_ScatterChartSymbol;
		}
		/// <summary>
		/// Resets the character to the default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCharacter()
		{
			this.Character = DefaultConstants.D_ScatterChartSymbol;
		}



		/// <summary>
		/// Gets or sets the value of the Font that is used when rendering scatter chart icons with a custom character glyph.
		/// </summary>
		[LocalizedDescription("SR_130")]
		[NotifyParentProperty(true)]
		public Font CharacterFont
		{
			get 
			{ 
				return this.characterFont; 
			}
			set 
			{ 
				this.characterFont = value; 
				UpdateAll(false,true); 
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCharacterFont()
		{
			// Expects a non-null font, or this call throws NullReferenceException. Font.Equals
			// compares by value, so a new Font equal to the default is not saved.
			return !this.characterFont.Equals(DefaultConstants.D_ScatterChartSymbolFont);
		}
		/// <summary>
		/// Resets the character font to the default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCharacterFont()
		{
			this.CharacterFont = DefaultConstants.D_ScatterChartSymbolFont;
		}

		/// <summary>
		/// Gets or sets the value of whether to derive the X and Y values from a GroupByColumn.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_131")]
		public bool UseGroupByColumn
		{
			get 
			{ 
				return this.groupByColumn; 
			}
			set 
			{
				this.groupByColumn = value; 
				UpdateAll(false,true); 
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeUseGroupByColumn()
		{
			return this.groupByColumn != DefaultConstants.D_ScatterChartUseGroupByColumn;
		}
		/// <summary>
		/// Resets the UseGroupByColumn to the default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetUseGroupByColumn()
		{
			this.UseGroupByColumn = DefaultConstants.D_ScatterChartUseGroupByColumn;
		}


		/// <summary>
		/// Gets or sets the value of the group by column number that is used when UseGroupByColumn equal true.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_132")]
		public Int32 GroupByColumn
		{
			get 
			{ 
				return this.groupByColumnNumber; 
			}
			set 
			{ 
				// The range 0..D_ColumnIndexMax is checked before the field changes. ColumnX and
				// ColumnY use the same bounds.
				this.ValidatePropertyInt("GroupByColumn", value, 0, DefaultConstants.D_ColumnIndexMax);
				this.groupByColumnNumber = value; 
				UpdateAll(false,true); 
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeGroupByColumn()
		{
			return this.groupByColumnNumber != DefaultConstants.D_ScatterChartGroupByColumn;
		}
		/// <summary>
		/// Resets the GroupByColumn to the default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetGroupByColumn()
		{
			this.GroupByColumn = DefaultConstants.D_ScatterChartGroupByColumn;
		}




		/// <summary>
		/// Gets or sets the value of the column number that is used when UseGroupByColumn equal false, to derive the X data.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_40")]
		public Int32 ColumnX
		{
			get 
			{ 
				return this.columnXVar; 
			}
			set 
			{ 
				// Writing the public columnXVar field directly bypasses this range check and the
				// UpdateAll call.
				this.ValidatePropertyInt("ColumnX", value, 0, DefaultConstants.D_ColumnIndexMax);
				this.columnXVar = value; 
				UpdateAll(false,true); 
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColumnX()
		{
			// Reads through the property. The result is the same as reading columnXVar.
			return this.ColumnX != DefaultConstants.D_ScatterChartColumnX;
		}
		/// <summary>
		/// Resets the ColumnX to the default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumnX()
		{
			this.ColumnX = DefaultConstants.D_ScatterChartColumnX;
		}



		/// <summary>
		/// Gets or sets the value of the column number that is used when UseGroupByColumn equal false, to derive the Y data.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_41")]
		public Int32 ColumnY
		{
			get 
			{ 
				return this.columnYVar; 
			}
			set 
			{ 
				this.ValidatePropertyInt("ColumnY", value, 0, DefaultConstants.D_ColumnIndexMax);
				this.columnYVar = value; 
				UpdateAll(false,true); 
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColumnY()
		{
			return this.ColumnY != DefaultConstants.D_ScatterChartColumnY;
		}
		/// <summary>
		/// Resets the ColumnY to the default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumnY()
		{
			this.ColumnY = DefaultConstants.D_ScatterChartColumnY;
		}


		#region LineAppearance
		/// <summary>
		/// Gets or sets the value of the spline object that determines how the lines are drawn.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_92")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SplineAppearance LineAppearance
		{
			get
			{
				return splineAppearance;
			}
			set
			{
				// The value is stored before it is re-parented. Assigning null throws at
				// SetParentAppearance, after the field has already been overwritten.
				splineAppearance = value;
				splineAppearance.SetParentAppearance(this);
				// The name must stay "LineAppearance" so change notifications name this property,
				// as in the component constructor.
				splineAppearance.SetParentProperty("LineAppearance");
				UpdateAll(false, true);
			}
		}
		#endregion LineAppearance


		/// <summary>
		/// Gets or sets the ChartTextCollection collection.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_283")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ChartTextCollection ChartText
		{
			get
			{
				return chartTextAppearance;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeChartText()
		{
			// An empty collection is not written. A collection with one or more items is written
			// as content.
			if (this.chartTextAppearance.Count > 0)
				return true;
			return false;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetChartText()
		{
			// Replaces the collection instead of clearing it. Code still holding the old
			// collection no longer affects this appearance.
			this.chartTextAppearance = new ChartTextCollection();
			this.chartTextAppearance.cApp = this;
			UpdateAll(false, true);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// True as soon as any member check, the spline or the chart text reports a non-default
			// value. The checks short-circuit from left to right.
			return this.ShouldSerializeCharacter() || this.ShouldSerializeCharacterFont() || this.ShouldSerializeColumnX() || this.ShouldSerializeColumnY() || this.ShouldSerializeConnectWithLines() || this.ShouldSerializeGroupByColumn() || this.ShouldSerializeIcon() || this.ShouldSerializeIconSize() || this.ShouldSerializeNullHandling() || this.ShouldSerializeUseGroupByColumn() || splineAppearance.ShouldSerialize() || ShouldSerializeChartText();
		}


		#endregion New Public Properties
	}
}
