/*
 * Holds the settings for Gantt charts: column layout, item and series spacing, fills for complete
 * and empty percentages, link lines and owner labels. Each setter stores its value and calls
 * UpdateAll. Child objects such as the paint elements and the owners label style are tied back to
 * this appearance and its component. Each property has a ShouldSerialize method that compares it
 * with its default and a Reset method that restores that default. The ShouldSerialize and Reset at
 * the end chain these per-property methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;
using System.Web.UI;


namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Describes the apperance of GanttCharts.
	/// </summary>
	public class GanttChartAppearance : ChartTypeAppearance
	{
		// Members
		private GanttColumnAppearance _columns;
		/// <summary>
		/// The field initializers, DefaultValue attributes, ShouldSerialize comparisons and Reset
		/// methods all use 1 for both spacings, so changing a default means changing all four
		/// places.
		/// </summary>
		private int _itemSpacing = 1;
		private int _seriesSpacing = 1;
		private bool _showCompletePercentages = false;
		private PaintElement _completePercentagesPE;
		private PaintElement _emptyPercentagesPE;
		private bool _showLinks;
		/// <summary>
		/// Default link line: no cap at the start, an arrow cap at the end, solid stroke;
		/// ResetLinkLineStyle builds the same style.
		/// </summary>
		private LineStyle _linkLineStyle = new LineStyle( 
			LineCapStyle.NoAnchor, LineCapStyle.ArrowAnchor, LineDrawStyle.Solid );
		private Color _linkLineColor = Color.Black;
		private int _linkLineWidth = 1;
		private bool _showOwners = false;
		/// <summary>
		/// Initialized from the same expression that ResetOwnersLabelStyle assigns, so a new
		/// instance and a reset one start alike; the constructor then attaches it to this
		/// appearance.
		/// </summary>
		private LabelStyle _ownersLabelStyle = DefaultConstants.D_GanttChartOwnersLabelStyle.Clone();

		// Constructor
		public GanttChartAppearance( IChartComponent component ) : base( component )
		{
			// Columns is created once here and has no setter; ResetColumns resets this same object
			// in place.
			this._columns = new GanttColumnAppearance( this.component );

			this._emptyPercentagesPE = new PaintElement( this, "EmptyPercentagesPE" );
			// Defaults are written between SetNoUpdate(true) and SetNoUpdate(false); the pair must
			// stay balanced so the element is left with SetNoUpdate(false), as the other element
			// is.
			this._emptyPercentagesPE.SetNoUpdate( true );
			this._emptyPercentagesPE.ElementType = PaintElementType.SolidFill;
			// The default is opaque white, as ResetEmptyPercentagesPE sets it again.
			this._emptyPercentagesPE.Fill = Color.White;
			this._emptyPercentagesPE.FillOpacity = 255;
			this._emptyPercentagesPE.SetNoUpdate( false );

			// Same setup as the empty element, but with the yellow solid fill that
			// ResetCompletePercentagesPE repeats.
			this._completePercentagesPE = new PaintElement( this, "CompletePercentagesPE" );
			this._completePercentagesPE.SetNoUpdate( true );
			this._completePercentagesPE.ElementType = PaintElementType.SolidFill;
			this._completePercentagesPE.Fill = Color.Yellow;
			this._completePercentagesPE.SetNoUpdate( false );

			// Attaches the label style to this component, this appearance and the OwnersLabelStyle
			// property name; the OwnersLabelStyle setter repeats these three calls for any
			// replacement.
			this._ownersLabelStyle.component = this.component;
			this._ownersLabelStyle.SetParentAppearance( this );
			this._ownersLabelStyle.SetParentProperty( "OwnersLabelStyle" );
		}

		#region Behavior

		[ LocalizedDescription("SR_1039"),
			TypeConverter( typeof( ExpandableObjectConverter ) ),
			PersistenceMode( PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		[ NotifyParentProperty( true ) ]
		public GanttColumnAppearance Columns
		{
			get 
			{ 
				return this._columns; 
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeColumns( )
		{
			// Delegates to the column appearance, which decides for itself whether it holds
			// non-default values.
			return this.Columns.ShouldSerialize();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetColumns( )
		{
			this.Columns.Reset();
		}

		
		[ LocalizedDescription("SR_1040"),
			DefaultValue( 1 ),
			PersistenceMode( PersistenceMode.Attribute),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		[ NotifyParentProperty( true ) ]
		public int ItemSpacing
		{
			get
			{
				return this._itemSpacing;
			}
			set
			{
				this._itemSpacing = value;
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeItemSpacing( )
		{
			return this.ItemSpacing != 1;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetItemSpacing( )
		{
			this.ItemSpacing = 1;
		}

		[ LocalizedDescription("SR_1041"),
			DefaultValue( 1 ),
			PersistenceMode( PersistenceMode.Attribute),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		[ NotifyParentProperty( true ) ]
		public int SeriesSpacing
		{
			get
			{
				return this._seriesSpacing;
			}
			set
			{
				this._seriesSpacing = value;
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSeriesSpacing( )
		{
			return this.SeriesSpacing != 1;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSeriesSpacing( )
		{
			this.SeriesSpacing = 1;
		}

		[ LocalizedDescription("SR_1042"),
			DefaultValue( false ),
			PersistenceMode( PersistenceMode.Attribute),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		[ NotifyParentProperty( true ) ]
		public bool ShowCompletePercentages
		{
			get
			{
				return this._showCompletePercentages;
			}
			set
			{
				this._showCompletePercentages = value;
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeShowCompletePercentages( )
		{
			// Serialized only when true, since false is the default.
			return this.ShowCompletePercentages;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetShowCompletePercentages( )
		{
			this.ShowCompletePercentages = false;
		}

		
		[ LocalizedDescription("SR_1043"),
			TypeConverter( typeof( PaintElementConverter ) ),
			PersistenceMode( PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		[ NotifyParentProperty( true ) ]
		public PaintElement CompletePercentagesPE
		{
			get
			{
				return this._completePercentagesPE;
			}
			set
			{
				this._completePercentagesPE = value;

				// The value must not be null, because its component is read here; an element that
				// already has a component keeps its own parent and property name, and only one
				// without a component is wired to this appearance.
				if ( this._completePercentagesPE.component == null )
				{
					this._completePercentagesPE.component = this.component;
					this._completePercentagesPE.SetParentAppearance( this );
					this._completePercentagesPE.SetParentProperty( "CompletePercentagesPE" );
				} 

				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCompletePercentagesPE( )
		{
			return this.CompletePercentagesPE.ShouldSerialize();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCompletePercentagesPE( )
		{
			// Goes through the setter, which calls UpdateAll and wires the element only if its
			// component is still null; ElementType and Fill are set after that.
			this.CompletePercentagesPE = new PaintElement( this, "CompletePercentagesPE" );
			this.CompletePercentagesPE.ElementType = PaintElementType.SolidFill;
			this.CompletePercentagesPE.Fill = Color.Yellow;
		}

		
		[ LocalizedDescription("SR_1044"),
			TypeConverter( typeof( PaintElementConverter ) ),
			PersistenceMode( PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		[ NotifyParentProperty( true ) ]
		public PaintElement EmptyPercentagesPE
		{
			get
			{
				return this._emptyPercentagesPE;
			}
			set
			{
				this._emptyPercentagesPE = value;

				// Same rule as CompletePercentagesPE: the value must be non-null, and only an
				// element without a component is attached here.
				if ( this._emptyPercentagesPE.component == null )
				{
					this._emptyPercentagesPE.component = this.component;
					this._emptyPercentagesPE.SetParentAppearance( this );
					this._emptyPercentagesPE.SetParentProperty( "EmptyPercentagesPE" );
				} 

				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEmptyPercentagesPE( )
		{
			return this.EmptyPercentagesPE.ShouldSerialize();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetEmptyPercentagesPE( )
		{
			// Rebuilds the opaque white default that the constructor sets, through the setter
			// rather than by changing the existing element.
			this.EmptyPercentagesPE = new PaintElement( this, "EmptyPercentagesPE" );
			this.EmptyPercentagesPE.ElementType = PaintElementType.SolidFill;
			this.EmptyPercentagesPE.Fill = Color.White;
			this.EmptyPercentagesPE.FillOpacity = 255;
		}

		[ LocalizedDescription("SR_1045"),
			DefaultValue( false ),
			PersistenceMode( PersistenceMode.Attribute),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		[ NotifyParentProperty( true ) ]
		public bool ShowLinks
		{
			get
			{
				return this._showLinks;
			}
			set
			{
				this._showLinks = value;
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeShowLinks( )
		{
			return this.ShowLinks;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetShowLinks( )
		{
			this.ShowLinks = false;
		}

		[ LocalizedDescription("SR_1046"),
			TypeConverter( typeof( ExpandableObjectConverter ) ),
			PersistenceMode( PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		[ NotifyParentProperty( true ) ]
		public LineStyle LinkLineStyle
		{
			get
			{
				return this._linkLineStyle;
			}
			set
			{
				this._linkLineStyle = value;
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLinkLineStyle( )
		{
			// Always true, so LinkLineStyle is written out even when it matches its default.
			return true;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLinkLineStyle( )
		{
			this.LinkLineStyle = new LineStyle( LineCapStyle.NoAnchor, LineCapStyle.ArrowAnchor, LineDrawStyle.Solid );
		}
		
		[ LocalizedDescription("SR_1047"),
			PersistenceMode( PersistenceMode.Attribute),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		[ NotifyParentProperty( true ) ]
		public Color LinkLineColor
		{
			get
			{
				return this._linkLineColor;
			}
			set
			{
				this._linkLineColor = value;
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLinkLineColor( )
		{
			// LinkLineColor has no DefaultValue attribute; this comparison with Color.Black and
			// ResetLinkLineColor carry its default instead.
			return this.LinkLineColor != Color.Black;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLinkLineColor( )
		{
			this.LinkLineColor = Color.Black;
		}

		[ LocalizedDescription("SR_1048"),
			DefaultValue( 1 ),
			PersistenceMode( PersistenceMode.Attribute),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		[ NotifyParentProperty( true ) ]
		public int LinkLineWidth
		{
			get
			{
				return this._linkLineWidth;
			}
			set
			{
				this._linkLineWidth = value;
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLinkLineWidth( )
		{
			return this.LinkLineWidth != 1;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLinkLineWidth( )
		{
			this.LinkLineWidth = 1;
		}

		[ LocalizedDescription("SR_1049"),
			DefaultValue( false ),
			PersistenceMode( PersistenceMode.Attribute),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		[ NotifyParentProperty( true ) ]
		public bool ShowOwners
		{
			get
			{
				return this._showOwners;
			}
			set
			{
				this._showOwners = value;

				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeShowOwners( )
		{
			return this.ShowOwners;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetShowOwners( )
		{
			this.ShowOwners = false;
		}
		
		[ LocalizedDescription("SR_1050"),
			TypeConverter( typeof( ExpandableObjectConverter ) ),
			PersistenceMode( PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		[ NotifyParentProperty( true ) ]
		public LabelStyle OwnersLabelStyle
		{
			get 
			{ 
				return this._ownersLabelStyle; 
			}
			set
			{
				// Unlike the paint element setters, this one attaches every new style, even one
				// already tied to a component; a null value throws on the next line.
				this._ownersLabelStyle = value;
				// Ties the new style to this chart and property, as the constructor does.
				this._ownersLabelStyle.component = this.component;
				this._ownersLabelStyle.SetParentAppearance( this );
				this._ownersLabelStyle.SetParentProperty( "OwnersLabelStyle" );
				this.UpdateAll( false, true );
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeOwnersLabelStyle( )
		{
			// Compares the current style with a newly created clone of the default, so the result
			// depends on how LabelStyle defines !=.
			return this.OwnersLabelStyle != DefaultConstants.D_GanttChartOwnersLabelStyle.Clone();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetOwnersLabelStyle( )
		{
			// Assigns a fresh clone through the setter, which attaches it to this appearance and
			// calls UpdateAll.
			this.OwnersLabelStyle = DefaultConstants.D_GanttChartOwnersLabelStyle.Clone();
		}

		#endregion // Behavior

		#region Presentation and Serialization
	
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// Stops at the first true term. The LinkLineStyle term is always true, so the chain
			// returns true whenever the earlier terms are false, and therefore for every instance.
			return this.ShouldSerializeColumns() ||
				this.ShouldSerializeItemSpacing() ||
				this.ShouldSerializeSeriesSpacing() ||
				this.ShouldSerializeShowCompletePercentages() ||
				this.ShouldSerializeCompletePercentagesPE() ||
				this.ShouldSerializeShowLinks() ||
				this.ShouldSerializeLinkLineStyle() ||
				this.ShouldSerializeLinkLineColor() ||
				this.ShouldSerializeLinkLineWidth() ||
				this.ShouldSerializeShowOwners() ||
				this.ShouldSerializeOwnersLabelStyle();
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
			// Each step goes through a setter and triggers its own UpdateAll.
			this.ResetColumns();
			this.ResetItemSpacing();
			this.ResetSeriesSpacing();
			this.ResetShowCompletePercentages();
			// The two paint element resets replace the objects, so references read earlier from
			// CompletePercentagesPE or EmptyPercentagesPE are no longer the ones held here.
			this.ResetCompletePercentagesPE();
			this.ResetEmptyPercentagesPE();
			this.ResetShowLinks();
			this.ResetLinkLineStyle();
			this.ResetLinkLineColor();
			this.ResetLinkLineWidth();
			this.ResetShowOwners();
			this.ResetOwnersLabelStyle();
		}

		#endregion // Presentation and Serialization
	}
}
