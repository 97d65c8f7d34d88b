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
	/// Derived from AxisLabelAppearanceBase and adds some properties that are specific to axis series labels.
	/// </summary>
	public class AxisSeriesLabelAppearance : AxisLabelAppearanceBase
	{
		/// <summary>
		/// The initial value matches the serialization default, so a new instance does not count as
		/// changed.
		/// </summary>
		private string _formatString = DefaultConstants.D_SeriesLabelFormat;

		/// <summary>
		/// Constructor
		/// </summary>
		public AxisSeriesLabelAppearance() : base()
		{
		}

		/// <summary>
		/// Internal Constructor
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="property"></param>
		/// <param name="axisNumber"></param>
		/// <param name="component"></param>
		internal AxisSeriesLabelAppearance(ChartAppearance parent, string property,
			AxisNumber axisNumber, IChartComponent component) : base(parent, property, axisNumber, component)
		{
		}


		#region SeriesFormat

		/// <summary>
		/// Gets or sets the <seealso cref="AxisSeriesLabelFormat"/> property.
		/// </summary>
		/// <remarks>
		/// The SeriesFormat is a property that allows you to indicate what text (if any) should be displayed with the axis label (.
		/// The <seealso cref="AxisSeriesLabelFormat"/> enumeration contains 3 values, as shown below:
		/// SeriesLabel, specifies that this axis appearance instance will use the series label value for
		/// display along with the axis label.
		/// None, specifies that this axis appearance instance present only the axis label (the label for the items).
		/// Custom, similar to the ItemFormat property, this value indiciates that the user is using a custom
		/// string and has specififed a value for the SeriesFormatString property.
		/// </remarks>		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[NotifyParentProperty(true)]
		public AxisSeriesLabelFormat Format
		{
			get
			{
				// The format is derived entirely from FormatString. Only an exact token match
				// gives SeriesLabel, and only an empty string gives None.
				switch(this.FormatString)
				{
					case "<SERIES_LABEL>":
						return AxisSeriesLabelFormat.SeriesLabel;
					case "":
						return AxisSeriesLabelFormat.None;
					default:
						return AxisSeriesLabelFormat.Custom;
				}
			}
			set
			{				
				switch(value)
				{
					case AxisSeriesLabelFormat.SeriesLabel:
						this.FormatString = "<SERIES_LABEL>";
						break;
					case AxisSeriesLabelFormat.None:
						// An empty string is how None is represented; the getter maps it back to
						// None.
						this.FormatString = "";							
						break;						
					case AxisSeriesLabelFormat.Custom:
                    default:
                        // A space is appended so the string no longer equals the token or the
                        // empty string and the getter reports Custom; a custom string is kept.
                        if ( this.Format != AxisSeriesLabelFormat.Custom )
                            this.FormatString = this.FormatString + " ";
						break;
				}
				UpdateParentProperty();
			}
		}
		#endregion SeriesFormat

		#region SeriesFormatString
		/// <summary>
		/// Gets or sets the SeriesFormatString. 
		/// </summary>		
		/// <remarks>
		/// Refer to the description of the <see cref="Format"/> property
		/// for more information.  The string may contain zero or more occurances
		///	of the <c>"&lt;SERIES_LABEL&gt;"</c> token which will order the axes
		/// label and the series label.
		/// </remarks>		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		public string FormatString
		{
			get
			{
				return this._formatString;
			}

			set
			{
				// Null is accepted; the Format getter would then fail because switching on a null
				// string matches no case and falls through to default, giving Custom.
				this._formatString = value;
				UpdateParentProperty();
			}
		}

		/// <summary>
		/// Returns true if the FormatString is not the same as the default value.
		/// </summary>
		/// <returns>true if the format string does not match the default value.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		protected bool ShouldSerializeFormatString()
		{
			return this.FormatString != DefaultConstants.D_SeriesLabelFormat;
		}
		/// <summary>
		/// Resets the FormatString to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public void ResetFormatString()
		{
			this.FormatString = DefaultConstants.D_SeriesLabelFormat;
		}
		#endregion SeriesFormatString

		#region utility functions

		/// <summary>
		/// Returns true if should serialize childen.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || ShouldSerializeFormatString();
		}

		/// <summary>
		/// Resets all of the modifiable properties on this class to 
		/// their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]	
		public override void Reset()
		{			
			base.Reset();
			this.ResetFormatString();
		}
		#endregion utility functions

        #region Orientation implementations
		/// <summary>
		/// Checks to see if the Orientation property has been set
		/// </summary>
		/// <returns>True if the property has been set(not the default value)</returns>
		protected override bool ShouldSerializeOrientation()
		{
			switch (this.AxisNumber)
			{
				case AxisNumber.X2_Axis:
					// Series labels use the group label defaults, which can differ from the item
					// label defaults for the same axis.
					return this.Orientation != DefaultConstants.D_AxisX2GroupLabelStyle.Orientation;

				case AxisNumber.Y_Axis:
					return this.Orientation != DefaultConstants.D_AxisYGroupLabelStyle.Orientation;

				case AxisNumber.Y2_Axis:
					return this.Orientation != DefaultConstants.D_AxisY2GroupLabelStyle.Orientation;

				case AxisNumber.Z_Axis:
					return this.Orientation != DefaultConstants.D_AxisZGroupLabelStyle.Orientation;

				default:
					return this.Orientation != DefaultConstants.D_AxisXGroupLabelStyle.Orientation;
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
					this.LabelStyle.Orientation = DefaultConstants.D_AxisX2GroupLabelStyle.Orientation;
					return;

				case AxisNumber.Y_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisYGroupLabelStyle.Orientation;
					return;

				case AxisNumber.Y2_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisY2GroupLabelStyle.Orientation;
					return;
				
				case AxisNumber.Z_Axis:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisZGroupLabelStyle.Orientation;
					return;
				
				default:
					this.LabelStyle.Orientation = DefaultConstants.D_AxisXGroupLabelStyle.Orientation;
					return;
			}
		}
	#endregion Orientation implementations

		/// <summary>
		/// Deep copy of this object.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// FormatString is copied explicitly because the new instance starts with the default
			// format string.
			AxisSeriesLabelAppearance  o = new AxisSeriesLabelAppearance(
				this.parentAppearance,
					this.appearanceProperty,
					this.AxisNumber,
					this.component);

			o.ClipText = this.ClipText;
			o.Flip = this.Flip;
			o.Font = (Font)this.Font.Clone();
			o.FontColor = this.FontColor;
			o.FontSizeBestFit = this.FontSizeBestFit;
			o.HorizontalAlign = this.HorizontalAlign;
            o.FormatString = this.FormatString;
			o.Orientation = this.Orientation;
			o.OrientationAngle = this.OrientationAngle;
			o.VerticalAlign = this.VerticalAlign;
			o.Visible = this.Visible;
			o.WrapText = this.WrapText;

			return o;
		}

	}
}
