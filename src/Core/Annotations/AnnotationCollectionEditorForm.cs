/*
 * Edits a chart's annotation collection in a dialog. The constructor takes the collection from the
 * context's AnnotationsAppearance. Load saves a Clone of it, fills the list box and puts
 * browsable-attribute filters on the property grid. Add, remove, up and down change the live
 * collection and the list box together, so their indices must stay equal. Selecting an annotation,
 * or editing its location type, paint element type or offset mode, narrows those filters.
 * RefreshChart invalidates the chart and, in design mode, reports the change to the component
 * change service, while Cancel restores the saved copy.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Annotations
{
	/// <summary>
    /// Form for editing a chart's annotation collection.
    /// </summary>
    internal sealed class AnnotationCollectionEditorForm : System.Windows.Forms.Form
    {
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ListBox annotationsListBox;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.Button addAnnotationButton;
		private System.Windows.Forms.Label propertiesLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button removeAnnotationButton;
		private System.Windows.Forms.Label annotationsListLabel;
		private System.Windows.Forms.MenuItem addCalloutAnnotationMenuItem;
		private System.Windows.Forms.MenuItem addLineAnnotationMenuItem;
		private System.Windows.Forms.ContextMenu addAnnotationMenu;
		private System.Windows.Forms.MenuItem addEllipseAnnotationMenuItem;
		private System.Windows.Forms.MenuItem addBoxAnnotationMenuItem;
		private System.Windows.Forms.PropertyGrid currentAnnotationPropertyGrid;

        /// <summary>
        /// Annotations collection being edited
        /// </summary>
        AnnotationCollection _annotations;
		private MenuItem addLineImageAnnotationMenuItem;

        /// <summary>
        /// Annotations being edited
        /// </summary>
        private AnnotationCollection Annotations
        {
            get
            {
                return _annotations;
            }
            set
            {
                _annotations = value;
            }
        }

        /// <summary>
        /// Backup for current annotations, incase we want to cancel out of the form
        /// </summary>
        AnnotationCollection _oldAnnotations;

        /// <summary>
        /// Old annotations list, used for cancelling out/undoing changes
        /// </summary>
        private AnnotationCollection OldAnnotations
        {
            get
            {
                return _oldAnnotations;
            }
            set
            {
                _oldAnnotations = value;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		public AnnotationCollectionEditorForm( System.ComponentModel.ITypeDescriptorContext context )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Annotations is set only when the context's instance is an AnnotationsAppearance, and
            // Load reads it unconditionally, so callers must pass such a context.
            AnnotationsAppearance ap = context.Instance as AnnotationsAppearance;
            if (ap != null)
                this.Annotations = ap.Annotations;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Release the designer site
            this.currentAnnotationPropertyGrid.Site = null;

            // The grid's Site is cleared on every call, but components is disposed only on
            // explicit disposal; base.Dispose runs in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AnnotationCollectionEditorForm));
            this.addCalloutAnnotationMenuItem = new System.Windows.Forms.MenuItem();
            this.cancelButton = new System.Windows.Forms.Button();
            this.addLineAnnotationMenuItem = new System.Windows.Forms.MenuItem();
            this.annotationsListBox = new System.Windows.Forms.ListBox();
            this.addAnnotationMenu = new System.Windows.Forms.ContextMenu();
            this.addEllipseAnnotationMenuItem = new System.Windows.Forms.MenuItem();
            this.addBoxAnnotationMenuItem = new System.Windows.Forms.MenuItem();
            this.addLineImageAnnotationMenuItem = new System.Windows.Forms.MenuItem();
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.addAnnotationButton = new System.Windows.Forms.Button();
            this.propertiesLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.removeAnnotationButton = new System.Windows.Forms.Button();
            this.annotationsListLabel = new System.Windows.Forms.Label();
            this.currentAnnotationPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // addCalloutAnnotationMenuItem
            // 
            this.addCalloutAnnotationMenuItem.Enabled = ((bool)(resources.GetObject("addCalloutAnnotationMenuItem.Enabled")));
            this.addCalloutAnnotationMenuItem.Index = 2;
            this.addCalloutAnnotationMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("addCalloutAnnotationMenuItem.Shortcut")));
            this.addCalloutAnnotationMenuItem.ShowShortcut = ((bool)(resources.GetObject("addCalloutAnnotationMenuItem.ShowShortcut")));
            this.addCalloutAnnotationMenuItem.Text = resources.GetString("addCalloutAnnotationMenuItem.Text");
            this.addCalloutAnnotationMenuItem.Visible = ((bool)(resources.GetObject("addCalloutAnnotationMenuItem.Visible")));
            this.addCalloutAnnotationMenuItem.Click += new System.EventHandler(this.menuItems_Click);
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
            // addLineAnnotationMenuItem
            // 
            this.addLineAnnotationMenuItem.Enabled = ((bool)(resources.GetObject("addLineAnnotationMenuItem.Enabled")));
            this.addLineAnnotationMenuItem.Index = 0;
            this.addLineAnnotationMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("addLineAnnotationMenuItem.Shortcut")));
            this.addLineAnnotationMenuItem.ShowShortcut = ((bool)(resources.GetObject("addLineAnnotationMenuItem.ShowShortcut")));
            this.addLineAnnotationMenuItem.Text = resources.GetString("addLineAnnotationMenuItem.Text");
            this.addLineAnnotationMenuItem.Visible = ((bool)(resources.GetObject("addLineAnnotationMenuItem.Visible")));
            this.addLineAnnotationMenuItem.Click += new System.EventHandler(this.menuItems_Click);
            // 
            // annotationsListBox
            // 
            this.annotationsListBox.AccessibleDescription = ((string)(resources.GetObject("annotationsListBox.AccessibleDescription")));
            this.annotationsListBox.AccessibleName = ((string)(resources.GetObject("annotationsListBox.AccessibleName")));
            this.annotationsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("annotationsListBox.Anchor")));
            this.annotationsListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("annotationsListBox.BackgroundImage")));
            this.annotationsListBox.ColumnWidth = ((int)(resources.GetObject("annotationsListBox.ColumnWidth")));
            this.annotationsListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("annotationsListBox.Dock")));
            this.annotationsListBox.Enabled = ((bool)(resources.GetObject("annotationsListBox.Enabled")));
            this.annotationsListBox.Font = ((System.Drawing.Font)(resources.GetObject("annotationsListBox.Font")));
            this.annotationsListBox.HorizontalExtent = ((int)(resources.GetObject("annotationsListBox.HorizontalExtent")));
            this.annotationsListBox.HorizontalScrollbar = ((bool)(resources.GetObject("annotationsListBox.HorizontalScrollbar")));
            this.annotationsListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("annotationsListBox.ImeMode")));
            this.annotationsListBox.IntegralHeight = ((bool)(resources.GetObject("annotationsListBox.IntegralHeight")));
            this.annotationsListBox.ItemHeight = ((int)(resources.GetObject("annotationsListBox.ItemHeight")));
            this.annotationsListBox.Location = ((System.Drawing.Point)(resources.GetObject("annotationsListBox.Location")));
            this.annotationsListBox.Name = "annotationsListBox";
            this.annotationsListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("annotationsListBox.RightToLeft")));
            this.annotationsListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("annotationsListBox.ScrollAlwaysVisible")));
            this.annotationsListBox.Size = ((System.Drawing.Size)(resources.GetObject("annotationsListBox.Size")));
            this.annotationsListBox.TabIndex = ((int)(resources.GetObject("annotationsListBox.TabIndex")));
            this.annotationsListBox.Visible = ((bool)(resources.GetObject("annotationsListBox.Visible")));
            this.annotationsListBox.SelectedIndexChanged += new System.EventHandler(this.annotationsListBox_SelectedIndexChanged);
            // 
            // addAnnotationMenu
            // 
            this.addAnnotationMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.addLineAnnotationMenuItem,
																							   this.addEllipseAnnotationMenuItem,
																							   this.addCalloutAnnotationMenuItem,
																							   this.addBoxAnnotationMenuItem,
																							   this.addLineImageAnnotationMenuItem});
            this.addAnnotationMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("addAnnotationMenu.RightToLeft")));
            // 
            // addEllipseAnnotationMenuItem
            // 
            this.addEllipseAnnotationMenuItem.Enabled = ((bool)(resources.GetObject("addEllipseAnnotationMenuItem.Enabled")));
            this.addEllipseAnnotationMenuItem.Index = 1;
            this.addEllipseAnnotationMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("addEllipseAnnotationMenuItem.Shortcut")));
            this.addEllipseAnnotationMenuItem.ShowShortcut = ((bool)(resources.GetObject("addEllipseAnnotationMenuItem.ShowShortcut")));
            this.addEllipseAnnotationMenuItem.Text = resources.GetString("addEllipseAnnotationMenuItem.Text");
            this.addEllipseAnnotationMenuItem.Visible = ((bool)(resources.GetObject("addEllipseAnnotationMenuItem.Visible")));
            this.addEllipseAnnotationMenuItem.Click += new System.EventHandler(this.menuItems_Click);
            // 
            // addBoxAnnotationMenuItem
            // 
            this.addBoxAnnotationMenuItem.Enabled = ((bool)(resources.GetObject("addBoxAnnotationMenuItem.Enabled")));
            this.addBoxAnnotationMenuItem.Index = 3;
            this.addBoxAnnotationMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("addBoxAnnotationMenuItem.Shortcut")));
            this.addBoxAnnotationMenuItem.ShowShortcut = ((bool)(resources.GetObject("addBoxAnnotationMenuItem.ShowShortcut")));
            this.addBoxAnnotationMenuItem.Text = resources.GetString("addBoxAnnotationMenuItem.Text");
            this.addBoxAnnotationMenuItem.Visible = ((bool)(resources.GetObject("addBoxAnnotationMenuItem.Visible")));
            this.addBoxAnnotationMenuItem.Click += new System.EventHandler(this.menuItems_Click);
            // 
            // addLineImageAnnotationMenuItem
            // 
            this.addLineImageAnnotationMenuItem.Enabled = ((bool)(resources.GetObject("addLineImageAnnotationMenuItem.Enabled")));
            this.addLineImageAnnotationMenuItem.Index = 4;
            this.addLineImageAnnotationMenuItem.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("addLineImageAnnotationMenuItem.Shortcut")));
            this.addLineImageAnnotationMenuItem.ShowShortcut = ((bool)(resources.GetObject("addLineImageAnnotationMenuItem.ShowShortcut")));
            this.addLineImageAnnotationMenuItem.Text = resources.GetString("addLineImageAnnotationMenuItem.Text");
            this.addLineImageAnnotationMenuItem.Visible = ((bool)(resources.GetObject("addLineImageAnnotationMenuItem.Visible")));
            this.addLineImageAnnotationMenuItem.Click += new System.EventHandler(this.menuItems_Click);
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
            this.upButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("upButton.Image")));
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
            this.downButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("downButton.Image")));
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
            // addAnnotationButton
            // 
            this.addAnnotationButton.AccessibleDescription = ((string)(resources.GetObject("addAnnotationButton.AccessibleDescription")));
            this.addAnnotationButton.AccessibleName = ((string)(resources.GetObject("addAnnotationButton.AccessibleName")));
            this.addAnnotationButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("addAnnotationButton.Anchor")));
            this.addAnnotationButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addAnnotationButton.BackgroundImage")));
            this.addAnnotationButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("addAnnotationButton.Dock")));
            this.addAnnotationButton.Enabled = ((bool)(resources.GetObject("addAnnotationButton.Enabled")));
            this.addAnnotationButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("addAnnotationButton.FlatStyle")));
            this.addAnnotationButton.Font = ((System.Drawing.Font)(resources.GetObject("addAnnotationButton.Font")));
            this.addAnnotationButton.Image = ((System.Drawing.Image)(resources.GetObject("addAnnotationButton.Image")));
            this.addAnnotationButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("addAnnotationButton.ImageAlign")));
            this.addAnnotationButton.ImageIndex = ((int)(resources.GetObject("addAnnotationButton.ImageIndex")));
            this.addAnnotationButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("addAnnotationButton.ImeMode")));
            this.addAnnotationButton.Location = ((System.Drawing.Point)(resources.GetObject("addAnnotationButton.Location")));
            this.addAnnotationButton.Name = "addAnnotationButton";
            this.addAnnotationButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("addAnnotationButton.RightToLeft")));
            this.addAnnotationButton.Size = ((System.Drawing.Size)(resources.GetObject("addAnnotationButton.Size")));
            this.addAnnotationButton.TabIndex = ((int)(resources.GetObject("addAnnotationButton.TabIndex")));
            this.addAnnotationButton.Text = resources.GetString("addAnnotationButton.Text");
            this.addAnnotationButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("addAnnotationButton.TextAlign")));
            this.addAnnotationButton.Visible = ((bool)(resources.GetObject("addAnnotationButton.Visible")));
            this.addAnnotationButton.Click += new System.EventHandler(this.addAnnotationButton_Click);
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
            // removeAnnotationButton
            // 
            this.removeAnnotationButton.AccessibleDescription = ((string)(resources.GetObject("removeAnnotationButton.AccessibleDescription")));
            this.removeAnnotationButton.AccessibleName = ((string)(resources.GetObject("removeAnnotationButton.AccessibleName")));
            this.removeAnnotationButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("removeAnnotationButton.Anchor")));
            this.removeAnnotationButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("removeAnnotationButton.BackgroundImage")));
            this.removeAnnotationButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("removeAnnotationButton.Dock")));
            this.removeAnnotationButton.Enabled = ((bool)(resources.GetObject("removeAnnotationButton.Enabled")));
            this.removeAnnotationButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("removeAnnotationButton.FlatStyle")));
            this.removeAnnotationButton.Font = ((System.Drawing.Font)(resources.GetObject("removeAnnotationButton.Font")));
            this.removeAnnotationButton.Image = ((System.Drawing.Image)(resources.GetObject("removeAnnotationButton.Image")));
            this.removeAnnotationButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("removeAnnotationButton.ImageAlign")));
            this.removeAnnotationButton.ImageIndex = ((int)(resources.GetObject("removeAnnotationButton.ImageIndex")));
            this.removeAnnotationButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("removeAnnotationButton.ImeMode")));
            this.removeAnnotationButton.Location = ((System.Drawing.Point)(resources.GetObject("removeAnnotationButton.Location")));
            this.removeAnnotationButton.Name = "removeAnnotationButton";
            this.removeAnnotationButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("removeAnnotationButton.RightToLeft")));
            this.removeAnnotationButton.Size = ((System.Drawing.Size)(resources.GetObject("removeAnnotationButton.Size")));
            this.removeAnnotationButton.TabIndex = ((int)(resources.GetObject("removeAnnotationButton.TabIndex")));
            this.removeAnnotationButton.Text = resources.GetString("removeAnnotationButton.Text");
            this.removeAnnotationButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("removeAnnotationButton.TextAlign")));
            this.removeAnnotationButton.Visible = ((bool)(resources.GetObject("removeAnnotationButton.Visible")));
            this.removeAnnotationButton.Click += new System.EventHandler(this.removeAnnotationButton_Click);
            // 
            // annotationsListLabel
            // 
            this.annotationsListLabel.AccessibleDescription = ((string)(resources.GetObject("annotationsListLabel.AccessibleDescription")));
            this.annotationsListLabel.AccessibleName = ((string)(resources.GetObject("annotationsListLabel.AccessibleName")));
            this.annotationsListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("annotationsListLabel.Anchor")));
            this.annotationsListLabel.AutoSize = ((bool)(resources.GetObject("annotationsListLabel.AutoSize")));
            this.annotationsListLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("annotationsListLabel.Dock")));
            this.annotationsListLabel.Enabled = ((bool)(resources.GetObject("annotationsListLabel.Enabled")));
            this.annotationsListLabel.Font = ((System.Drawing.Font)(resources.GetObject("annotationsListLabel.Font")));
            this.annotationsListLabel.Image = ((System.Drawing.Image)(resources.GetObject("annotationsListLabel.Image")));
            this.annotationsListLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("annotationsListLabel.ImageAlign")));
            this.annotationsListLabel.ImageIndex = ((int)(resources.GetObject("annotationsListLabel.ImageIndex")));
            this.annotationsListLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("annotationsListLabel.ImeMode")));
            this.annotationsListLabel.Location = ((System.Drawing.Point)(resources.GetObject("annotationsListLabel.Location")));
            this.annotationsListLabel.Name = "annotationsListLabel";
            this.annotationsListLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("annotationsListLabel.RightToLeft")));
            this.annotationsListLabel.Size = ((System.Drawing.Size)(resources.GetObject("annotationsListLabel.Size")));
            this.annotationsListLabel.TabIndex = ((int)(resources.GetObject("annotationsListLabel.TabIndex")));
            this.annotationsListLabel.Text = resources.GetString("annotationsListLabel.Text");
            this.annotationsListLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("annotationsListLabel.TextAlign")));
            this.annotationsListLabel.Visible = ((bool)(resources.GetObject("annotationsListLabel.Visible")));
            // 
            // currentAnnotationPropertyGrid
            // 
            this.currentAnnotationPropertyGrid.AccessibleDescription = ((string)(resources.GetObject("currentAnnotationPropertyGrid.AccessibleDescription")));
            this.currentAnnotationPropertyGrid.AccessibleName = ((string)(resources.GetObject("currentAnnotationPropertyGrid.AccessibleName")));
            this.currentAnnotationPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("currentAnnotationPropertyGrid.Anchor")));
            this.currentAnnotationPropertyGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("currentAnnotationPropertyGrid.BackgroundImage")));
            this.currentAnnotationPropertyGrid.CommandsVisibleIfAvailable = true;
            this.currentAnnotationPropertyGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("currentAnnotationPropertyGrid.Dock")));
            this.currentAnnotationPropertyGrid.Enabled = ((bool)(resources.GetObject("currentAnnotationPropertyGrid.Enabled")));
            this.currentAnnotationPropertyGrid.Font = ((System.Drawing.Font)(resources.GetObject("currentAnnotationPropertyGrid.Font")));
            this.currentAnnotationPropertyGrid.HelpVisible = ((bool)(resources.GetObject("currentAnnotationPropertyGrid.HelpVisible")));
            this.currentAnnotationPropertyGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("currentAnnotationPropertyGrid.ImeMode")));
            this.currentAnnotationPropertyGrid.LargeButtons = false;
            this.currentAnnotationPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.currentAnnotationPropertyGrid.Location = ((System.Drawing.Point)(resources.GetObject("currentAnnotationPropertyGrid.Location")));
            this.currentAnnotationPropertyGrid.Name = "currentAnnotationPropertyGrid";
            this.currentAnnotationPropertyGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("currentAnnotationPropertyGrid.RightToLeft")));
            this.currentAnnotationPropertyGrid.Size = ((System.Drawing.Size)(resources.GetObject("currentAnnotationPropertyGrid.Size")));
            this.currentAnnotationPropertyGrid.TabIndex = ((int)(resources.GetObject("currentAnnotationPropertyGrid.TabIndex")));
            this.currentAnnotationPropertyGrid.Text = resources.GetString("currentAnnotationPropertyGrid.Text");
            this.currentAnnotationPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
            this.currentAnnotationPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
            this.currentAnnotationPropertyGrid.Visible = ((bool)(resources.GetObject("currentAnnotationPropertyGrid.Visible")));
            this.currentAnnotationPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.currentAnnotationPropertyGrid_PropertyValueChanged);
            this.currentAnnotationPropertyGrid.SelectedObjectsChanged += new System.EventHandler(this.currentAnnotationPropertyGrid_SelectedObjectsChanged);
            // 
            // AnnotationCollectionEditorForm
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
																		  this.annotationsListLabel,
																		  this.removeAnnotationButton,
																		  this.addAnnotationButton,
																		  this.currentAnnotationPropertyGrid,
																		  this.annotationsListBox});
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "AnnotationCollectionEditorForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
            this.Load += new System.EventHandler(this.AnnotationCollectionEditorForm_Load);
            this.ResumeLayout(false);

        }
        #endregion



        /// <summary>
        /// Runs when the form is first loaded and prepares the state the other handlers use: the
        /// saved copy in OldAnnotations, list items in the same order as Annotations, and the three
        /// filter attributes that the UpdatePropertyGridBrowsableAttributes overloads later replace
        /// in place.
        /// </summary>
        private void AnnotationCollectionEditorForm_Load(object sender, System.EventArgs e)
        {
            // Setup the Annotation Collection List
            this.annotationsListBox.SelectionMode = SelectionMode.One;

            // The form has scaled to its font by now. Mono's grid fits its inner view to itself before
            // scaling it with the rest, which leaves the view wider than the grid and its value buttons
            // out of sight; a resize fits the view again.
            this.currentAnnotationPropertyGrid.Width++;
            this.currentAnnotationPropertyGrid.Width--;

            // Only do this if we're in design mode
            if (this.Annotations.Component.Site != null && this.Annotations.Component.Site.DesignMode)
            {
                // With the chart's site, the grid's editors can reach designer services, and
                // RefreshChart uses this site to notify the component change service; outside
                // design mode the grid has no site and RefreshChart only invalidates.
                this.currentAnnotationPropertyGrid.Site = this.Annotations.Component.Site;
            }

            // Save the current annotations
            this.OldAnnotations = this.Annotations.Clone();

            // Fill the list
            for (int i=0; i<this.Annotations.Count; i++)
            {
                // The list box holds the annotation objects themselves, so index i in the list box
                // is index i in Annotations; the move and remove handlers depend on this.
                this.annotationsListBox.Items.Add(this.Annotations[i]);
            }


			// If the Annotations collection isn't blank, then
			// add in the browsable attributes
			if (this.Annotations != null)
			{
				// Build an array with three slots more than the grid has attributes: the grid's current
				// browsable attributes first, then one filter each for offset mode, location type
				// and paint element type. Each filter starts with every flag set, so all
				// properties show until an annotation is selected. For example, one existing
				// attribute gives an array of 4, with the filters at indices 1, 2 and 3.
				System.Attribute[] attributes = new System.Attribute[this.currentAnnotationPropertyGrid.BrowsableAttributes.Count + 3];
				this.currentAnnotationPropertyGrid.BrowsableAttributes.CopyTo( attributes, 0 );
				attributes[ attributes.Length-3 ] = new BrowsableForOffsetModeAttribute( LocationOffsetMode.Automatic | LocationOffsetMode.Manual );
				attributes[ attributes.Length-2 ] = new BrowsableForLocationTypeAttribute( LocationType.RowColumn | LocationType.DataValues | LocationType.Pixels | LocationType.Percentage );
				attributes[ attributes.Length-1 ] = new BrowsableForPaintElementTypeAttribute( PaintElementType.SolidFill | PaintElementType.Image | PaintElementType.Hatch | PaintElementType.Gradient | PaintElementType.CustomBrush | PaintElementType.Texture );
				// Filters change only by assigning a new AttributeCollection; every later update
				// copies the current attributes, edits the array and assigns it back the same way.
				this.currentAnnotationPropertyGrid.BrowsableAttributes = new AttributeCollection( attributes );

				// The test is a substring search on the owning component's full type name, and the
				// web check runs first, so a name containing both texts gets only the web
				// attribute.
				string type = this.Annotations.Component.GetType().ToString();

				if ( type.IndexOf( "UltraWebChart" ) >= 0 )
				{
					// This Annotations collection is from an UltraWebChart...
					if (this.currentAnnotationPropertyGrid.BrowsableAttributes != null)
					{
						attributes = new System.Attribute[this.currentAnnotationPropertyGrid.BrowsableAttributes.Count + 1];
						this.currentAnnotationPropertyGrid.BrowsableAttributes.CopyTo( attributes, 0 );
						// This adds a fourth filter next to the three above; the update overloads
						// keep it because each replaces only its own attribute type.
						attributes[ attributes.Length-1 ] = new WebBrowsableAttribute( true );
						this.currentAnnotationPropertyGrid.BrowsableAttributes = new AttributeCollection( attributes );
					}
				}
				else
				{
					if ( type.IndexOf( "UltraWinChart" ) >= 0 )
					{
						// This Annotations collection is from an UltraWinChart...
						if (this.currentAnnotationPropertyGrid.BrowsableAttributes != null)
						{
							attributes = new System.Attribute[this.currentAnnotationPropertyGrid.BrowsableAttributes.Count + 1];
							this.currentAnnotationPropertyGrid.BrowsableAttributes.CopyTo( attributes, 0 );
							// Same as the web branch, with WinBrowsableAttribute so only
							// properties browsable for the Windows chart are shown.
							attributes[ attributes.Length-1 ] = new WinBrowsableAttribute( true );
							this.currentAnnotationPropertyGrid.BrowsableAttributes = new AttributeCollection( attributes );
						}
					}
				}
			}
		}

		/// <summary>
		/// Annotation is tried before IAnnotation, so any IAnnotation item can be shown. With no
		/// selection both casts fail and the grid keeps its previous object. Setting SelectedObject
		/// raises SelectedObjectsChanged, which narrows the filters.
		/// </summary>
		private void annotationsListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            Annotation annotation = this.annotationsListBox.SelectedItem as Annotation;
            if (annotation != null)
            {
                this.currentAnnotationPropertyGrid.SelectedObject = annotation;
            }
            else
            {
                IAnnotation annotation2 = this.annotationsListBox.SelectedItem as IAnnotation;
                if (annotation2 != null)
                {
                    this.currentAnnotationPropertyGrid.SelectedObject = annotation2;
                }
            }
		}

		private void addAnnotationButton_Click(object sender, System.EventArgs e)
		{
			// Show the add annotation menu below the button
			Point popupLocation;

			// The point is in the button's client coordinates, so the menu opens at its
			// bottom-left corner.
			popupLocation = new Point( 0, this.addAnnotationButton.Height );
			this.addAnnotationMenu.Show( this.addAnnotationButton, popupLocation );
			RefreshChart();
		}

		/// <summary>
		/// Shared by all five add items: the sender's identity picks the annotation type, and any
		/// other sender gets a callout. The new annotation is appended to both Annotations and the
		/// list box, which keeps their indices aligned.
		/// </summary>
		private void menuItems_Click(object sender, System.EventArgs e)
		{
			Annotation annotation = null;

			if (sender == this.addCalloutAnnotationMenuItem)
			{
				annotation = new CalloutAnnotation();
			}
			else
			{
				if (sender == this.addEllipseAnnotationMenuItem)
				{
					annotation = new EllipseAnnotation();
				}
				else
				{
					if (sender == this.addLineAnnotationMenuItem)
					{
						annotation = new LineAnnotation();
					}
					else
					{
						if (sender == this.addBoxAnnotationMenuItem)
						{
							annotation = new BoxAnnotation();
						}
						else
						{
							if (sender == this.addLineImageAnnotationMenuItem)
							{
								annotation = new LineImageAnnotation();
							}
							else
							{
								annotation = new CalloutAnnotation();
							}
						}
					}
				}
			}

			this.Annotations.Add( annotation );
			// Items.Add returns the new index, e.g. 3 when three annotations already exist, so the
			// new entry is selected and shown in the grid.
			this.annotationsListBox.SelectedIndex = this.annotationsListBox.Items.Add( annotation );
		}

        /// <summary>
        /// Removes the selected object from the collection, then from the list box. The same index
        /// stays selected, which now holds the following item, or the last item if the end was
        /// removed. E.g. removing index 2 of 3 leaves count 2 and selects 1; removing the only item
        /// leaves count 0 and index -1.
        /// </summary>
        private void removeAnnotationButton_Click(object sender, System.EventArgs e)
        {
            int index = this.annotationsListBox.SelectedIndex;

            if (index >= 0)
            {
                // Remove the annotation
                this.Annotations.Remove((IAnnotation)this.annotationsListBox.SelectedItem);
                this.annotationsListBox.Items.Remove(this.annotationsListBox.SelectedItem);

                // Select the next one up
                int count = this.annotationsListBox.Items.Count;
                if (index < count)
                {
                    this.annotationsListBox.SelectedIndex = index;
                }
                else
                {
                    this.annotationsListBox.SelectedIndex = count - 1;
                }

                // If the count is 0 then remove the object from the 
                // property grid
                if (count == 0)
                {
                    this.currentAnnotationPropertyGrid.SelectedObject = null;
                }
                else
                {
                    // Called directly so the grid shows the now-selected item whether or not
                    // setting SelectedIndex raised the event.
                    annotationsListBox_SelectedIndexChanged(this, null);
                }
                this.annotationsListBox.Refresh();
            }
            RefreshChart();
        }

		/// <summary>
		/// Runs as the dialog closes with DialogResult.Cancel. The live collection, the same object
		/// the chart holds, is emptied and refilled from the copy saved in Load; whether these are
		/// the original annotations or copies depends on Clone.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
            this.Annotations.Clear();
            foreach (IAnnotation  annotation in this.OldAnnotations)
            {
                this.Annotations.Add(annotation);
            }
            RefreshChart();
		}

		/// <summary>
		/// Moves the selected annotation one place earlier at the same index in both lists; index 0
		/// or no selection (-1) does nothing. E.g. index 2 moves to 1 and stays selected. The chart
		/// is not refreshed here but on OK or the next edit.
		/// </summary>
		private void upButton_Click(object sender, System.EventArgs e)
		{
			int index = this.annotationsListBox.SelectedIndex;

            // Is the item we're selecting after the beginning
            if (index > 0)
            {
                // Move it up in the list box
                this.annotationsListBox.Items.RemoveAt(index);

                IAnnotation annotation = this.Annotations[index];
                this.Annotations.RemoveAt(index);
                this.Annotations.Insert(index - 1, annotation);

                this.annotationsListBox.Items.Insert(index - 1, annotation);

                this.annotationsListBox.SelectedIndex = index - 1;
            }
		}

		/// <summary>
		/// The bound Count - 1 keeps the last item in place; with 4 items, index 3 is ignored while
		/// index 1 moves to 2.
		/// </summary>
		private void downButton_Click(object sender, System.EventArgs e)
		{
			int index = this.annotationsListBox.SelectedIndex;

			// Is the item we're selecting before the end
			if ( (index >= 0) && (index < this.annotationsListBox.Items.Count - 1) )
			{
				// Move it down in the list box
				this.annotationsListBox.Items.RemoveAt( index );

                IAnnotation annotation = this.Annotations[index];
                this.Annotations.RemoveAt(index);
                this.Annotations.Insert(index + 1, annotation);

                this.annotationsListBox.Items.Insert(index + 1, annotation);

                this.annotationsListBox.SelectedIndex = index + 1;
			}
		}

		/// <summary>
		/// Always invalidates the chart's layer cache. In design mode it also refreshes
		/// TypeDescriptor data for the grid's site component and tells the change service that the
		/// component's Annotations property went from the saved copy to the live collection, so
		/// designer listeners see the change.
		/// </summary>
		private void RefreshChart()
		{
			IComponent component = null;
			if (currentAnnotationPropertyGrid.Site != null &&
				currentAnnotationPropertyGrid.Site.DesignMode)
			{
				component = currentAnnotationPropertyGrid.Site.Component;
			}

            this.Annotations.Component.Invalidate(CacheLevel.LayerLevelCache);

            if (component != null)
            {
                TypeDescriptor.Refresh(component);
                IComponentChangeService ics = 
                    (IComponentChangeService)currentAnnotationPropertyGrid.Site.GetService(typeof(IComponentChangeService));
                PropertyDescriptorCollection properties =
                    TypeDescriptor.GetProperties(this.currentAnnotationPropertyGrid.Site.Component);
                // The lookup is case-sensitive, so the property must be named exactly Annotations.
                PropertyDescriptor propDesc = properties.Find("Annotations", false);

                ics.OnComponentChanged(this.currentAnnotationPropertyGrid.Site.Component, propDesc,
                        this.OldAnnotations, this.Annotations);
            }
		}

		private void currentAnnotationPropertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			// When the user picks a new value of one of these enum types, the matching filter is
			// narrowed and the rows are built again, so properties that only apply to other modes
			// are hidden straight away.
			if (e.ChangedItem.Value is LocationType)
			{
				UpdatePropertyGridBrowsableAttributes( (LocationType)e.ChangedItem.Value );
				// The three tests are independent, but a value has one type, so at most one filter
				// is narrowed per edit.
				RebuildRows( e.ChangedItem );
			}

			if ( e.ChangedItem.Value is PaintElementType )
			{
				UpdatePropertyGridBrowsableAttributes( (PaintElementType) e.ChangedItem.Value );
				RebuildRows( e.ChangedItem );
			}

			if ( e.ChangedItem.Value is LocationOffsetMode )
			{
				UpdatePropertyGridBrowsableAttributes( (LocationOffsetMode) e.ChangedItem.Value );
				RebuildRows( e.ChangedItem );
			}

			// The chart is refreshed after every property edit, whether or not a filter changed.
			this.RefreshChart();
		}

		/// <summary>
		/// okButton has DialogResult.OK, so the form closes after this handler; edits are already
		/// in the live collection and only need a refresh.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			this.RefreshChart();
		}

		/// <summary>
		/// Mono's grid keeps its rows when BrowsableAttributes changes, so they are built again.
		/// That folds every row, so the rows down to the changed item are unfolded again and it
		/// is selected.
		/// </summary>
		private void RebuildRows( GridItem changed )
		{
			// Collects labels from the changed item up to, but not including, the root, outermost
			// first; an item two levels below the root gives two labels.
			System.Collections.ArrayList path = new System.Collections.ArrayList();
			for ( GridItem item = changed; item.Parent != null; item = item.Parent )
				path.Insert( 0, item.Label );
			this.currentAnnotationPropertyGrid.Refresh();
			// The selected item after Refresh only serves as a way into the new tree: walking its
			// parents reaches the root, then the saved labels are followed down, each level
			// expanded before its child is looked up by label.
			GridItem row = this.currentAnnotationPropertyGrid.SelectedGridItem;
			while ( row.Parent != null )
				row = row.Parent;
			foreach ( string label in path )
			{
				row.Expanded = true;
				row = row.GridItems[label];
			}
			row.Select();
		}

		/// <summary>
		/// Narrows the filters to the selected annotation: location type when it has a Location,
		/// paint element type when it provides a non-null PE, offset mode when it is an
		/// OffsetableAnnotation. Filters that do not apply keep their previous values, and a
		/// selection that is not an Annotation changes nothing.
		/// </summary>
		private void currentAnnotationPropertyGrid_SelectedObjectsChanged(object sender, System.EventArgs e)
		{
            Annotation annotation = this.currentAnnotationPropertyGrid.SelectedObject as Annotation;

            if (annotation != null)
            {
                if (annotation.Location != null)
                    UpdatePropertyGridBrowsableAttributes(annotation.Location.Type);

                IProvidePaintElement ipe = annotation as IProvidePaintElement;
                if (ipe != null && ipe.PE != null)
                    UpdatePropertyGridBrowsableAttributes(ipe.PE.ElementType);

                OffsetableAnnotation oa = annotation as OffsetableAnnotation;
                if (oa != null)
                    UpdatePropertyGridBrowsableAttributes(oa.OffsetMode);
            }
		}

		/// <summary>
		/// Copies the grid's attributes, replaces only BrowsableForOffsetModeAttribute instances
		/// with one for the given mode, and assigns a new collection; other filters and any web or
		/// win attribute stay. If Load added no such filter, nothing is replaced.
		/// </summary>
		private void UpdatePropertyGridBrowsableAttributes( LocationOffsetMode offsetMode )
		{
			System.Attribute[] attributes = new System.Attribute[this.currentAnnotationPropertyGrid.BrowsableAttributes.Count];
			this.currentAnnotationPropertyGrid.BrowsableAttributes.CopyTo( attributes, 0 );

			for ( int i = 0; i < attributes.Length; i++ )
			{
				if ( attributes[i] is BrowsableForOffsetModeAttribute )
				{
					attributes[i] = new BrowsableForOffsetModeAttribute( offsetMode );
				}
			}
			this.currentAnnotationPropertyGrid.BrowsableAttributes = new AttributeCollection( attributes );
		}

		/// <summary>
		/// Same copy-and-replace as the offset-mode overload, applied to the location type filter.
		/// </summary>
		private void UpdatePropertyGridBrowsableAttributes( LocationType locationType )
		{
			System.Attribute[] attributes = new System.Attribute[this.currentAnnotationPropertyGrid.BrowsableAttributes.Count];
			this.currentAnnotationPropertyGrid.BrowsableAttributes.CopyTo( attributes, 0 );

			for ( int i = 0; i < attributes.Length; i++ )
			{
				if ( attributes[i] is BrowsableForLocationTypeAttribute )
				{
					attributes[i] = new BrowsableForLocationTypeAttribute( locationType );
				}
			}
			this.currentAnnotationPropertyGrid.BrowsableAttributes = new AttributeCollection( attributes );
		}

		/// <summary>
		/// Same copy-and-replace, applied to the paint element type filter; the value comes from
		/// the annotation's PE.ElementType or an edited PaintElementType.
		/// </summary>
		private void UpdatePropertyGridBrowsableAttributes( PaintElementType paintElementType )
		{
			System.Attribute[] attributes = new System.Attribute[this.currentAnnotationPropertyGrid.BrowsableAttributes.Count];
			this.currentAnnotationPropertyGrid.BrowsableAttributes.CopyTo( attributes, 0 );

			for ( int i = 0; i < attributes.Length; i++ )
			{
				if ( attributes[i] is BrowsableForPaintElementTypeAttribute )
				{
					attributes[i] = new BrowsableForPaintElementTypeAttribute( paintElementType );
				}
			}
			this.currentAnnotationPropertyGrid.BrowsableAttributes = new AttributeCollection( attributes );
		}
	}
}
