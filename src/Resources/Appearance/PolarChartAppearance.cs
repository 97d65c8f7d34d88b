using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// This class is used to specify the appearance of the Polar Chart.
	/// </summary>
	public class PolarChartAppearance : ScatterChartAppearance
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public PolarChartAppearance() : base()
		{
			// The ConnectWithLines setter calls UpdateAll. The new default is applied under
			// SetNoUpdate(true), and the flag is cleared again before the constructor returns.
			this.SetNoUpdate(true);
			// Polar charts default to connected points. This must agree with DefaultValue(true),
			// ResetConnectWithLines and ShouldSerializeConnectWithLines below.
			this.ConnectWithLines = true;
			this.SetNoUpdate(false);		
		}

		/// <summary>
		/// Constructor with an IChartComponent.
		/// </summary>
		/// <param name="component">The parent chart component.</param>
		public PolarChartAppearance(IChartComponent component) : base(component)
		{
			this.SetNoUpdate(true);
			this.ConnectWithLines = true;
			this.SetNoUpdate(false);		
		}

		#endregion

		#region Private Variables

		/// <summary>
		/// Defaults come from DefaultConstants. Each ShouldSerialize method below compares against
		/// the same member.
		/// </summary>
		private bool				_EnableLabelFlipping			= DefaultConstants.DefEnableLabelFlipping;
		private int					_LabelFlippingStartAngle		= DefaultConstants.DefLabelFlippingStartAngle;
		private int					_LabelFlippingEndAngle			= DefaultConstants.DefLabelFlippingEndAngle;
		private bool				_FillArea						= DefaultConstants.DefFillArea;
		private bool				_FreeStandingAxis				= DefaultConstants.DefFreeStandingAxis;
		private Shared.Styles.AngleUnit	_AngleUnit					= DefaultConstants.DefAngleUnit;

		#endregion

		#region Public Properties

		#region EnableLabelFlipping Property

		/// <summary>
		/// Gets/sets a value determining whether labels will be flipped in the Polar Chart.
		/// </summary>
		public bool EnableLabelFlipping
		{
			get
			{
				return this._EnableLabelFlipping;
			}
			set
			{ 
				// Unlike FillArea, FreeStandingAxis and AngleUnit, this setter does not call
				// UpdateAll. The two flipping-angle setters also skip it, and they apply no range
				// check.
				this._EnableLabelFlipping = value; 
			}
		}

		/// <summary>
		/// Determines whether the EnableLabelFlipping property needs to be serialized.
		/// </summary>
		/// <returns>A boolean value determining whether the EnableLabelFlipping property needs to be serialized.</returns>
		public bool ShouldSerializeEnableLabelFlipping()
		{
			return (this._EnableLabelFlipping != DefaultConstants.DefEnableLabelFlipping);
		}

		/// <summary>
		/// Resets the EnableLabelFlipping property.
		/// </summary>
		public void ResetEnableLabelFlipping()
		{
			this.EnableLabelFlipping = DefaultConstants.DefEnableLabelFlipping;
		}

		#endregion EnableLabelFlipping Property

		#region LabelFlippingStartAngle Property

		/// <summary>
		/// Gets/sets the start angle for the range in which to flip labels.
		/// </summary>
		public int LabelFlippingStartAngle
		{
			get
			{
				return this._LabelFlippingStartAngle;
			}
			set
			{ 
				// Stored as given. No check ties the start angle to the end angle or to AngleUnit.
				this._LabelFlippingStartAngle = value; 
			}
		}

		/// <summary>
		/// Determines whether the LabelFlippingStartAngle property needs to be serialized.
		/// </summary>
		/// <returns>A boolean value determining whether the LabelFlippingStartAngle property needs to be serialized.</returns>
		public bool ShouldSerializeLabelFlippingStartAngle()
		{
			return (this._LabelFlippingStartAngle != DefaultConstants.DefLabelFlippingStartAngle);
		}

		/// <summary>
		/// Resets the LabelFlippingStartAngle property.
		/// </summary>
		public void ResetLabelFlippingStartAngle()
		{
			this.LabelFlippingStartAngle = DefaultConstants.DefLabelFlippingStartAngle;
		}

		#endregion LabelFlippingStartAngle Property
		
		#region LabelFlippingEndAngle Property

		/// <summary>
		/// Gets/sets the end angle for the range in which to flip labels.
		/// </summary>
		public int LabelFlippingEndAngle
		{
			get
			{
				return this._LabelFlippingEndAngle;
			}
			set
			{ 
				this._LabelFlippingEndAngle = value; 
			}
		}

		/// <summary>
		/// Determines whether the LabelFlippingEndAngle property needs to be serialized.
		/// </summary>
		/// <returns>A boolean value determining whether the LabelFlippingEndAngle property needs to be serialized.</returns>
		public bool ShouldSerializeLabelFlippingEndAngle()
		{
			return (this._LabelFlippingEndAngle != DefaultConstants.DefLabelFlippingEndAngle);
		}

		/// <summary>
		/// Resets the LabelFlippingEndAngle property.
		/// </summary>
		public void ResetLabelFlippingEndAngle()
		{
			this.LabelFlippingEndAngle = DefaultConstants.DefLabelFlippingEndAngle;
		}

		#endregion LabelFlippingEndAngle Property
		
		#region FillArea Property

		/// <summary>
		/// Gets/sets a value determining whether area under the plot lines gets filled
		/// in with the plot lines color.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[LocalizedDescription("SR_376")]
		public bool FillArea
		{
			get
			{
				return this._FillArea;
			}
			set
			{ 
				this._FillArea = value; 
				// The setters for FillArea, FreeStandingAxis and AngleUnit each trigger UpdateAll.
				UpdateAll(false,true);
			}
		}

		/// <summary>
		/// Determines whether the FillArea property needs to be serialized.
		/// </summary>
		/// <returns>A boolean value determining whether the FillArea property needs to be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeFillArea()
		{
			return (this._FillArea != DefaultConstants.DefFillArea);
		}

		/// <summary>
		/// Resets the FillArea property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFillArea()
		{
			this.FillArea = DefaultConstants.DefFillArea;
		}

		#endregion FillArea Property
		
		#region FreeStandingAxis Property

		/// <summary>
		/// Gets/sets a value determining whether the circle forming the core of the polar chart
		/// is drawn along a free-standing axis starting from the chart top.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[LocalizedDescription("SR_375")]
		public bool FreeStandingAxis
		{
			get
			{
				return this._FreeStandingAxis;
			}
			set
			{ 
				this._FreeStandingAxis = value; 
				UpdateAll(false,true);
			}
		}

		/// <summary>
		/// Determines whether the FreeStandingAxis property needs to be serialized.
		/// </summary>
		/// <returns>A boolean value determining whether the FreeStandingAxis property needs to be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeFreeStandingAxis()
		{
			return (this._FreeStandingAxis != DefaultConstants.DefFreeStandingAxis);
		}

		/// <summary>
		/// Resets the FreeStandingAxis property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFreeStandingAxis()
		{
			this.FreeStandingAxis = DefaultConstants.DefFreeStandingAxis;
		}

		#endregion FreeStandingAxis Property

		#region AngleUnit

		/// <summary>
		/// Gets/sets the angle units used in the chart.
		/// </summary>
		public Shared.Styles.AngleUnit AngleUnit
		{
			get
			{
				return _AngleUnit;
			}
			set
			{
				_AngleUnit = value;
				UpdateAll(false,true);
			}
		}

		/// <summary>
		/// Determines whether the AngleUnit property needs to be serialized.
		/// </summary>
		/// <returns>True if the AngleUnit property needs to be serialized, false otherwise.</returns>
		public bool ShouldSerializeAngleUnit()
		{
			return (this._AngleUnit != DefaultConstants.DefAngleUnit);
		}

		/// <summary>
		/// Resets the AngleUnit property to its default value.
		/// </summary>
		public void ResetAngleUnit()
		{
			AngleUnit = DefaultConstants.DefAngleUnit;
		}

		#endregion AngleUnit

		#region ConnectWithLines

		/// <summary>
		/// Gets/sets a value determining whether data points are connected with lines.
		/// </summary>
		[DefaultValue( true )]
		[PersistenceMode( PersistenceMode.Attribute )]
		[NotifyParentProperty( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public override bool ConnectWithLines
		{
			get 
			{ 
				// Forwards to the base field. Only the default handling differs in this class.
				return base.ConnectWithLines; 
			}
			set 
			{
				base.ConnectWithLines = value; 
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void ResetConnectWithLines()
		{
			// Goes through the setter, so a reset triggers UpdateAll.
			this.ConnectWithLines = true;	
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeConnectWithLines()
		{
			// The inverse of the base rule: only false is saved, because true is the polar
			// default.
			return !this.ConnectWithLines;
		}

		#endregion ConnectWithLines

		#region ShouldSerialize and Reset Methods

		/// <summary>
		/// Determines whether the AppearanceBase object needs to be serialized.
		/// </summary>
		/// <returns>True if the AppearanceBase object needs to be serialized, false otherwise.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// This hides the base ShouldSerialize rather than overriding it, so a
			// PolarChartAppearance reached through a ScatterChartAppearance reference runs only
			// the base check. Inside the base check, ShouldSerializeConnectWithLines is virtual
			// and resolves to the polar override.
			return base.ShouldSerialize() || this.ShouldSerializeFillArea() || this.ShouldSerializeFreeStandingAxis() || this.ShouldSerializeAngleUnit() || this.ShouldSerializeEnableLabelFlipping() || this.ShouldSerializeLabelFlippingStartAngle() || this.ShouldSerializeLabelFlippingEndAngle();
		}

		/// <summary>
		/// Resets the properties to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void Reset()
		{
			// ResetChartText replaces the text collection. ResetConnectWithLines resolves to the
			// polar override and sets true.
			this.ResetCharacter();
			this.ResetCharacterFont();
			this.ResetChartText();
			this.ResetColumnX();
			this.ResetColumnY();
			this.ResetConnectWithLines();
			this.ResetFillArea();
			this.ResetFreeStandingAxis();
			this.ResetAngleUnit();
			this.ResetEnableLabelFlipping();
			this.ResetLabelFlippingStartAngle();
			this.ResetLabelFlippingEndAngle();
			this.ResetGroupByColumn();
			this.ResetIcon();
			this.ResetIconSize();
			this.ResetNullHandling();
			this.ResetUseGroupByColumn();
		}
		#endregion ShouldSerialize and Reset Methods

		#endregion
	}
}
