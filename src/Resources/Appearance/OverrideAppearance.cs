#region Using directives

using System;
using System.Drawing.Design;
using System.ComponentModel;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using System.Web.UI;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Override Appearance
	/// </summary>
    public class OverrideAppearance : ChartAppearance
    {

        #region Member Variables

        private OverrideCollection _overrides;
        private bool _enabled = true;

        #endregion // Member Variables

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="component">The parent chart component.</param>
        public OverrideAppearance(IChartComponent component)
            : base(component)
        {
            // The collection is given the same parent component as this appearance.
            this._overrides = new OverrideCollection(this.component);
        }
        #endregion // Constructor

        #region Properties
        #region Public Properties
        /// <summary>
        /// Gets a collection of all the Overrides for the IChartComponent.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Editor(typeof(Infragistics.UltraChart.Resources.Appearance.OverridesCollectionEditor), typeof(UITypeEditor)),
        NotifyParentProperty(true),
        PersistenceMode(PersistenceMode.InnerProperty),
        LocalizedDescription("SR_293")
        ]
        public OverrideCollection Overrides
        {
            get
            {
                // The constructor already creates the collection. This check only re-creates it,
                // tied to the same component, if the field is ever null.
                if (this._overrides == null)
                {
                    this._overrides = new OverrideCollection(this.component);
                }
                return this._overrides;
            }
        }

        /// <summary>
        /// Index accessor for the Override objects
        /// </summary>
        public Override this[int index]
        {
            get
            {
                // Index checking is left to the collection.
                return this.Overrides[index];
            }
            set
            {
                this.Overrides[index] = value;
            }
        }

        /// <summary>
        /// Gets or sets if overrides are enabled.
        /// </summary>
        [
        DefaultValue(true),
        LocalizedDescription("SR_294"),//Gets or sets if overrides are enabled.
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        PersistenceMode(PersistenceMode.Attribute),
        NotifyParentProperty(true)
        ]
        public bool Enabled
        {
            get
            {
                return this._enabled;
            }
            set
            {
                this._enabled = value;
                // The layer-level cache is invalidated so the chart redraws with or without
                // overrides. This runs even when the value has not changed. Without a component
                // only the flag is stored.
                if (this.component != null)
                    this.component.Invalidate(CacheLevel.LayerLevelCache);
            }
        }
        #endregion //Public Properties

        #region Protected Properties
        #endregion //Protected Properties

        #region Private Properties
        #endregion //Private Properties

        #endregion Properties

        #region Methods

        /// <summary>
        /// Add an override to the collection
        /// </summary>
        /// <param name="ov">Override to be added</param>
        /// <returns>The position of the inserted object in the collection</returns>
        public int Add(Override ov)
        {
            return this.Overrides.Add(ov);
        }

        /// <summary>
        /// Removes the specified Override from the collection.
        /// </summary>
        /// <param name="ov">Override to be removed</param>
        public void Remove(Override ov)
        {
            this.Overrides.Remove(ov);
        }

        /// <summary>
        /// Removes the item at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the item to remove.</param>
        public void RemoveAt(int index)
        {
            this.Overrides.RemoveAt(index);
        }

        #endregion //Methods

        #region Serialization code

        /// <summary>
        /// Returns whether the properties of this object need to be serialized
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerialize()
        {
            // The object is persisted if either a non-empty override list or a disabled flag
            // differs from its default.
            return this.ShouldSerializeOverrides() || this.ShouldSerializeEnabled();
        }

        /// <summary>
        /// Returns whether the owned collection should be serialized.
        /// </summary>
        /// <returns>True if there are any owned objects to be serialized.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeOverrides()
        {
            // An empty collection is not written, so a chart with no overrides saves nothing here.
            // Reading Overrides creates the collection if needed, so this never sees null.
            return this.Overrides.Count > 0;
        }

        /// <summary>
        /// Returns whether the Enabled property should be serialized.
        /// </summary>
        /// <returns>True if the Enabled property is not the default.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeEnabled()
        {
            // Only false is saved because true is the default, matching both the field initialiser
            // and DefaultValue(true). Changing the default means changing all three together.
            return !this.Enabled;
        }

        #endregion
    }
}
