/*
 * Edits, in place, the effects collection of a chart appearance in a modal dialog. The constructor
 * takes the collection from the descriptor context's instance. Load clones it as a snapshot and
 * fills the list box. Add, remove and move change the collection and the list box together, so
 * their indexes stay aligned, and the property grid edits the selected effect. RefreshChart
 * invalidates the chart cache and, when a designer site is present, reports the change from the
 * snapshot to the live collection.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Drawing;
using System.Windows.Forms;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Editor;

#endregion

namespace Infragistics.UltraChart.Resources.Effects 
{
	/// <summary>
	/// EffectsCollectionEditorForm is a form used to edit a collection of effects.
	/// </summary>
	internal sealed class EffectsCollectionEditorForm : System.Windows.Forms.Form
	{
		#region Member

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ListBox effectsListBox;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.Button addEffectButton;
		private System.Windows.Forms.Label propertiesLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button removeEffectButton;
		private System.Windows.Forms.Label effectsListLabel;
		private System.Windows.Forms.MenuItem addShadowEffectMenuItem;
		private System.Windows.Forms.MenuItem addGradientEffectMenuItem;
		private System.Windows.Forms.ContextMenu addEffectMenu;
		private System.Windows.Forms.MenuItem addTextureEffectMenuItem;
		private System.Windows.Forms.MenuItem addThreeDEffectMenuItem;
		private System.Windows.Forms.PropertyGrid currentEffectPropertyGrid;
		/// <summary>
		/// The collection taken from the edited appearance; every edit here acts on it directly.
		/// </summary>
		private EffectsCollection _effects = null;
		/// <summary>
		/// Clone taken in Load; Cancel rebuilds from it, and RefreshChart passes it as the old
		/// value of the change notification.
		/// </summary>
		private EffectsCollection _oldEffects = null;

		private EffectsCollection Effects
		{
			get { return this._effects; }
			set { this._effects = value; }
		}

		
		private EffectsCollection OldEffects
		{
			get { return this._oldEffects; }
			set { this._oldEffects = value; }
		}

		#endregion Member

		private System.ComponentModel.Container components = null;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EffectsCollectionEditorForm"/> class.
		/// </summary>
		/// <param name="context">A <see cref="ITypeDescriptorContext"/> that specifies the type descriptor context.</param>
		public EffectsCollectionEditorForm( System.ComponentModel.ITypeDescriptorContext context ) 
		{
			InitializeComponent();

			// If the edited instance is not an EffectsAppearance, Effects stays null.
			Appearance.EffectsAppearance effects = context.Instance as Appearance.EffectsAppearance;

			if ( effects != null )
				this.Effects = effects.Effects;
		}

		#endregion Constructors

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Load may give the grid the component's designer site; clearing it detaches the grid
			// from that site before disposal.
			this.currentEffectPropertyGrid.Site = null;
					
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion Dispose

		#region Designer Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EffectsCollectionEditorForm));
			this.cancelButton = new System.Windows.Forms.Button();
			this.addThreeDEffectMenuItem = new System.Windows.Forms.MenuItem();
			this.effectsListBox = new System.Windows.Forms.ListBox();
			this.addEffectMenu = new System.Windows.Forms.ContextMenu();
			this.addGradientEffectMenuItem = new System.Windows.Forms.MenuItem();
			this.addShadowEffectMenuItem = new System.Windows.Forms.MenuItem();
			this.addTextureEffectMenuItem = new System.Windows.Forms.MenuItem();
			this.upButton = new System.Windows.Forms.Button();
			this.downButton = new System.Windows.Forms.Button();
			this.addEffectButton = new System.Windows.Forms.Button();
			this.propertiesLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.removeEffectButton = new System.Windows.Forms.Button();
			this.effectsListLabel = new System.Windows.Forms.Label();
			this.currentEffectPropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.AccessibleDescription = ((string)(resources.GetObject("cancelButton.AccessibleDescription")));
			this.cancelButton.AccessibleName = ((string)(resources.GetObject("cancelButton.AccessibleName")));
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cancelButton.Anchor")));
			this.cancelButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cancelButton.BackgroundImage")));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cancelButton.Dock")));
			this.cancelButton.Enabled = ((bool)(resources.GetObject("cancelButton.Enabled")));
			this.cancelButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cancelButton.FlatStyle")));
			this.cancelButton.Font = ((System.Drawing.Font)(resources.GetObject("cancelButton.Font")));
			this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton.Image")));
			this.cancelButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cancelButton.ImageAlign")));
			this.cancelButton.ImageIndex = ((int)(resources.GetObject("cancelButton.ImageIndex")));
			this.cancelButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cancelButton.ImeMode")));
			this.cancelButton.Location = ((System.Drawing.Point)(resources.GetObject("cancelButton.Location")));
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cancelButton.RightToLeft")));
			this.cancelButton.Size = ((System.Drawing.Size)(resources.GetObject("cancelButton.Size")));
			this.cancelButton.TabIndex = ((int)(resources.GetObject("cancelButton.TabIndex")));
			this.cancelButton.Text = resources.GetString("cancelButton.Text");
			this.cancelButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cancelButton.TextAlign")));
			this.cancelButton.Visible = ((bool)(resources.GetObject("cancelButton.Visible")));
			this.cancelButton.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// addThreeDEffectMenuItem
			// 
			this.addThreeDEffectMenuItem.Enabled = ((bool)(resources.GetObject("addThreeDEffectMenuItem.Enabled")));
			this.addThreeDEffectMenuItem.Index = 0;
			this.addThreeDEffectMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("addThreeDEffectMenuItem.Shortcut")));
			this.addThreeDEffectMenuItem.ShowShortcut = ((bool)(resources.GetObject("addThreeDEffectMenuItem.ShowShortcut")));
			this.addThreeDEffectMenuItem.Text = resources.GetString("addThreeDEffectMenuItem.Text");
			this.addThreeDEffectMenuItem.Visible = ((bool)(resources.GetObject("addThreeDEffectMenuItem.Visible")));
			this.addThreeDEffectMenuItem.Click += new System.EventHandler(this.menuItems_Click);
			// 
			// effectsListBox
			// 
			this.effectsListBox.AccessibleDescription = ((string)(resources.GetObject("effectsListBox.AccessibleDescription")));
			this.effectsListBox.AccessibleName = ((string)(resources.GetObject("effectsListBox.AccessibleName")));
			this.effectsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("effectsListBox.Anchor")));
			this.effectsListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("effectsListBox.BackgroundImage")));
			this.effectsListBox.ColumnWidth = ((int)(resources.GetObject("effectsListBox.ColumnWidth")));
			this.effectsListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("effectsListBox.Dock")));
			this.effectsListBox.Enabled = ((bool)(resources.GetObject("effectsListBox.Enabled")));
			this.effectsListBox.Font = ((System.Drawing.Font)(resources.GetObject("effectsListBox.Font")));
			this.effectsListBox.HorizontalExtent = ((int)(resources.GetObject("effectsListBox.HorizontalExtent")));
			this.effectsListBox.HorizontalScrollbar = ((bool)(resources.GetObject("effectsListBox.HorizontalScrollbar")));
			this.effectsListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("effectsListBox.ImeMode")));
			this.effectsListBox.IntegralHeight = ((bool)(resources.GetObject("effectsListBox.IntegralHeight")));
			this.effectsListBox.ItemHeight = ((int)(resources.GetObject("effectsListBox.ItemHeight")));
			this.effectsListBox.Location = ((System.Drawing.Point)(resources.GetObject("effectsListBox.Location")));
			this.effectsListBox.Name = "effectsListBox";
			this.effectsListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("effectsListBox.RightToLeft")));
			this.effectsListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("effectsListBox.ScrollAlwaysVisible")));
			this.effectsListBox.Size = ((System.Drawing.Size)(resources.GetObject("effectsListBox.Size")));
			this.effectsListBox.TabIndex = ((int)(resources.GetObject("effectsListBox.TabIndex")));
			this.effectsListBox.Visible = ((bool)(resources.GetObject("effectsListBox.Visible")));
			this.effectsListBox.SelectedIndexChanged += new System.EventHandler(this.effectsListBox_SelectedIndexChanged);
			// 
			// addEffectMenu
			// 
			this.addEffectMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.addThreeDEffectMenuItem,
																						  this.addGradientEffectMenuItem,
																						  this.addShadowEffectMenuItem,
																						  this.addTextureEffectMenuItem});
			this.addEffectMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("addEffectMenu.RightToLeft")));
			// 
			// addGradientEffectMenuItem
			// 
			this.addGradientEffectMenuItem.Enabled = ((bool)(resources.GetObject("addGradientEffectMenuItem.Enabled")));
			this.addGradientEffectMenuItem.Index = 1;
			this.addGradientEffectMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("addGradientEffectMenuItem.Shortcut")));
			this.addGradientEffectMenuItem.ShowShortcut = ((bool)(resources.GetObject("addGradientEffectMenuItem.ShowShortcut")));
			this.addGradientEffectMenuItem.Text = resources.GetString("addGradientEffectMenuItem.Text");
			this.addGradientEffectMenuItem.Visible = ((bool)(resources.GetObject("addGradientEffectMenuItem.Visible")));
			this.addGradientEffectMenuItem.Click += new System.EventHandler(this.menuItems_Click);
			// 
			// addShadowEffectMenuItem
			// 
			this.addShadowEffectMenuItem.Enabled = ((bool)(resources.GetObject("addShadowEffectMenuItem.Enabled")));
			this.addShadowEffectMenuItem.Index = 2;
			this.addShadowEffectMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("addShadowEffectMenuItem.Shortcut")));
			this.addShadowEffectMenuItem.ShowShortcut = ((bool)(resources.GetObject("addShadowEffectMenuItem.ShowShortcut")));
			this.addShadowEffectMenuItem.Text = resources.GetString("addShadowEffectMenuItem.Text");
			this.addShadowEffectMenuItem.Visible = ((bool)(resources.GetObject("addShadowEffectMenuItem.Visible")));
			this.addShadowEffectMenuItem.Click += new System.EventHandler(this.menuItems_Click);
			// 
			// addTextureEffectMenuItem
			// 
			this.addTextureEffectMenuItem.Enabled = ((bool)(resources.GetObject("addTextureEffectMenuItem.Enabled")));
			this.addTextureEffectMenuItem.Index = 3;
			this.addTextureEffectMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("addTextureEffectMenuItem.Shortcut")));
			this.addTextureEffectMenuItem.ShowShortcut = ((bool)(resources.GetObject("addTextureEffectMenuItem.ShowShortcut")));
			this.addTextureEffectMenuItem.Text = resources.GetString("addTextureEffectMenuItem.Text");
			this.addTextureEffectMenuItem.Visible = ((bool)(resources.GetObject("addTextureEffectMenuItem.Visible")));
			this.addTextureEffectMenuItem.Click += new System.EventHandler(this.menuItems_Click);
			// 
			// upButton
			// 
			this.upButton.AccessibleDescription = ((string)(resources.GetObject("upButton.AccessibleDescription")));
			this.upButton.AccessibleName = ((string)(resources.GetObject("upButton.AccessibleName")));
			this.upButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("upButton.Anchor")));
			this.upButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("upButton.BackgroundImage")));
			this.upButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("upButton.Dock")));
			this.upButton.Enabled = ((bool)(resources.GetObject("upButton.Enabled")));
			this.upButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("upButton.FlatStyle")));
			this.upButton.Font = ((System.Drawing.Font)(resources.GetObject("upButton.Font")));
			this.upButton.Image = ((System.Drawing.Image)(resources.GetObject("upButton.Image")));
			this.upButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("upButton.ImageAlign")));
			this.upButton.ImageIndex = ((int)(resources.GetObject("upButton.ImageIndex")));
			this.upButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("upButton.ImeMode")));
			this.upButton.Location = ((System.Drawing.Point)(resources.GetObject("upButton.Location")));
			this.upButton.Name = "upButton";
			this.upButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("upButton.RightToLeft")));
			this.upButton.Size = ((System.Drawing.Size)(resources.GetObject("upButton.Size")));
			this.upButton.TabIndex = ((int)(resources.GetObject("upButton.TabIndex")));
			this.upButton.Text = resources.GetString("upButton.Text");
			this.upButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("upButton.TextAlign")));
			this.upButton.Visible = ((bool)(resources.GetObject("upButton.Visible")));
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// downButton
			// 
			this.downButton.AccessibleDescription = ((string)(resources.GetObject("downButton.AccessibleDescription")));
			this.downButton.AccessibleName = ((string)(resources.GetObject("downButton.AccessibleName")));
			this.downButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("downButton.Anchor")));
			this.downButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("downButton.BackgroundImage")));
			this.downButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("downButton.Dock")));
			this.downButton.Enabled = ((bool)(resources.GetObject("downButton.Enabled")));
			this.downButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("downButton.FlatStyle")));
			this.downButton.Font = ((System.Drawing.Font)(resources.GetObject("downButton.Font")));
			this.downButton.Image = ((System.Drawing.Image)(resources.GetObject("downButton.Image")));
			this.downButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("downButton.ImageAlign")));
			this.downButton.ImageIndex = ((int)(resources.GetObject("downButton.ImageIndex")));
			this.downButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("downButton.ImeMode")));
			this.downButton.Location = ((System.Drawing.Point)(resources.GetObject("downButton.Location")));
			this.downButton.Name = "downButton";
			this.downButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("downButton.RightToLeft")));
			this.downButton.Size = ((System.Drawing.Size)(resources.GetObject("downButton.Size")));
			this.downButton.TabIndex = ((int)(resources.GetObject("downButton.TabIndex")));
			this.downButton.Text = resources.GetString("downButton.Text");
			this.downButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("downButton.TextAlign")));
			this.downButton.Visible = ((bool)(resources.GetObject("downButton.Visible")));
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// addEffectButton
			// 
			this.addEffectButton.AccessibleDescription = ((string)(resources.GetObject("addEffectButton.AccessibleDescription")));
			this.addEffectButton.AccessibleName = ((string)(resources.GetObject("addEffectButton.AccessibleName")));
			this.addEffectButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("addEffectButton.Anchor")));
			this.addEffectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addEffectButton.BackgroundImage")));
			this.addEffectButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("addEffectButton.Dock")));
			this.addEffectButton.Enabled = ((bool)(resources.GetObject("addEffectButton.Enabled")));
			this.addEffectButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("addEffectButton.FlatStyle")));
			this.addEffectButton.Font = ((System.Drawing.Font)(resources.GetObject("addEffectButton.Font")));
			this.addEffectButton.Image = ((System.Drawing.Image)(resources.GetObject("addEffectButton.Image")));
			this.addEffectButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("addEffectButton.ImageAlign")));
			this.addEffectButton.ImageIndex = ((int)(resources.GetObject("addEffectButton.ImageIndex")));
			this.addEffectButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("addEffectButton.ImeMode")));
			this.addEffectButton.Location = ((System.Drawing.Point)(resources.GetObject("addEffectButton.Location")));
			this.addEffectButton.Name = "addEffectButton";
			this.addEffectButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("addEffectButton.RightToLeft")));
			this.addEffectButton.Size = ((System.Drawing.Size)(resources.GetObject("addEffectButton.Size")));
			this.addEffectButton.TabIndex = ((int)(resources.GetObject("addEffectButton.TabIndex")));
			this.addEffectButton.Text = resources.GetString("addEffectButton.Text");
			this.addEffectButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("addEffectButton.TextAlign")));
			this.addEffectButton.Visible = ((bool)(resources.GetObject("addEffectButton.Visible")));
			this.addEffectButton.Click += new System.EventHandler(this.addEffectButton_Click);
			// 
			// propertiesLabel
			// 
			this.propertiesLabel.AccessibleDescription = ((string)(resources.GetObject("propertiesLabel.AccessibleDescription")));
			this.propertiesLabel.AccessibleName = ((string)(resources.GetObject("propertiesLabel.AccessibleName")));
			this.propertiesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("propertiesLabel.Anchor")));
			this.propertiesLabel.AutoSize = ((bool)(resources.GetObject("propertiesLabel.AutoSize")));
			this.propertiesLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("propertiesLabel.Dock")));
			this.propertiesLabel.Enabled = ((bool)(resources.GetObject("propertiesLabel.Enabled")));
			this.propertiesLabel.Font = ((System.Drawing.Font)(resources.GetObject("propertiesLabel.Font")));
			this.propertiesLabel.Image = ((System.Drawing.Image)(resources.GetObject("propertiesLabel.Image")));
			this.propertiesLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("propertiesLabel.ImageAlign")));
			this.propertiesLabel.ImageIndex = ((int)(resources.GetObject("propertiesLabel.ImageIndex")));
			this.propertiesLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("propertiesLabel.ImeMode")));
			this.propertiesLabel.Location = ((System.Drawing.Point)(resources.GetObject("propertiesLabel.Location")));
			this.propertiesLabel.Name = "propertiesLabel";
			this.propertiesLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("propertiesLabel.RightToLeft")));
			this.propertiesLabel.Size = ((System.Drawing.Size)(resources.GetObject("propertiesLabel.Size")));
			this.propertiesLabel.TabIndex = ((int)(resources.GetObject("propertiesLabel.TabIndex")));
			this.propertiesLabel.Text = resources.GetString("propertiesLabel.Text");
			this.propertiesLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("propertiesLabel.TextAlign")));
			this.propertiesLabel.Visible = ((bool)(resources.GetObject("propertiesLabel.Visible")));
			// 
			// okButton
			// 
			this.okButton.AccessibleDescription = ((string)(resources.GetObject("okButton.AccessibleDescription")));
			this.okButton.AccessibleName = ((string)(resources.GetObject("okButton.AccessibleName")));
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("okButton.Anchor")));
			this.okButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("okButton.BackgroundImage")));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("okButton.Dock")));
			this.okButton.Enabled = ((bool)(resources.GetObject("okButton.Enabled")));
			this.okButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("okButton.FlatStyle")));
			this.okButton.Font = ((System.Drawing.Font)(resources.GetObject("okButton.Font")));
			this.okButton.Image = ((System.Drawing.Image)(resources.GetObject("okButton.Image")));
			this.okButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("okButton.ImageAlign")));
			this.okButton.ImageIndex = ((int)(resources.GetObject("okButton.ImageIndex")));
			this.okButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("okButton.ImeMode")));
			this.okButton.Location = ((System.Drawing.Point)(resources.GetObject("okButton.Location")));
			this.okButton.Name = "okButton";
			this.okButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("okButton.RightToLeft")));
			this.okButton.Size = ((System.Drawing.Size)(resources.GetObject("okButton.Size")));
			this.okButton.TabIndex = ((int)(resources.GetObject("okButton.TabIndex")));
			this.okButton.Text = resources.GetString("okButton.Text");
			this.okButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("okButton.TextAlign")));
			this.okButton.Visible = ((bool)(resources.GetObject("okButton.Visible")));
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// removeEffectButton
			// 
			this.removeEffectButton.AccessibleDescription = ((string)(resources.GetObject("removeEffectButton.AccessibleDescription")));
			this.removeEffectButton.AccessibleName = ((string)(resources.GetObject("removeEffectButton.AccessibleName")));
			this.removeEffectButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("removeEffectButton.Anchor")));
			this.removeEffectButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("removeEffectButton.BackgroundImage")));
			this.removeEffectButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("removeEffectButton.Dock")));
			this.removeEffectButton.Enabled = ((bool)(resources.GetObject("removeEffectButton.Enabled")));
			this.removeEffectButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("removeEffectButton.FlatStyle")));
			this.removeEffectButton.Font = ((System.Drawing.Font)(resources.GetObject("removeEffectButton.Font")));
			this.removeEffectButton.Image = ((System.Drawing.Image)(resources.GetObject("removeEffectButton.Image")));
			this.removeEffectButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("removeEffectButton.ImageAlign")));
			this.removeEffectButton.ImageIndex = ((int)(resources.GetObject("removeEffectButton.ImageIndex")));
			this.removeEffectButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("removeEffectButton.ImeMode")));
			this.removeEffectButton.Location = ((System.Drawing.Point)(resources.GetObject("removeEffectButton.Location")));
			this.removeEffectButton.Name = "removeEffectButton";
			this.removeEffectButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("removeEffectButton.RightToLeft")));
			this.removeEffectButton.Size = ((System.Drawing.Size)(resources.GetObject("removeEffectButton.Size")));
			this.removeEffectButton.TabIndex = ((int)(resources.GetObject("removeEffectButton.TabIndex")));
			this.removeEffectButton.Text = resources.GetString("removeEffectButton.Text");
			this.removeEffectButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("removeEffectButton.TextAlign")));
			this.removeEffectButton.Visible = ((bool)(resources.GetObject("removeEffectButton.Visible")));
			this.removeEffectButton.Click += new System.EventHandler(this.removeEffectButton_Click);
			// 
			// effectsListLabel
			// 
			this.effectsListLabel.AccessibleDescription = ((string)(resources.GetObject("effectsListLabel.AccessibleDescription")));
			this.effectsListLabel.AccessibleName = ((string)(resources.GetObject("effectsListLabel.AccessibleName")));
			this.effectsListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("effectsListLabel.Anchor")));
			this.effectsListLabel.AutoSize = ((bool)(resources.GetObject("effectsListLabel.AutoSize")));
			this.effectsListLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("effectsListLabel.Dock")));
			this.effectsListLabel.Enabled = ((bool)(resources.GetObject("effectsListLabel.Enabled")));
			this.effectsListLabel.Font = ((System.Drawing.Font)(resources.GetObject("effectsListLabel.Font")));
			this.effectsListLabel.Image = ((System.Drawing.Image)(resources.GetObject("effectsListLabel.Image")));
			this.effectsListLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("effectsListLabel.ImageAlign")));
			this.effectsListLabel.ImageIndex = ((int)(resources.GetObject("effectsListLabel.ImageIndex")));
			this.effectsListLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("effectsListLabel.ImeMode")));
			this.effectsListLabel.Location = ((System.Drawing.Point)(resources.GetObject("effectsListLabel.Location")));
			this.effectsListLabel.Name = "effectsListLabel";
			this.effectsListLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("effectsListLabel.RightToLeft")));
			this.effectsListLabel.Size = ((System.Drawing.Size)(resources.GetObject("effectsListLabel.Size")));
			this.effectsListLabel.TabIndex = ((int)(resources.GetObject("effectsListLabel.TabIndex")));
			this.effectsListLabel.Text = resources.GetString("effectsListLabel.Text");
			this.effectsListLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("effectsListLabel.TextAlign")));
			this.effectsListLabel.Visible = ((bool)(resources.GetObject("effectsListLabel.Visible")));
			// 
			// currentEffectPropertyGrid
			// 
			this.currentEffectPropertyGrid.AccessibleDescription = ((string)(resources.GetObject("currentEffectPropertyGrid.AccessibleDescription")));
			this.currentEffectPropertyGrid.AccessibleName = ((string)(resources.GetObject("currentEffectPropertyGrid.AccessibleName")));
			this.currentEffectPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("currentEffectPropertyGrid.Anchor")));
			this.currentEffectPropertyGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("currentEffectPropertyGrid.BackgroundImage")));
			this.currentEffectPropertyGrid.CommandsVisibleIfAvailable = true;
			this.currentEffectPropertyGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("currentEffectPropertyGrid.Dock")));
			this.currentEffectPropertyGrid.Enabled = ((bool)(resources.GetObject("currentEffectPropertyGrid.Enabled")));
			this.currentEffectPropertyGrid.Font = ((System.Drawing.Font)(resources.GetObject("currentEffectPropertyGrid.Font")));
			this.currentEffectPropertyGrid.HelpVisible = ((bool)(resources.GetObject("currentEffectPropertyGrid.HelpVisible")));
			this.currentEffectPropertyGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("currentEffectPropertyGrid.ImeMode")));
			this.currentEffectPropertyGrid.LargeButtons = false;
			this.currentEffectPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.currentEffectPropertyGrid.Location = ((System.Drawing.Point)(resources.GetObject("currentEffectPropertyGrid.Location")));
			this.currentEffectPropertyGrid.Name = "currentEffectPropertyGrid";
			this.currentEffectPropertyGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("currentEffectPropertyGrid.RightToLeft")));
			this.currentEffectPropertyGrid.Size = ((System.Drawing.Size)(resources.GetObject("currentEffectPropertyGrid.Size")));
			this.currentEffectPropertyGrid.TabIndex = ((int)(resources.GetObject("currentEffectPropertyGrid.TabIndex")));
			this.currentEffectPropertyGrid.Text = resources.GetString("currentEffectPropertyGrid.Text");
			this.currentEffectPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.currentEffectPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.currentEffectPropertyGrid.Visible = ((bool)(resources.GetObject("currentEffectPropertyGrid.Visible")));
			this.currentEffectPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.currentEffectPropertyGrid_PropertyValueChanged);
			// 
			// EffectsCollectionEditorForm
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.downButton,
																		  this.upButton,
																		  this.cancelButton,
																		  this.okButton,
																		  this.propertiesLabel,
																		  this.effectsListLabel,
																		  this.removeEffectButton,
																		  this.addEffectButton,
																		  this.currentEffectPropertyGrid,
																		  this.effectsListBox});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "EffectsCollectionEditorForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.EffectCollectionEditorForm_Load);
			this.ResumeLayout(false);

		}
		#endregion Designer Generated Code
			
		#region Methods

		private void EffectCollectionEditorForm_Load( object sender, System.EventArgs e )
		{
			// Single selection keeps SelectedIndex and SelectedItem pointing at one effect, which
			// the remove and move handlers rely on.
			this.effectsListBox.SelectionMode = SelectionMode.One; 

			// The form has scaled to its font by now. Mono's grid fits its inner view to itself before
			// scaling it with the rest, which leaves the view wider than the grid and its value buttons
			// out of sight; a resize fits the view again.
			this.currentEffectPropertyGrid.Width++;
			this.currentEffectPropertyGrid.Width--;

			// The grid gets the component's site only in design mode; RefreshChart checks that
			// site to decide whether to notify the designer.
			if ( this.Effects.Component.Site != null && this.Effects.Component.Site.DesignMode )
			{
				this.currentEffectPropertyGrid.Site = this.Effects.Component.Site;
			}
			
			// The snapshot is taken before any edit, so Cancel and the change notification see the
			// collection as it was when the dialog opened.
			this.OldEffects = this.Effects.Clone();

			// The list items are the effect objects themselves, in collection order, so list index
			// i and collection index i name the same effect.
			for ( int i = 0; i < this.Effects.Count; i++)
			{
				effectsListBox.Items.Add( this.Effects[i] );
			}

			if ( this.Effects != null )
			{
				// The component's full type name picks which browsable attribute is added to the
				// grid's filter; a name matching neither string keeps the default filter.
				string componentTypeName = this.Effects.Component.GetType().ToString();

				if (componentTypeName.IndexOf ("UltraWebChart") >= 0 )
				{
					if ( this.currentEffectPropertyGrid.BrowsableAttributes != null )
					{
						// The array is one slot longer than the current filter: existing
						// attributes fill the front and the new one takes the last slot, so one
						// attribute becomes two.
						Attribute [] oAttributes = new Attribute [ this.currentEffectPropertyGrid.BrowsableAttributes.Count + 1];

						this.currentEffectPropertyGrid.BrowsableAttributes.CopyTo (oAttributes, 0);
						oAttributes[oAttributes.Length - 1] = new WebBrowsableAttribute(true);
						this.currentEffectPropertyGrid.BrowsableAttributes = new AttributeCollection ( oAttributes );
					}
				}
				else if ( componentTypeName.IndexOf ("UltraWinChart") >= 0)
				{
					if ( this.currentEffectPropertyGrid.BrowsableAttributes != null )
					{
						Attribute [] oAttributes = new Attribute [ this.currentEffectPropertyGrid.BrowsableAttributes.Count + 1];

						this.currentEffectPropertyGrid.BrowsableAttributes.CopyTo (oAttributes, 0);
						oAttributes[oAttributes.Length - 1] = new WinBrowsableAttribute (true);
						this.currentEffectPropertyGrid.BrowsableAttributes = new AttributeCollection ( oAttributes );
					}
				}
			}
		}

		private void effectsListBox_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// A concrete Effect is tried first, then any IEffect; a null selection matches neither
			// and leaves the grid on its previous object.
			Effect effect = this.effectsListBox.SelectedItem as Effect;
			if ( effect != null )
			{
				this.currentEffectPropertyGrid.SelectedObject = effect;
				return;
			}
			IEffect iEffect = this.effectsListBox.SelectedItem as IEffect;
			if ( iEffect != null )
				this.currentEffectPropertyGrid.SelectedObject = iEffect;
		}

		private void addEffectButton_Click( object sender, System.EventArgs e )
		{
			// Offsetting by the button's height opens the menu just below the button.
			Point movePoint = new Point(0, this.addEffectButton.Height);
			this.addEffectMenu.Show( this.addEffectButton, movePoint );
		}

		private void menuItems_Click( object sender, System.EventArgs e )
		{
			Infragistics.UltraChart.Resources.Appearance.Effect effect = null;
			// The sender identifies the menu item, and any other sender falls back to a gradient
			// effect; each new effect is bound to the collection's component.
			if ( sender == this.addGradientEffectMenuItem )
			{
				effect = new GradientEffect( this.Effects.Component);
			}
			else if ( sender == this.addThreeDEffectMenuItem )
			{
				effect = new ThreeDEffect( this.Effects.Component);
			}
			else if ( sender == this.addShadowEffectMenuItem )
			{
				effect = new ShadowEffect( this.Effects.Component);
			}
			else if ( sender == this.addTextureEffectMenuItem )
			{
				effect = new TextureEffect( this.Effects.Component);
			}
			else
				effect = new GradientEffect(this.Effects.Component);

			this.Effects.Add( effect );
			// Items.Add returns the appended index, matching the collection's append, and
			// selecting it shows the new effect in the grid.
			this.effectsListBox.SelectedIndex = this.effectsListBox.Items.Add( effect );

			this.RefreshChart();
		}

		private void removeEffectButton_Click( object sender, System.EventArgs e )
		{
			// The index is saved so the selection stays in place: removing item 1 of 3 selects the
			// new item 1, removing item 2 of 3 selects 1, and removing the only item gives -1.
			int index = this.effectsListBox.SelectedIndex;
			if ( index >= 0 )
			{
				this.Effects.Remove( (IEffect)this.effectsListBox.SelectedItem );
				this.effectsListBox.Items.Remove( this.effectsListBox.SelectedItem );

				int itemCount = this.effectsListBox.Items.Count;
				if ( index < itemCount )
				{
					this.effectsListBox.SelectedIndex = index;
				}
				else
				{
					this.effectsListBox.SelectedIndex = itemCount -1;
				}

				if ( itemCount == 0 )
				{
					this.currentEffectPropertyGrid.SelectedObject = null;
				}
				else
				{
					// Called directly so the grid shows the effect now at that position, whether
					// or not the assignment above raised the event.
					this.effectsListBox_SelectedIndexChanged( this, null );
				}
				this.effectsListBox.Refresh();
			}
			
			this.RefreshChart();
		}

		private void cmdCancel_Click( object sender, System.EventArgs e )
		{
			// Cancel rebuilds the live collection in place from the snapshot, so the component
			// keeps the same collection object, now holding copies of the original effects, as they
			// were, in their original order.
			this.Effects.Clear();
			foreach ( IEffect effect in this.OldEffects )
				this.Effects.Add( effect );

			this.RefreshChart();
		}

		private void upButton_Click( object sender, System.EventArgs e )
		{
			int selectedIndex = this.effectsListBox.SelectedIndex;
			if ( selectedIndex > 0 )
			{
				this.effectsListBox.Items.RemoveAt( selectedIndex );
				// The effect is read from the collection rather than the list box, relying on both
				// keeping the same order.
				IEffect effect = this.Effects[selectedIndex];
				this.Effects.RemoveAt( selectedIndex );
				this.Effects.Insert( selectedIndex - 1, effect );
				// For example, index 2 moves to 1 and the former item 1 shifts to 2; index 0 and
				// -1 are ignored.
				this.effectsListBox.Items.Insert( selectedIndex - 1, effect );
				this.effectsListBox.SelectedIndex = selectedIndex - 1;
			}
		}

		private void downButton_Click( object sender, System.EventArgs e )
		{
			int selectedIndex = this.effectsListBox.SelectedIndex;
			// The last item cannot move down; with 3 items only indexes 0 and 1 qualify.
			if ( selectedIndex >= 0 && selectedIndex < this.effectsListBox.Items.Count - 1 )
			{
				this.effectsListBox.Items.RemoveAt( selectedIndex );
				IEffect effect = this.Effects[selectedIndex];
				this.Effects.RemoveAt( selectedIndex );
				this.Effects.Insert( selectedIndex + 1, effect );
				this.effectsListBox.Items.Insert( selectedIndex + 1, effect );
				this.effectsListBox.SelectedIndex = selectedIndex + 1;
			}
		}

		private void RefreshChart()
		{
			IComponent component = null;

			if ( this.currentEffectPropertyGrid.Site != null && this.currentEffectPropertyGrid.Site.DesignMode )
			{
				component = this.currentEffectPropertyGrid.Site.Component;
			}

			// The layer cache is invalidated in every case so the chart redraws with the current
			// effects.
			this.Effects.Component.Invalidate( Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache );

			if ( component != null )
			{
				TypeDescriptor.Refresh( component );
				IComponentChangeService changeService =
					(IComponentChangeService)this.currentEffectPropertyGrid.Site.GetService( typeof(IComponentChangeService) );
				// The Effects property is found by name and reported with the snapshot as the old
				// value and the live collection as the new value.
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( this.currentEffectPropertyGrid.Site.Component );
				PropertyDescriptor property = properties.Find( "Effects", false );
				changeService.OnComponentChanged( this.currentEffectPropertyGrid.Site.Component, property, this.OldEffects, this.Effects );
			}
		}

		/// <summary>
		/// Any property edit on the selected effect redraws the chart.
		/// </summary>
		private void currentEffectPropertyGrid_PropertyValueChanged( object s, System.Windows.Forms.PropertyValueChangedEventArgs e )
		{
			this.RefreshChart();
		}

		private void okButton_Click( object sender, System.EventArgs e )
		{
			// The dialog result comes from the button's DialogResult; this handler only pushes the
			// final state to the chart and designer.
			this.RefreshChart();
		}

		#endregion Methods
	}
}
