#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;

using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;

using System.Web.UI;

#endregion // Using Directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Derived from AxisLabelAppearanceBase and adds some properties that are specific to axis labels.
	/// </summary>
	public class AxisLabelAppearance : AxisLabelAppearanceBase
	{
		/// <summary>
		/// Kept in step with itemFormat: setting either one recomputes or overwrites the other.
		/// </summary>
		string itemFormatString = string.Empty;
		private AxisItemLabelFormat itemFormat;
		private AxisSeriesLabelAppearance _seriesLabels;

		/// <summary>
		/// Constructor
		/// </summary>
		public AxisLabelAppearance() : base()
		{			
			_seriesLabels = new AxisSeriesLabelAppearance();
		}

		/// <summary>
		/// Internal Constructor
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="property"></param>
		/// <param name="axisNumber"></param>
		internal AxisLabelAppearance(ChartAppearance parent, string property,
			AxisNumber axisNumber) : base(parent, property, axisNumber)
		{			
			// The series labels are parented to this object, so their changes reach the chart
			// through this appearance.
			_seriesLabels = new AxisSeriesLabelAppearance(this, "SeriesLabels", this.AxisNumber, null);
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="propertyName"></param>
		/// <param name="axisNumber"></param>
		/// <param name="component"></param>
		internal AxisLabelAppearance(ChartAppearance parent, string propertyName,
			AxisNumber axisNumber, IChartComponent component) : base(parent, propertyName, axisNumber, component)
		{			
			_seriesLabels = new AxisSeriesLabelAppearance(this, "SeriesLabels", this.AxisNumber, component);
		}

		#region ItemFormat

		/// <summary>
		/// ItemFormat describes what should be used to construct the label of the item.
		/// </summary>		
		[LocalizedDescription("SR_20")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		public AxisItemLabelFormat ItemFormat
		{
			get
			{
				return itemFormat;
			}

			set
			{				
				this.itemFormat = value;
				// The string must be regenerated before the parent is notified, or listeners would
				// read the old format string.
				GenerateItemFormatString();
				UpdateParentProperty();
			}
		}
		/// <summary>
		/// Returns true if the ItemFormat setting should be serialized.
		/// </summary>
		/// <returns>Always false; the ItemFormatString is serialized instead.</returns>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeItemFormat()
		{
			// Only ItemFormatString is persisted; on load its setter derives ItemFormat again.
			return false;
		}
		/// <summary>
		/// Resets the ItemFormat back to the default
		/// </summary>		
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetItemFormat()
		{			
			// Without a component there is no chart type to look a default up by, so the value is
			// left unchanged.
			if (this.component == null)
			{
				return;
			}

			ChartType chartType = this.component.ChartType;
			if (this.AxisFormatSource != null)
				this.ItemFormat = this.AxisFormatSource.GetItemFormats(chartType, 
					this.AxisNumber);
			else
				this.ItemFormat = DefaultConstants.D_AxisLabelItemFormat;			
		}
		#endregion ItemFormat

		#region ItemFormatString
		/// <summary>
		/// ItemFormatString displays the generated format string.
		///  The user can also set their own format string.
		/// </summary>		
		[LocalizedDescription("SR_21")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		public string ItemFormatString
		{
			get
			{
				return this.itemFormatString;
			}

			set
			{
				// Clearing both fields first means a null or empty value leaves ItemFormat as None
				// with an empty string.
				this.itemFormatString = String.Empty;
				this.itemFormat = AxisItemLabelFormat.None;
				
				if ((value != String.Empty) && (value != null))
				{
					this.itemFormatString = value;
                    // At most the first 11 characters are compared, so any string that begins with
                    // the same prefix as the data-value default is classified as DataValue, even
                    // when longer text follows.
                    int index = Math.Min(this.itemFormatString.Length, 11);
					if (DefaultConstants.D_AxisLabelFormatData.StartsWith(this.itemFormatString.Substring(0, index)))
						this.itemFormat = AxisItemLabelFormat.DataValue;
					else if (value == DefaultConstants.D_AxisLabelFormatItem)
						this.itemFormat = AxisItemLabelFormat.ItemLabel;
					else if (value == DefaultConstants.D_AxisLabelFormatItemData)
						this.itemFormat = AxisItemLabelFormat.Label_and_Data;
					else 
						this.itemFormat = AxisItemLabelFormat.Custom;					
				}
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Returns true if the ItemFormatString is not the same as the default value.
		/// </summary>
		/// <returns>true if the format string does not match the default value.</returns>
		protected bool ShouldSerializeItemFormatString()
		{
			if (this.component == null)
			{
				// Without a component the default cannot be determined, so the value is always
				// persisted.
				return true;
			}

			ChartType chartType = this.component.ChartType;

			// If there is no format source, only an empty string counts as the default.
			String defaultString = "";
			if (this.AxisFormatSource != null)
				defaultString = this.AxisFormatSource[chartType, this.AxisNumber];

			return itemFormatString != defaultString;
		}
		/// <summary>
		/// Resets the ItemFormatString to the default value.
		/// </summary>
		public void ResetItemFormatString()
		{
			this.ResetItemFormat();
		}

		/// <summary>
		/// This funtion will convert the enum value of itemFormat into the string 
		/// and create the itemFormatString.
		/// </summary>
		protected void GenerateItemFormatString()
		{
			// Custom has no generated form, so the user's own string is kept.
			if (itemFormat != AxisItemLabelFormat.Custom)
				itemFormatString = ChartAxisFormatSource.FormatStringFrom(itemFormat);			
		}
		#endregion ItemFormatString
		#region SeriesFormat

		/// <summary>
		/// Gets or sets the <seealso cref="AxisSeriesLabelFormat"/> property.  Depricated in favor of
		/// the <seealso cref="SeriesLabels"/> property.
		/// </summary>
		/// <remarks>
		/// <p class="body">Please use the "SeriesLabels" property to get or set the
		/// formatting for the axes series labels (labels that show the type of data being shown on the axis).
		/// </p>
		/// <p class="body">The SeriesFormat is a property that allows you to indicate what text (if any) should be 
		/// displayed with the axis label (.
		/// The <seealso cref="Infragistics.UltraChart.Shared.Styles.AxisSeriesLabelFormat"/> enumeration contains 3 values, 
		/// as shown below:
		/// </p>
		/// <p class="body">SeriesLabel, specifies that this axis appearance instance will use the series label value for
		/// display along with the axis label.</p>
		/// <p class="body">None, specifies that this axis appearance instance present only the axis label (the label for the items).</p>
		/// <p class="body">Custom, similar to the ItemFormat property, this value indiciates that the user 
		/// is using a custom string and has specififed a value for the <c>SeriesFormatString</c> property.</p>
		/// </remarks>
		[LocalizedDescription("SR_22")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[NotifyParentProperty(true)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]		
		[Obsolete("SeriesFormat is obsolete.  Please use SeriesLabels.Format instead.")]						
		public AxisSeriesLabelFormat SeriesFormat
		{
			get
			{				
				return this.SeriesLabels.Format;
			}
			set
			{				
				// Updates are suppressed around the write so that this obsolete setter does not
				// raise a parent update.
				this.SeriesLabels.SetNoUpdate(true);
				this.SeriesLabels.Format = value;
				this.SeriesLabels.SetNoUpdate(false);
			}
		}
		/// <summary>
		/// Returns <seealso cref="AxisSeriesLabelFormat"/> so 
		/// that the SeriesFormat is accurately persisted for use in the UltraWebChart.
		/// </summary>
		/// <returns>Always false; the SeriesLabels property is serialized instead.</returns>
		protected bool ShouldSerializeSeriesFormat()
		{
			// The value is persisted through SeriesLabels instead, so writing it here as well
			// would store it twice.
			return false;
		}
		/// <summary>
		/// Resets the <see cref="SeriesFormat"/> property.
		/// </summary>
		public void ResetSeriesFormat()
		{
			this.SeriesLabels.Format = DefaultConstants.D_AxisLabelSeriesFormat;
		}
		#endregion SeriesFormat

		#region SeriesFormatString

		/// <summary>
		/// Gets or sets the SeriesFormatString. 
		/// </summary>		
		/// <remarks>
		/// Refer to the description of the <see cref="SeriesFormat"/> property
		/// for more information.  The string may contain zero or more occurances
		///	of the <c>"&lt;SERIES_LABEL&gt;"</c> token which will order the axes
		/// label and the series label.
		/// </remarks>
		[LocalizedDescription("SR_23")]
		[Browsable(false)]
		[NotifyParentProperty(true)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]		
		[Obsolete("SeriesFormatString is obsolete.  Please use SeriesLabels.FormatString instead.")]						
		public string SeriesFormatString
		{
			get
			{
                return this.SeriesLabels.FormatString;
			}

			set
			{
                this.SeriesLabels.SetNoUpdate(true);
				this.SeriesLabels.FormatString = value;
                this.SeriesLabels.SetNoUpdate(false);
			}
		}

		/// <summary>
		/// Checks whether the SeriesFormatString should be serialized.<seealso cref="SeriesFormat"/>
		/// </summary>
		/// <returns>Always false; the SeriesLabels property is serialized instead.</returns>
		protected bool ShouldSerializeSeriesFormatString()
		{
			return false;
		}

		/// <summary>
		/// Resets the SeriesFormatString and the SeriesFormat back to the default value.
		/// </summary>
		public void ResetSeriesFormatString()
		{
			this.ResetSeriesFormat();
		}


		#endregion SeriesFormatString		

		/// <summary>
		/// Returns or sets the series labels appearance settings
		/// </summary>
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public AxisSeriesLabelAppearance SeriesLabels
		{
			get
			{
				return _seriesLabels;
			}
			set
			{
				// A null value is replaced with a fresh instance, so SeriesLabels is never null
				// after the setter runs.
				if (value == null)
					value = new AxisSeriesLabelAppearance(this, "SeriesLabels", this.AxisNumber, this.component);

				_seriesLabels = value;
				// Re-parenting is required because an assigned instance, for example a clone, may
				// still point at another parent.
				_seriesLabels.SetParentAppearance(this);
				_seriesLabels.SetParentProperty("SeriesLabels");
				UpdateAll(true, true);
			}
		}

		/// <summary>
		/// Returns true if properties of the appearance should be serialized
		/// </summary>
		/// <returns>true if properties of the appearance should be serialized</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		protected bool ShouldSerializeSeriesLabels()
		{
			return this.SeriesLabels.ShouldSerialize();
		}
		
		/// <summary>
		/// Resets the SeriesLabel appearance setting to the default
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetSeriesLabels()
		{
			this.SeriesLabels.Reset();
		}

		#region utility functions

		/// <summary>
		/// Resets all of the modifiable properties on this class to 
		/// their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public override void Reset()
		{			
			base.Reset();
			this.ResetItemFormatString();
			// ResetItemFormatString does nothing when there is no component, so the item format
			// can survive a Reset.
			this.SeriesLabels.Reset();
		}

		/// <summary>
		/// Determines whether any of the properties have been set and therefore  
		/// must be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || ShouldSerializeItemFormatString() 
				|| this.SeriesLabels.ShouldSerialize();
		}
		#endregion utility functions

		/// <summary>
		/// Overriden. Return a string representation of this object instance.
		/// </summary>
		/// <returns>a string description of the object</returns>
		public override string ToString()
		{
			// The invisible case shows a localized placeholder instead of the format string.
			if (Visible)
				return this.ItemFormatString;
			else
				return SR.GetString("SR_18");
		}

	#region Orientation implementations
		/// <summary>
		/// Checks to see if the Orientation property has been set
		/// </summary>
		/// <returns>True if the property has been set(not the default value)</returns>
		protected override bool ShouldSerializeOrientation()
		{
			// Item labels use the per-axis LabelStyle defaults; series labels use the
			// GroupLabelStyle defaults instead.
			switch (this.AxisNumber)
			{
				case AxisNumber.X2_Axis:
					return this.Orientation != DefaultConstants.D_AxisX2LabelStyle.Orientation;

				case AxisNumber.Y_Axis:
					return this.Orientation != DefaultConstants.D_AxisYLabelStyle.Orientation;

				case AxisNumber.Y2_Axis:
					return this.Orientation != DefaultConstants.D_AxisY2LabelStyle.Orientation;

				case AxisNumber.Z_Axis:
					return this.Orientation != DefaultConstants.D_AxisZLabelStyle.Orientation;

				default:
					return this.Orientation != DefaultConstants.D_AxisXLabelStyle.Orientation;
			}
		}

		/// <summary>
		/// Resets the value of the Orientation property back to the default.
		/// </summary>
		public override void ResetOrientation()
		{
			switch (this.AxisNumber)
			{
				case AxisNumber.X2_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisX2LabelStyle.Orientation;
					return;

				case AxisNumber.Y_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisYLabelStyle.Orientation;
					return;

				case AxisNumber.Y2_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisY2LabelStyle.Orientation;
					return;
				
				case AxisNumber.Z_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisZLabelStyle.Orientation;
					return;
				
				default:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisXLabelStyle.Orientation;
					return;
			}
		}
	#endregion Orientation implementations

		/// <summary>
		/// Deep copy of this object and _seriesLabels members.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// A new instance is built through the constructor so that it gets its own series
			// labels object and the same parent links, instead of being a memberwise copy.
			AxisLabelAppearance  o = new AxisLabelAppearance(
			this.parentAppearance,
			this.appearanceProperty,
			this.AxisNumber,
			this.component);

			o.ClipText = this.ClipText;
			o.Flip = this.Flip;
			// Cloning the Font keeps the copy from sharing a Font object with the original.
			o.Font = (Font)this.Font.Clone();
			o.FontColor = this.FontColor;
			o.FontSizeBestFit = this.FontSizeBestFit;
			o.HorizontalAlign = this.HorizontalAlign;
			// Only the string is copied; its setter derives ItemFormat again, so a custom string
			// comes back as Custom.
			o.ItemFormatString = this.ItemFormatString;
			o.Orientation = this.Orientation;
			o.OrientationAngle = this.OrientationAngle;
			// Replaces the series labels the constructor created; the SeriesLabels setter
			// re-parents the clone to the new object.
			o.SeriesLabels = (AxisSeriesLabelAppearance)this.SeriesLabels.Clone();
			o.VerticalAlign = this.VerticalAlign;
			o.Visible = this.Visible;
			o.WrapText = this.WrapText;

			return o;
		}
	}
}
