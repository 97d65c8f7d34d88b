using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.UltraChart.Shared.Styles;
using System.Web.UI;
using Infragistics.UltraChart.Resources.Effects;
namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
	/// EffectsAppearance represents a collection of Effects.
    /// </summary>
	public class EffectsAppearance : ChartAppearance
	{
		#region Memebers

		private EffectsCollection _effects;
		private bool _enabled = true;

		#endregion //Memebers

		#region Constructors
		public EffectsAppearance(IChartComponent component) : base(component)
		{
		}
		#endregion //Constructors

		#region Properties

		#region Effects

		/// <summary>
		/// Represents the Effects collection.
		/// </summary>
		[LocalizedDescription("SR_291")]
		[Editor(typeof(Infragistics.UltraChart.Resources.Effects.EffectsCollectionEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public EffectsCollection Effects
		{
			// Created on first read, so ShouldSerializeEffects and the Add and Remove methods
			// always see a collection.
			get 
			{ 
				if (_effects == null)
				{
					_effects = new EffectsCollection(this.component);									
				}
				return _effects;
			}
		}

		/// <summary>
		/// Provides access to the effect at the specified index.
		/// </summary>
		public IEffect this[int index]
		{
			get
			{
				return this.Effects[index];
			}
			set
			{
				this.Effects[index] = value;
			}
		}

		#endregion //Effects

		#region Enabled

		/// <summary>
		/// Gets or sets whether effects are used.
		/// </summary>
		[LocalizedDescription("SR_292")]
		[DefaultValue(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool Enabled
		{
			get { return _enabled;}
			set 
			{ 
				_enabled = value;
				// An appearance built without a component changes only the flag and skips
				// invalidation.
				if (component != null)
					component.Invalidate(CacheLevel.LayerLevelCache); 
			}
		}

		#endregion //Enabled

		#endregion //Properties

		#region Methods

		#region Add

		/// <summary>
		/// Adds an effect to the collection..
		/// </summary>
		/// <param name="effect">The effect to add.</param>
		public int Add(IEffect effect)
		{
			return this.Effects.Add(effect);
		}

		#endregion //Add

		#region Remove

		/// <summary>
		/// Removes an effect from the collection..
		/// </summary>
		/// <param name="effect">The effect to remove.</param>
		public void Remove(IEffect effect)
		{
			this.Effects.Remove(effect);
		}

		#endregion //Remove

		#region RemoveAt

		/// <summary>
		/// Removes an effect at the specified index from the collection.
		/// </summary>
		/// <param name="index">The index of the effect to remove.</param>
		public void RemoveAt(int index)
		{
			this.Effects.RemoveAt(index);
		}

		#endregion //RemoveAt

		#region ShouldSerialize 

		/// <summary>
		/// Returns true if any properties on the EffectsAppearance are non-default.
		/// </summary> 
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// True when any effect is present or when Enabled has been turned off, its only
			// non-default state.
			return this.ShouldSerializeEffects() || this.ShouldSerializeEnabled();
		}

		#endregion //ShouldSerialize 

		#region ShouldSerializeEffects

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeEffects()
		{
			// Reading Effects here creates an empty collection if none exists yet.
			return ( this.Effects.Count > 0 );
		}
		#endregion //ShouldSerializeEffects	

		#region ShouldSerializeEnabled
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeEnabled()
		{
			// Matches DefaultValue(true), so only the false state is written out.
			return ( Enabled == false );
		}
							
		#endregion //ShouldSerializeEnabled

		#endregion //Methods
	}
}
