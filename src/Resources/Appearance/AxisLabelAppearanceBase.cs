#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Editor;

using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;

using System.Web.UI;

#endregion // Using Directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Base class for the appearance settings of axis labels.
	/// </summary>
	public abstract class AxisLabelAppearanceBase : AppearanceHelper, System.ICloneable
	{
		/// <summary>
		/// Defaults to true here rather than reading DefaultConstants.D_AxisLabelVisible, so the
		/// two must agree or a new instance would be serialized as changed.
		/// </summary>
		private bool visible = true;
		private AxisNumber axisNumber;
		private ChartAxisFormatSource cafs;

		/// <summary>
		/// Every appearance property except Visible is stored in this LabelStyle, so copying or
		/// replacing it carries all of them at once.
		/// </summary>
		private LabelStyle labelStyle;

		/// <summary>
		/// Constructor
		/// </summary>
		public AxisLabelAppearanceBase() : base()
		{
			labelStyle = new Infragistics.UltraChart.Shared.Styles.LabelStyle();

			// The format source is created here and in the three-argument constructor but not in
			// the constructor that takes a component, so AxisFormatSource can be null there;
			// callers check for null before use.
			this.cafs = new ChartAxisFormatSource();
		}

		/// <summary>
		/// internal constructor
		/// </summary>
		/// <param name="parent">backreference to parent object</param>
		/// <param name="property">Name of the object as it appears to the property browser</param>
		/// <param name="axisNumber">Reference to the axis number(X_Axis, Y_Axis, etc..)</param>
		internal AxisLabelAppearanceBase(ChartAppearance parent, 
			string property,
			AxisNumber axisNumber) : base(parent, property)
		{
			this.labelStyle = new Infragistics.UltraChart.Shared.Styles.LabelStyle();

			this.axisNumber = axisNumber;
			this.cafs = new ChartAxisFormatSource();
		}

		/// <summary>
		/// internal constructor
		/// </summary>
		/// <param name="parent">backreference to parent object</param>
		/// <param name="propertyName">Name of the object as it appears to the property browser</param>
		/// <param name="axisNumber">Reference to the axis number(X_Axis, Y_Axis, etc..)</param>
		internal AxisLabelAppearanceBase(ChartAppearance parent,
			string propertyName,
			AxisNumber axisNumber,
			IChartComponent component) : base(parent, propertyName, component)
		{
			this.labelStyle = new Infragistics.UltraChart.Shared.Styles.LabelStyle();

			// No ChartAxisFormatSource is assigned on this path, so AxisFormatSource stays null
			// until something sets it.
			this.axisNumber = axisNumber;
		}

		/// <summary>
		/// Internal call that allows the parent object to set the axis number when 
		/// the parent property is constructed.
		/// </summary>
		/// <param name="axis">Number of the axis</param>
		internal void SetAxisNumber(AxisNumber axis)
		{
			// Changes only the axis number, without calling UpdateParentProperty, so a parent can
			// set it while it is still being built.
			this.axisNumber = axis;
		}

		/// <summary>
		/// AxisNumber from
		/// </summary>
		protected AxisNumber AxisNumber
		{
			get
			{
				return this.axisNumber;
			}
			set
			{
				this.axisNumber = value;
			}
		}

		/// <summary>
		/// Access to the Axis format source class.
		/// </summary>
		protected ChartAxisFormatSource AxisFormatSource
		{
			get
			{
				return this.cafs;
			}
			set
			{
				this.cafs = value;
			}
		}

	#region OrientationAngle[2.2]



		/// <summary>
		/// Gets or sets a value that controls the number of degrees of angle 
		///       incline to apply to labels. If 0, no incline.
		/// </summary>
		[Editor(typeof (ShadowControlEditor), typeof (UITypeEditor))]
		[LocalizedDescription("SR261")]
		public int OrientationAngle
		{
			get
			{
				return labelStyle.RotationAngle;
			}
			set
			{
				// RotationAngle is not range-checked here; 0 means no incline.
				labelStyle.RotationAngle = value;
				
				UpdateParentProperty();
			}
		}
	#endregion OrientationAngle
	
	#region Flip[2.2]
		/// <summary>
		/// Gets or sets a value indicating whether the labels for this axis are flipped to the opposite side of the axis
		/// </summary>
		[LocalizedDescription("SR260")]
		public bool Flip
		{
			get
			{
				return labelStyle.Flip;
			}
			set
			{
				labelStyle.Flip = value;

				UpdateParentProperty();
			}
		}
	#endregion Flip

	#region LabelStyle
		/// <summary>
		/// Gets the label style that holds the settings of these labels.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public LabelStyle LabelStyle
		{
			get
			{
				return this.labelStyle;
			}
		}
	#endregion LabelStyle

	#region Visible
		/// <summary>
		/// Gets or sets a value indicating whether the labels for this axis 
		///		are visible
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_19")]
		public bool Visible
		{
			get
			{
				return this.visible;
			}
			set
			{
				this.visible = value;				
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Checks to see if the Visible property has been set
		/// </summary>
		/// <returns>True if the property has been set(not the default value)</returns>
		protected bool ShouldSerializeVisible()
		{
			// Visible is the only setting kept outside labelStyle, so it is compared directly
			// instead of through the style.
			return this.visible != DefaultConstants.D_AxisLabelVisible;
		}

		/// <summary>
		/// Resets the value of the Visible property back to the default.
		/// </summary>
		public void ResetVisible()
		{
			this.Visible = DefaultConstants.D_AxisLabelVisible;
		}
	#endregion Visible

	#region Font
		/// <summary>
		/// Gets or sets the font property for the labels of this axis
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_24")]
		public System.Drawing.Font Font
		{
			get
			{
				return labelStyle.Font;
			}
			set
			{
				labelStyle.Font = value;
				
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Checks to see if the Font property has been set
		/// </summary>
		/// <returns>True if the property has been set(not the default value)</returns>
		protected bool ShouldSerializeFont()
		{
			// This compares by value, so a different Font instance with the same family, size and
			// style is still treated as the default. It throws if Font has been set to null.
			return !this.labelStyle.Font.Equals(DefaultConstants.D_AxisLabelFont);
		}

		/// <summary>
		/// Resets the value of the Font property back to the default.
		/// </summary>
		public void ResetFont()
		{
			this.Font = DefaultConstants.D_AxisLabelFont;
		}
	#endregion Font

	#region FontColor
		/// <summary>
		/// Gets or sets the font colorproperty for the labels of this axis
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_25")]
		public System.Drawing.Color FontColor
		{
			get
			{
				return this.labelStyle.FontColor;
			}
			set
			{
				this.labelStyle.FontColor = value;

				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Checks to see if the FontColor property has been set
		/// </summary>
		/// <returns>True if the property has been set(not the default value) </returns>
		protected bool ShouldSerializeFontColor()
		{
			// The default compared against is the title font colour, and ResetFontColor uses the
			// same constant, so the check and the reset stay consistent.
			return this.labelStyle.FontColor != DefaultConstants.D_TitleFontColor;
		}

		/// <summary>
		/// Resets the value of the FontColor property back to the default.
		/// </summary>
		public void ResetFontColor()
		{
			// Unlike the other Reset methods, this writes to the style directly and so does not
			// call UpdateParentProperty.
			this.labelStyle.FontColor = DefaultConstants.D_TitleFontColor;
			
		}
	#endregion FontColor

	#region WrapText
		/// <summary>
		/// Gets or sets a value 
		///		indicating whether the text for this axis should wrap to the next line
		///		if it is too long.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_26")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		public bool WrapText
		{
			get
			{
				return this.labelStyle.WrapText;
			}
			set
			{
				this.labelStyle.WrapText = value;
				
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Checks to see if the WrapText property has been set
		/// </summary>
		/// <returns>True if the property has been set(not the default value)</returns>
		protected bool ShouldSerializeWrapText()
		{
			return !(this.labelStyle.WrapText == DefaultConstants.D_TextWrapText);
		}

		/// <summary>
		/// Resets the value of the WrapText property back to the default.
		/// </summary>
		public void ResetWrapText()
		{
			this.WrapText = DefaultConstants.D_TextWrapText;
		}
	#endregion WrapText

	#region HorizontalAlign
		/// <summary>
		/// Gets or sets the text alignment horizontally.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_27")]
		public System.Drawing.StringAlignment HorizontalAlign
		{
			get
			{
				return labelStyle.HorizontalAlign;
			}
			set
			{
				labelStyle.HorizontalAlign = value;
				
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Checks to see if the HorizontalAlign property has been set
		/// </summary>
		/// <returns>True if the property has been set(not the default value)</returns>
		protected bool ShouldSerializeHorizontalAlign()
		{
			// Each axis has its own default alignment. Any axis that is not X2, Y, Y2 or Z, X
			// included, falls back to the X-axis defaults.
			switch (this.axisNumber)
			{
				case AxisNumber.X2_Axis:
					return labelStyle.HorizontalAlign != DefaultConstants.D_AxisX2LabelStyle.HorizontalAlign;

				case AxisNumber.Y_Axis:
					return labelStyle.HorizontalAlign != DefaultConstants.D_AxisYLabelStyle.HorizontalAlign;

				case AxisNumber.Y2_Axis:
					return labelStyle.HorizontalAlign != DefaultConstants.D_AxisY2LabelStyle.HorizontalAlign;

				case AxisNumber.Z_Axis:
					return labelStyle.HorizontalAlign != DefaultConstants.D_AxisZLabelStyle.HorizontalAlign;

				default:
					return labelStyle.HorizontalAlign != DefaultConstants.D_AxisXLabelStyle.HorizontalAlign;
			}
		}

		/// <summary>
		/// Resets the value of the HorizontalAlign property back to the default.
		/// </summary>
		public void ResetHorizontalAlign()
		{
			// Must use the same axis-to-default mapping as ShouldSerializeHorizontalAlign, or a
			// reset value would still count as changed. It writes to the style directly, so no
			// parent update is raised.
			switch (this.axisNumber)
			{
				case AxisNumber.X2_Axis:
					labelStyle.HorizontalAlign = DefaultConstants.D_AxisX2LabelStyle.HorizontalAlign;
					return;

				case AxisNumber.Y_Axis:
					labelStyle.HorizontalAlign = DefaultConstants.D_AxisYLabelStyle.HorizontalAlign;
					return;

				case AxisNumber.Y2_Axis:
					labelStyle.HorizontalAlign = DefaultConstants.D_AxisY2LabelStyle.HorizontalAlign;
					return;
				
				case AxisNumber.Z_Axis:
					labelStyle.HorizontalAlign = DefaultConstants.D_AxisZLabelStyle.HorizontalAlign;
					return;
				
				default:
					labelStyle.HorizontalAlign = DefaultConstants.D_AxisXLabelStyle.HorizontalAlign;
					return;
			}
		}
	#endregion HorizontalAlign

	#region VerticalAlign
		/// <summary>
		/// Gets or sets the text alignment vertically.
		/// </summary>		
		[Browsable(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_28")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.Drawing.StringAlignment VerticalAlign
		{
			get
			{
				return this.labelStyle.VerticalAlign; 
			}
			set
			{
				this.labelStyle.VerticalAlign = value;
				
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Checks to see if the VerticalAlign property has been set
		/// </summary>
		/// <returns>True if the property has been set(not the default value)</returns>
		protected bool ShouldSerializeVerticalAlign()
		{
			// Same per-axis default mapping as HorizontalAlign; unlisted axes use the X-axis
			// style.
			switch (this.axisNumber)
			{
				case AxisNumber.X2_Axis:
					return labelStyle.VerticalAlign != DefaultConstants.D_AxisX2LabelStyle.VerticalAlign;

				case AxisNumber.Y_Axis:
					return labelStyle.VerticalAlign != DefaultConstants.D_AxisYLabelStyle.VerticalAlign;

				case AxisNumber.Y2_Axis:
					return labelStyle.VerticalAlign != DefaultConstants.D_AxisY2LabelStyle.VerticalAlign;

				case AxisNumber.Z_Axis:
					return labelStyle.VerticalAlign != DefaultConstants.D_AxisZLabelStyle.VerticalAlign;

				default:
					return labelStyle.VerticalAlign != DefaultConstants.D_AxisXLabelStyle.VerticalAlign;
			}
		}

		/// <summary>
		/// Resets the value of the VerticalAlign property back to the default.
		/// </summary>
		public void ResetVerticalAlign()
		{
			switch (this.axisNumber)
			{
				case AxisNumber.X2_Axis:
					labelStyle.VerticalAlign = DefaultConstants.D_AxisX2LabelStyle.VerticalAlign;
					return;

				case AxisNumber.Y_Axis:
					labelStyle.VerticalAlign = DefaultConstants.D_AxisYLabelStyle.VerticalAlign;
					return;

				case AxisNumber.Y2_Axis:
					labelStyle.VerticalAlign = DefaultConstants.D_AxisY2LabelStyle.VerticalAlign;
					return;
				
				case AxisNumber.Z_Axis:
					labelStyle.VerticalAlign = DefaultConstants.D_AxisZLabelStyle.VerticalAlign;
					return;
				
				default:
					labelStyle.VerticalAlign = DefaultConstants.D_AxisXLabelStyle.VerticalAlign;
					return;
			}
		}
	#endregion VerticalAlign

	#region ClipText
		/// <summary>
		/// Gets or sets a value indicating whether the text on the axes labels is clipped.
		/// </summary>		
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_29")]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ClipText
		{
			get 
			{
				return this.labelStyle.ClipText;
			}
			set
			{
				this.labelStyle.ClipText = value;

				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Checks to see if the ClipText property has been set
		/// </summary>
		/// <returns>Always false; the ClipText property is not serialized.</returns>
		protected bool ShouldSerializeClipText()
		{
			// ClipText is never persisted, so a designer-set value is lost on reload.
			return false;
		}

		/// <summary>
		/// Does nothing; the ClipText property has no default to reset to.
		/// </summary>
		public void ResetClipText()
		{
		}
	#endregion ClipText

	#region Orientation
		/// <summary>
		/// Gets or sets a value that indicates the direction and orientation of the displayed text. 
		/// </summary>
		/// <remarks>
		/// <p class="code">AxisLabelAppearance alabelAppearance	=  this.ultraChart.Axis.PE.LabelAppearances[0];</p>
		/// <p class="code">alabelAppearance.Orientation			= TextOrientation.VerticalRightFacing;</p>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_30")]
		public Infragistics.UltraChart.Shared.Styles.TextOrientation Orientation
		{
			get 
			{
				return labelStyle.Orientation;
			}
			set
			{
				labelStyle.Orientation = value;

				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Resets the value of the Orientation property back to the default.
		/// </summary>
		public abstract void ResetOrientation();

		/// <summary>
		/// Checks to see if the Orientation property has been set
		/// </summary>
		/// <returns>True if the property has been set(not the default value)</returns>
		protected abstract bool ShouldSerializeOrientation();

	#endregion Orientation

	#region FontSizeBestFit
		/// <summary>
		/// Gets or sets a value indicating whether the font size is adjusted to display the entire text.
		/// </summary>
		/// <remarks>
		/// If True, the font size of the text is adjusted to display the entire text. If False, the font size does not adjust.
		/// </remarks>
		/// <example>
		/// <p class="code">AxisLabelAppearance alabelAppearance = this.UltraChart.Axis.PE.LabelAppearances[0];</p>
		/// <p class="code">alabelAppearance.FontSizeBestFit = true;</p>
		/// </example>
		[LocalizedDescription("SR_31")]
		[Browsable(false)]
		[NotifyParentProperty(true)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool FontSizeBestFit
		{
			get 
			{
				return labelStyle.FontSizeBestFit;
			}
			set
			{
				labelStyle.FontSizeBestFit = value;

				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Checks to see if the FontSizeBestFit property has been set
		/// </summary>
		/// <returns>Always false; the FontSizeBestFit property is not serialized.</returns>
		protected bool ShouldSerializeFontSizeBestFit()
		{
			// FontSizeBestFit is never persisted, like ClipText.
			return false;
		}

		/// <summary>
		/// Does nothing; the FontSizeBestFit property has no default to reset to.
		/// </summary>
		public void ResetFontSizeBestFit()
		{
		}
	#endregion FontSizeBestFit

		
	#region Utility
		/// <summary>
		/// This function checks to see if any properties
		///   of this object have been set, and therefore
		///   need to be serialized. <seealso cref="Reset"/>
		/// </summary>
		/// <returns>True if the object should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ShouldSerialize()
		{
			// Flip and OrientationAngle are not checked here, so changing only those does not mark
			// the object for serialization.
			return 
				this.ShouldSerializeClipText() || 
				this.ShouldSerializeFont() || 
				this.ShouldSerializeFontColor() ||
				this.ShouldSerializeFontSizeBestFit() || 
				this.ShouldSerializeHorizontalAlign() ||
				this.ShouldSerializeOrientation() || 
				this.ShouldSerializeVerticalAlign() || 
				this.ShouldSerializeVisible() || 
				this.ShouldSerializeWrapText();
		}

		/// <summary>
		/// This function resets all values of this object
		///   back to their default values. By the same token,
		///   calling this function will flag all the
		///   properties as not having been defined.<seealso cref="ShouldSerialize"/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual void Reset()
		{
			// Flip and OrientationAngle are not reset here either.
			this.ResetClipText();
			this.ResetFont();
			this.ResetFontColor();
			this.ResetFontSizeBestFit();
			this.ResetHorizontalAlign();
			this.ResetOrientation();
			this.ResetVerticalAlign();
			this.ResetVisible();
			this.ResetWrapText();
		}
	#endregion Utility

		/// <summary>
		/// Copies all of the property values of this
		///   object and returns a new one that is exactly
		///   the same.
		/// </summary>
		/// <returns>New AxisLabelAppearance object that is exactly the same as
		/// the one that was just copied.</returns>
		public virtual object Clone()
		{
			// MemberwiseClone alone would share labelStyle and its Font between the two copies, so
			// both are replaced below.
			object o = this.MemberwiseClone();

			(o as AxisLabelAppearanceBase).labelStyle = this.labelStyle.Copy();
			(o as AxisLabelAppearanceBase).labelStyle.Font = (this.labelStyle.Font.Clone() as System.Drawing.Font);

			return o;
		}
	}
}
