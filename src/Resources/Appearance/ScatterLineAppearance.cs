using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The purpose of the ScatterLine Chart class is to contain the neccessary attributes to render a Scatter line chart.
	/// </summary>
	public class ScatterLineAppearance : ChartTypeAppearance
	{
		#region Member Variables

		/// <summary>
		/// Both constructors create all four. ShouldSerialize and the Reset methods dereference
		/// them without a check.
		/// </summary>
		ScatterChartAppearance								scatterAppearance;
		LineChartAppearance								lineAppearance;
		DataAppearance										dataAppearanceScatter;
		DataAppearance										dataAppearanceLine; 
		#endregion Member Variables

		#region Constructors
		/// <summary>
		/// Constructor of the ScatterLineAppearance object.
		/// </summary>
		public ScatterLineAppearance() : this( null )
		{
		}

		/// <summary>
		/// Constructor of the ScatterLineAppearance object for the supplied IChartComponent.
		/// </summary>
		/// <param name="component">An IChartComponent object.</param>
		public ScatterLineAppearance(IChartComponent component) : base(component)
		{
			// All four sub-appearances are built for the same component as this object.
			this.scatterAppearance = new ScatterChartAppearance(component);
			this.lineAppearance = new LineChartAppearance(component);
			this.dataAppearanceScatter = new DataAppearance(component);
			this.dataAppearanceLine = new DataAppearance(component);
		} 
		#endregion Constructors

		#region New Public Properties

		#region Line Properties
		/// <summary>
		/// Gets or sets the value of the LineAppearance.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("SR_1")]
		[LocalizedDescription("SR_16")]
		public LineChartAppearance Line
		{
			get 
			{ 
				return lineAppearance; 
			}
			set 
			{ 
				// A null assignment becomes a fresh default instance, so the property is never
				// left null by its setter. The value is then stored, bound to this component, and
				// the layer cache is invalidated.
				if ( value == null )
					value = new LineChartAppearance( this.component );
				lineAppearance = value;
				// Rebinds the assigned object to this component, even if it was created for
				// another one.
				lineAppearance.SetComponent( this.component );
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLine()
		{
			return lineAppearance.ShouldSerialize();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLine()
		{
			// Resets the members of the existing instance instead of replacing it, so outside
			// references to Line stay valid.
			lineAppearance.ResetDrawStyle();
			lineAppearance.ResetEndStyle();
			lineAppearance.ResetMidPointAnchors();
			lineAppearance.ResetNullHandling();
			lineAppearance.ResetStartStyle();
			lineAppearance.ResetThickness();

		} 
		#endregion Line Properties

		#region Scatter Properties
		/// <summary>
		/// Gets or sets the value of the ScatterChartAppearance.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("SR_1")]
		[LocalizedDescription("SR_16")]
		public ScatterChartAppearance Scatter
		{
			get 
			{ 
				return scatterAppearance; 
			}
			set 
			{ 
				// The same null-to-default rule as Line.
				if ( value == null )
					value = new ScatterChartAppearance( this.component );
				scatterAppearance = value;
				scatterAppearance.SetComponent( this.component );
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeScatter()
		{
			return scatterAppearance.ShouldSerialize();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetScatter()
		{
			// Calls ScatterChartAppearance.ResetConnectWithLines, which restores
			// D_ScatterChartConnectWithLines. The instance is kept.
			scatterAppearance.ResetCharacter();
			scatterAppearance.ResetCharacterFont();
			scatterAppearance.ResetColumnX();
			scatterAppearance.ResetColumnY();
			scatterAppearance.ResetConnectWithLines();
			scatterAppearance.ResetGroupByColumn();
			scatterAppearance.ResetIcon();
			scatterAppearance.ResetIconSize();
			scatterAppearance.ResetNullHandling();
			scatterAppearance.ResetUseGroupByColumn();
		} 
		#endregion Scatter Properties

		#region Data Appearances
		/// <summary>
		/// Gets or sets the value of the DataAppearance for the Scatter aspect of the chart.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("SR_1")]
		[LocalizedDescription("SR_13")]
		public DataAppearance ScatterData 
		{
			get 
			{ 
				return dataAppearanceScatter; 
			}
			set 
			{ 
				if ( value == null )
					value = new DataAppearance( this.component );
				dataAppearanceScatter = value;
				dataAppearanceScatter.SetComponent(this.component);
				// Only the data appearances are marked dirty after replacement. Line and Scatter
				// are not.
				dataAppearanceScatter.SetDirty(true);
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeScatterData()
		{
			return dataAppearanceScatter.ShouldSerialize();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetScatterData()
		{
			// Resets by assigning null, which the setter turns into a new DataAppearance bound to
			// this component.
			this.ScatterData = null;
		}



		/// <summary>
		/// Gets or sets the value of the DataAppearance for the Line aspect of the chart.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("SR_1")]
		[LocalizedDescription("SR_13")]
		public DataAppearance LineData 
		{
			get 
			{ 
				return dataAppearanceLine; 
			}
			set 
			{ 
				if ( value == null )
					value = new DataAppearance( this.component );
				dataAppearanceLine = value;
				dataAppearanceLine.SetComponent(this.component);
				dataAppearanceLine.SetDirty(true);
				UpdateAll(false, true);
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLineData()
		{
			return dataAppearanceLine.ShouldSerialize();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLineData()
		{
			this.LineData = null;
		}
		#endregion Data Appearances

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// True if any of the four sub-appearances reports a non-default value.
			return (scatterAppearance.ShouldSerialize() 
				 || lineAppearance.ShouldSerialize()
				 || dataAppearanceScatter.ShouldSerialize()
				 || dataAppearanceLine.ShouldSerialize()
				   );
		}


		#endregion New Public Properties
	}
}
