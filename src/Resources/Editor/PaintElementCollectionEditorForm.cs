/*
 * A dialog that edits a SkinAppearance's paint element collection in place. A list box holds the
 * same elements in the same order as the collection, a property grid edits the selected one, and a
 * picture box previews its brush. Load takes a clone for Cancel to restore and fills the list box.
 * Every add, remove or move then changes the collection and the list box at the same index, so the
 * two must stay in step. RefreshChart invalidates the owning chart and, when the grid is sited in
 * a design host, reports the change to it; the grid's browsable-attribute filter is rewritten
 * whenever the element type changes.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Editor
{
	internal sealed class PaintElementCollectionEditorForm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ListBox paintElementsListBox;
		private System.Windows.Forms.Button upButton;
		private System.Windows.Forms.Button downButton;
		private System.Windows.Forms.Button addPaintElementButton;
		private System.Windows.Forms.Label propertiesLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button removePaintElementButton;
		private System.Windows.Forms.Label paintElementsListLabel;
		private System.Windows.Forms.PropertyGrid currentPaintElementPropertyGrid;

		/// <summary>
		/// The live collection, the very instance held by the appearance's PEs, so every edit
		/// reaches the chart before OK is pressed.
		/// </summary>
		private PaintElementCollection _paintElements;

		private System.Windows.Forms.CheckBox showPreview;
		private System.Windows.Forms.GroupBox previewGroupBox;
		private System.Windows.Forms.PictureBox previewPictureBox;

		private PaintElementCollection PaintElements
		{
			get
			{
				return _paintElements;
			}
			set
			{
				_paintElements = value;
			}
		}

		/// <summary>
		/// Clone taken in Load. Cancel rebuilds the live collection from it, and RefreshChart
		/// passes it as the old value of the change notification.
		/// </summary>
		private PaintElementCollection _oldPaintElements;

		private PaintElementCollection OldPaintElements
		{
			get
			{
				return _oldPaintElements;
			}
			set
			{
				_oldPaintElements = value;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PaintElementCollectionEditorForm( ITypeDescriptorContext context )
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			// Only a SkinAppearance instance supplies the collection; any other instance leaves
			// PaintElements unset.
			SkinAppearance ap = context.Instance as SkinAppearance;
			if ( ap != null )
			{
				PaintElements = ap.PEs;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Detaches the grid from the design-time site it may borrow in Load before its
			// controls are disposed.
			this.currentPaintElementPropertyGrid.Site = null;
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PaintElementCollectionEditorForm));
			this.cancelButton = new System.Windows.Forms.Button();
			this.paintElementsListBox = new System.Windows.Forms.ListBox();
			this.upButton = new System.Windows.Forms.Button();
			this.downButton = new System.Windows.Forms.Button();
			this.addPaintElementButton = new System.Windows.Forms.Button();
			this.propertiesLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.removePaintElementButton = new System.Windows.Forms.Button();
			this.paintElementsListLabel = new System.Windows.Forms.Label();
			this.currentPaintElementPropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.showPreview = new System.Windows.Forms.CheckBox();
			this.previewGroupBox = new System.Windows.Forms.GroupBox();
			this.previewPictureBox = new System.Windows.Forms.PictureBox();
			this.previewGroupBox.SuspendLayout();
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
			// paintElementsListBox
			// 
			this.paintElementsListBox.AccessibleDescription = ((string)(resources.GetObject("paintElementsListBox.AccessibleDescription")));
			this.paintElementsListBox.AccessibleName = ((string)(resources.GetObject("paintElementsListBox.AccessibleName")));
			this.paintElementsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("paintElementsListBox.Anchor")));
			this.paintElementsListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("paintElementsListBox.BackgroundImage")));
			this.paintElementsListBox.ColumnWidth = ((int)(resources.GetObject("paintElementsListBox.ColumnWidth")));
			this.paintElementsListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("paintElementsListBox.Dock")));
			this.paintElementsListBox.Enabled = ((bool)(resources.GetObject("paintElementsListBox.Enabled")));
			this.paintElementsListBox.Font = ((System.Drawing.Font)(resources.GetObject("paintElementsListBox.Font")));
			this.paintElementsListBox.HorizontalExtent = ((int)(resources.GetObject("paintElementsListBox.HorizontalExtent")));
			this.paintElementsListBox.HorizontalScrollbar = ((bool)(resources.GetObject("paintElementsListBox.HorizontalScrollbar")));
			this.paintElementsListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("paintElementsListBox.ImeMode")));
			this.paintElementsListBox.IntegralHeight = ((bool)(resources.GetObject("paintElementsListBox.IntegralHeight")));
			this.paintElementsListBox.ItemHeight = ((int)(resources.GetObject("paintElementsListBox.ItemHeight")));
			this.paintElementsListBox.Location = ((System.Drawing.Point)(resources.GetObject("paintElementsListBox.Location")));
			this.paintElementsListBox.Name = "paintElementsListBox";
			this.paintElementsListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("paintElementsListBox.RightToLeft")));
			this.paintElementsListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("paintElementsListBox.ScrollAlwaysVisible")));
			this.paintElementsListBox.Size = ((System.Drawing.Size)(resources.GetObject("paintElementsListBox.Size")));
			this.paintElementsListBox.TabIndex = ((int)(resources.GetObject("paintElementsListBox.TabIndex")));
			this.paintElementsListBox.Visible = ((bool)(resources.GetObject("paintElementsListBox.Visible")));
			this.paintElementsListBox.SelectedIndexChanged += new System.EventHandler(this.paintElementsListBox_SelectedIndexChanged);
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
			// addPaintElementButton
			// 
			this.addPaintElementButton.AccessibleDescription = ((string)(resources.GetObject("addPaintElementButton.AccessibleDescription")));
			this.addPaintElementButton.AccessibleName = ((string)(resources.GetObject("addPaintElementButton.AccessibleName")));
			this.addPaintElementButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("addPaintElementButton.Anchor")));
			this.addPaintElementButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addPaintElementButton.BackgroundImage")));
			this.addPaintElementButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("addPaintElementButton.Dock")));
			this.addPaintElementButton.Enabled = ((bool)(resources.GetObject("addPaintElementButton.Enabled")));
			this.addPaintElementButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("addPaintElementButton.FlatStyle")));
			this.addPaintElementButton.Font = ((System.Drawing.Font)(resources.GetObject("addPaintElementButton.Font")));
			this.addPaintElementButton.Image = ((System.Drawing.Image)(resources.GetObject("addPaintElementButton.Image")));
			this.addPaintElementButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("addPaintElementButton.ImageAlign")));
			this.addPaintElementButton.ImageIndex = ((int)(resources.GetObject("addPaintElementButton.ImageIndex")));
			this.addPaintElementButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("addPaintElementButton.ImeMode")));
			this.addPaintElementButton.Location = ((System.Drawing.Point)(resources.GetObject("addPaintElementButton.Location")));
			this.addPaintElementButton.Name = "addPaintElementButton";
			this.addPaintElementButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("addPaintElementButton.RightToLeft")));
			this.addPaintElementButton.Size = ((System.Drawing.Size)(resources.GetObject("addPaintElementButton.Size")));
			this.addPaintElementButton.TabIndex = ((int)(resources.GetObject("addPaintElementButton.TabIndex")));
			this.addPaintElementButton.Text = resources.GetString("addPaintElementButton.Text");
			this.addPaintElementButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("addPaintElementButton.TextAlign")));
			this.addPaintElementButton.Visible = ((bool)(resources.GetObject("addPaintElementButton.Visible")));
			this.addPaintElementButton.Click += new System.EventHandler(this.addPaintElementButton_Click);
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
			// removePaintElementButton
			// 
			this.removePaintElementButton.AccessibleDescription = ((string)(resources.GetObject("removePaintElementButton.AccessibleDescription")));
			this.removePaintElementButton.AccessibleName = ((string)(resources.GetObject("removePaintElementButton.AccessibleName")));
			this.removePaintElementButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("removePaintElementButton.Anchor")));
			this.removePaintElementButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("removePaintElementButton.BackgroundImage")));
			this.removePaintElementButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("removePaintElementButton.Dock")));
			this.removePaintElementButton.Enabled = ((bool)(resources.GetObject("removePaintElementButton.Enabled")));
			this.removePaintElementButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("removePaintElementButton.FlatStyle")));
			this.removePaintElementButton.Font = ((System.Drawing.Font)(resources.GetObject("removePaintElementButton.Font")));
			this.removePaintElementButton.Image = ((System.Drawing.Image)(resources.GetObject("removePaintElementButton.Image")));
			this.removePaintElementButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("removePaintElementButton.ImageAlign")));
			this.removePaintElementButton.ImageIndex = ((int)(resources.GetObject("removePaintElementButton.ImageIndex")));
			this.removePaintElementButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("removePaintElementButton.ImeMode")));
			this.removePaintElementButton.Location = ((System.Drawing.Point)(resources.GetObject("removePaintElementButton.Location")));
			this.removePaintElementButton.Name = "removePaintElementButton";
			this.removePaintElementButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("removePaintElementButton.RightToLeft")));
			this.removePaintElementButton.Size = ((System.Drawing.Size)(resources.GetObject("removePaintElementButton.Size")));
			this.removePaintElementButton.TabIndex = ((int)(resources.GetObject("removePaintElementButton.TabIndex")));
			this.removePaintElementButton.Text = resources.GetString("removePaintElementButton.Text");
			this.removePaintElementButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("removePaintElementButton.TextAlign")));
			this.removePaintElementButton.Visible = ((bool)(resources.GetObject("removePaintElementButton.Visible")));
			this.removePaintElementButton.Click += new System.EventHandler(this.removePaintElementButton_Click);
			// 
			// paintElementsListLabel
			// 
			this.paintElementsListLabel.AccessibleDescription = ((string)(resources.GetObject("paintElementsListLabel.AccessibleDescription")));
			this.paintElementsListLabel.AccessibleName = ((string)(resources.GetObject("paintElementsListLabel.AccessibleName")));
			this.paintElementsListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("paintElementsListLabel.Anchor")));
			this.paintElementsListLabel.AutoSize = ((bool)(resources.GetObject("paintElementsListLabel.AutoSize")));
			this.paintElementsListLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("paintElementsListLabel.Dock")));
			this.paintElementsListLabel.Enabled = ((bool)(resources.GetObject("paintElementsListLabel.Enabled")));
			this.paintElementsListLabel.Font = ((System.Drawing.Font)(resources.GetObject("paintElementsListLabel.Font")));
			this.paintElementsListLabel.Image = ((System.Drawing.Image)(resources.GetObject("paintElementsListLabel.Image")));
			this.paintElementsListLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("paintElementsListLabel.ImageAlign")));
			this.paintElementsListLabel.ImageIndex = ((int)(resources.GetObject("paintElementsListLabel.ImageIndex")));
			this.paintElementsListLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("paintElementsListLabel.ImeMode")));
			this.paintElementsListLabel.Location = ((System.Drawing.Point)(resources.GetObject("paintElementsListLabel.Location")));
			this.paintElementsListLabel.Name = "paintElementsListLabel";
			this.paintElementsListLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("paintElementsListLabel.RightToLeft")));
			this.paintElementsListLabel.Size = ((System.Drawing.Size)(resources.GetObject("paintElementsListLabel.Size")));
			this.paintElementsListLabel.TabIndex = ((int)(resources.GetObject("paintElementsListLabel.TabIndex")));
			this.paintElementsListLabel.Text = resources.GetString("paintElementsListLabel.Text");
			this.paintElementsListLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("paintElementsListLabel.TextAlign")));
			this.paintElementsListLabel.Visible = ((bool)(resources.GetObject("paintElementsListLabel.Visible")));
			// 
			// currentPaintElementPropertyGrid
			// 
			this.currentPaintElementPropertyGrid.AccessibleDescription = ((string)(resources.GetObject("currentPaintElementPropertyGrid.AccessibleDescription")));
			this.currentPaintElementPropertyGrid.AccessibleName = ((string)(resources.GetObject("currentPaintElementPropertyGrid.AccessibleName")));
			this.currentPaintElementPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("currentPaintElementPropertyGrid.Anchor")));
			this.currentPaintElementPropertyGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("currentPaintElementPropertyGrid.BackgroundImage")));
			this.currentPaintElementPropertyGrid.CommandsVisibleIfAvailable = true;
			this.currentPaintElementPropertyGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("currentPaintElementPropertyGrid.Dock")));
			this.currentPaintElementPropertyGrid.Enabled = ((bool)(resources.GetObject("currentPaintElementPropertyGrid.Enabled")));
			this.currentPaintElementPropertyGrid.Font = ((System.Drawing.Font)(resources.GetObject("currentPaintElementPropertyGrid.Font")));
			this.currentPaintElementPropertyGrid.HelpVisible = ((bool)(resources.GetObject("currentPaintElementPropertyGrid.HelpVisible")));
			this.currentPaintElementPropertyGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("currentPaintElementPropertyGrid.ImeMode")));
			this.currentPaintElementPropertyGrid.LargeButtons = false;
			this.currentPaintElementPropertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.currentPaintElementPropertyGrid.Location = ((System.Drawing.Point)(resources.GetObject("currentPaintElementPropertyGrid.Location")));
			this.currentPaintElementPropertyGrid.Name = "currentPaintElementPropertyGrid";
			this.currentPaintElementPropertyGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("currentPaintElementPropertyGrid.RightToLeft")));
			this.currentPaintElementPropertyGrid.Size = ((System.Drawing.Size)(resources.GetObject("currentPaintElementPropertyGrid.Size")));
			this.currentPaintElementPropertyGrid.TabIndex = ((int)(resources.GetObject("currentPaintElementPropertyGrid.TabIndex")));
			this.currentPaintElementPropertyGrid.Text = resources.GetString("currentPaintElementPropertyGrid.Text");
			this.currentPaintElementPropertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.currentPaintElementPropertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			this.currentPaintElementPropertyGrid.Visible = ((bool)(resources.GetObject("currentPaintElementPropertyGrid.Visible")));
			this.currentPaintElementPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.currentPaintElementPropertyGrid_PropertyValueChanged);
			this.currentPaintElementPropertyGrid.SelectedObjectsChanged += new System.EventHandler(this.currentPaintElementPropertyGrid_SelectedObjectsChanged);
			// 
			// showPreview
			// 
			this.showPreview.AccessibleDescription = ((string)(resources.GetObject("showPreview.AccessibleDescription")));
			this.showPreview.AccessibleName = ((string)(resources.GetObject("showPreview.AccessibleName")));
			this.showPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("showPreview.Anchor")));
			this.showPreview.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("showPreview.Appearance")));
			this.showPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("showPreview.BackgroundImage")));
			this.showPreview.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("showPreview.CheckAlign")));
			this.showPreview.Checked = true;
			this.showPreview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("showPreview.Dock")));
			this.showPreview.Enabled = ((bool)(resources.GetObject("showPreview.Enabled")));
			this.showPreview.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("showPreview.FlatStyle")));
			this.showPreview.Font = ((System.Drawing.Font)(resources.GetObject("showPreview.Font")));
			this.showPreview.Image = ((System.Drawing.Image)(resources.GetObject("showPreview.Image")));
			this.showPreview.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("showPreview.ImageAlign")));
			this.showPreview.ImageIndex = ((int)(resources.GetObject("showPreview.ImageIndex")));
			this.showPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("showPreview.ImeMode")));
			this.showPreview.Location = ((System.Drawing.Point)(resources.GetObject("showPreview.Location")));
			this.showPreview.Name = "showPreview";
			this.showPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("showPreview.RightToLeft")));
			this.showPreview.Size = ((System.Drawing.Size)(resources.GetObject("showPreview.Size")));
			this.showPreview.TabIndex = ((int)(resources.GetObject("showPreview.TabIndex")));
			this.showPreview.Text = resources.GetString("showPreview.Text");
			this.showPreview.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("showPreview.TextAlign")));
			this.showPreview.Visible = ((bool)(resources.GetObject("showPreview.Visible")));
			this.showPreview.CheckedChanged += new System.EventHandler(this.showPreview_CheckedChanged);
			// 
			// previewGroupBox
			// 
			this.previewGroupBox.AccessibleDescription = ((string)(resources.GetObject("previewGroupBox.AccessibleDescription")));
			this.previewGroupBox.AccessibleName = ((string)(resources.GetObject("previewGroupBox.AccessibleName")));
			this.previewGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("previewGroupBox.Anchor")));
			this.previewGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("previewGroupBox.BackgroundImage")));
			this.previewGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.previewPictureBox});
			this.previewGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("previewGroupBox.Dock")));
			this.previewGroupBox.Enabled = ((bool)(resources.GetObject("previewGroupBox.Enabled")));
			this.previewGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("previewGroupBox.Font")));
			this.previewGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("previewGroupBox.ImeMode")));
			this.previewGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("previewGroupBox.Location")));
			this.previewGroupBox.Name = "previewGroupBox";
			this.previewGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("previewGroupBox.RightToLeft")));
			this.previewGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("previewGroupBox.Size")));
			this.previewGroupBox.TabIndex = ((int)(resources.GetObject("previewGroupBox.TabIndex")));
			this.previewGroupBox.TabStop = false;
			this.previewGroupBox.Text = resources.GetString("previewGroupBox.Text");
			this.previewGroupBox.Visible = ((bool)(resources.GetObject("previewGroupBox.Visible")));
			// 
			// previewPictureBox
			// 
			this.previewPictureBox.AccessibleDescription = ((string)(resources.GetObject("previewPictureBox.AccessibleDescription")));
			this.previewPictureBox.AccessibleName = ((string)(resources.GetObject("previewPictureBox.AccessibleName")));
			this.previewPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("previewPictureBox.Anchor")));
			this.previewPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("previewPictureBox.BackgroundImage")));
			this.previewPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("previewPictureBox.Dock")));
			this.previewPictureBox.Enabled = ((bool)(resources.GetObject("previewPictureBox.Enabled")));
			this.previewPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("previewPictureBox.Font")));
			this.previewPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("previewPictureBox.Image")));
			this.previewPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("previewPictureBox.ImeMode")));
			this.previewPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("previewPictureBox.Location")));
			this.previewPictureBox.Name = "previewPictureBox";
			this.previewPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("previewPictureBox.RightToLeft")));
			this.previewPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("previewPictureBox.Size")));
			this.previewPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("previewPictureBox.SizeMode")));
			this.previewPictureBox.TabIndex = ((int)(resources.GetObject("previewPictureBox.TabIndex")));
			this.previewPictureBox.TabStop = false;
			this.previewPictureBox.Text = resources.GetString("previewPictureBox.Text");
			this.previewPictureBox.Visible = ((bool)(resources.GetObject("previewPictureBox.Visible")));
			this.previewPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.previewPictureBox_Paint);
			// 
			// PaintElementCollectionEditorForm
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
																		  this.paintElementsListLabel,
																		  this.removePaintElementButton,
																		  this.addPaintElementButton,
																		  this.paintElementsListBox,
																		  this.previewGroupBox,
																		  this.showPreview,
																		  this.currentPaintElementPropertyGrid});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PaintElementCollectionEditorForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Load += new System.EventHandler(this.PaintElementCollectionEditorForm_Load);
			this.previewGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region EventHandlers
		private void PaintElementCollectionEditorForm_Load( object sender, System.EventArgs e )
		{
			// Single selection lets SelectedIndex and SelectedItem name exactly one element for
			// remove, up and down.
			this.paintElementsListBox.SelectionMode = SelectionMode.One;

			// The form has scaled to its font by now. Mono's grid fits its inner view to itself before
			// scaling it with the rest, which leaves the view wider than the grid and its value buttons
			// out of sight; a resize fits the view again.
			this.currentPaintElementPropertyGrid.Width++;
			this.currentPaintElementPropertyGrid.Width--;

			// The grid borrows the component's site only in design mode; RefreshChart relies on
			// that site to reach the host's change service.
			if ( PaintElements.Component.Site != null &&
				PaintElements.Component.Site.DesignMode )
			{
				this.currentPaintElementPropertyGrid.Site = PaintElements.Component.Site;
			}

			// The snapshot must come before any handler can edit the collection, or Cancel would
			// restore edited state.
			this.OldPaintElements = PaintElements.Clone();
			for ( int i = 0; i < this.PaintElements.Count; i++ )
			{
				this.paintElementsListBox.Items.Add( PaintElements[i] );
			}

			if ( PaintElements != null )
			{
				// Appends a filter that admits all six element types; selecting an element
				// replaces it with that element's own type.
				System.Attribute[] attrs = new System.Attribute[this.currentPaintElementPropertyGrid.BrowsableAttributes.Count + 1];
				this.currentPaintElementPropertyGrid.BrowsableAttributes.CopyTo( attrs, 0 );
				attrs[attrs.Length-1] = new BrowsableForPaintElementTypeAttribute( PaintElementType.SolidFill | PaintElementType.Image | PaintElementType.Hatch | PaintElementType.Gradient | PaintElementType.CustomBrush | PaintElementType.Texture );
				this.currentPaintElementPropertyGrid.BrowsableAttributes = new AttributeCollection( attrs );
				// The chart kind is told by a substring of the component's type name, and the
				// matching Web or Win browsable filter is appended; other names get neither.
				String sType = PaintElements.Component.GetType().ToString();
				if (sType.IndexOf("UltraWebChart") >= 0)
				{
					if (this.currentPaintElementPropertyGrid.BrowsableAttributes != null)
					{
						attrs = new System.Attribute[this.currentPaintElementPropertyGrid.BrowsableAttributes.Count + 1];
						this.currentPaintElementPropertyGrid.BrowsableAttributes.CopyTo( attrs, 0 );
						attrs[attrs.Length-1] = new WebBrowsableAttribute( true );
						this.currentPaintElementPropertyGrid.BrowsableAttributes = new AttributeCollection( attrs );
					}
				}
				else if (sType.IndexOf("UltraWinChart") >= 0)
				{
					if (this.currentPaintElementPropertyGrid.BrowsableAttributes != null)
					{
						attrs = new System.Attribute[this.currentPaintElementPropertyGrid.BrowsableAttributes.Count + 1];
						this.currentPaintElementPropertyGrid.BrowsableAttributes.CopyTo( attrs, 0 );
						attrs[attrs.Length-1] = new WinBrowsableAttribute( true );
						this.currentPaintElementPropertyGrid.BrowsableAttributes = new AttributeCollection( attrs );
					}
				}
			}
		}

		private void paintElementsListBox_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// A null SelectedItem, as after the last element is removed, leaves the grid's object
			// as it was.
			PaintElement paintElement = this.paintElementsListBox.SelectedItem as PaintElement;
			if ( paintElement != null )
			{
				this.currentPaintElementPropertyGrid.SelectedObject = paintElement;
				this.previewPictureBox.Invalidate();
			}
		}

		private void addPaintElementButton_Click( object sender, System.EventArgs e )
		{
			PaintElement paintElement = new PaintElement();
			this.PaintElements.Add( paintElement );
			// Items.Add returns the new index, and selecting it fires SelectedIndexChanged, which
			// loads the new element into the grid and preview.
			this.paintElementsListBox.SelectedIndex = this.paintElementsListBox.Items.Add( paintElement );
			this.RefreshChart();
		}

		private void removePaintElementButton_Click( object sender, System.EventArgs e )
		{
			int selected = this.paintElementsListBox.SelectedIndex;
			if ( selected >= 0 )
			{
                // Removed from the collection by reference first, since the list box's
                // SelectedItem is gone once the item leaves the list.
                this.PaintElements.Remove( (PaintElement)this.paintElementsListBox.SelectedItem );
				this.paintElementsListBox.Items.Remove( this.paintElementsListBox.SelectedItem );
				int count = this.paintElementsListBox.Items.Count;

				// Keeps the same position selected, or the new last one when the last was removed:
				// removing index 2 of 3 leaves 2 items and selects index 1. With no items left,
				// index -1 clears the selection.
				if ( selected < count )
				{
					this.paintElementsListBox.SelectedIndex = selected;
				}
				else
				{
					this.paintElementsListBox.SelectedIndex = count - 1;
				}

				if ( count == 0 )
				{
					this.currentPaintElementPropertyGrid.SelectedObject = null;
				}
				else
				{
					// Called directly so the grid and preview show whatever element now sits at
					// the selected position.
					paintElementsListBox_SelectedIndexChanged( this, null );
				}
				this.paintElementsListBox.Refresh();
			}
			RefreshChart();
		}

		private void cmdCancel_Click( object sender, System.EventArgs e )
		{
			// The same collection instance is refilled, so the owner's reference to it stays
			// valid.
			this.PaintElements.Clear();
			foreach ( PaintElement pe in this.OldPaintElements )
			{
				this.PaintElements.Add( pe );
			}

			this.RefreshChart();
		}

		private void upButton_Click( object sender, System.EventArgs e )
		{
			int selected = this.paintElementsListBox.SelectedIndex;
			if ( selected > 0 )
			{
				// The list box and the collection are moved at the same index: selecting index 2
				// moves that element to index 1 in both.
				this.paintElementsListBox.Items.RemoveAt( selected );
				PaintElement item = PaintElements[selected];
				PaintElements.RemoveAt( selected );
				PaintElements.Insert( selected - 1, item );
				this.paintElementsListBox.Items.Insert( selected - 1, item );
				this.paintElementsListBox.SelectedIndex = selected-1;
			}
		}

		private void downButton_Click( object sender, System.EventArgs e )
		{
			int selected = this.paintElementsListBox.SelectedIndex;
			// The last item cannot move down: with 4 items only indices 0 to 2 qualify.
			if ( selected >= 0 && selected < this.paintElementsListBox.Items.Count-1 )
			{
				this.paintElementsListBox.Items.RemoveAt( selected );
				PaintElement item = PaintElements[selected];
				PaintElements.RemoveAt( selected );
				PaintElements.Insert( selected + 1, item );
				this.paintElementsListBox.Items.Insert( selected + 1, item );
				this.paintElementsListBox.SelectedIndex = selected+1;
			}
		}

		/// <summary>
		/// Always drops the chart's layer cache; the designer is told of the change only when the
		/// grid holds a design-mode site.
		/// </summary>
		private void RefreshChart()
		{
			IComponent wcChart = null;
			if ( this.currentPaintElementPropertyGrid.Site != null &&
				this.currentPaintElementPropertyGrid.Site.DesignMode )
			{				
				wcChart = this.currentPaintElementPropertyGrid.Site.Component;
			}

			this.PaintElements.Component.Invalidate( CacheLevel.LayerLevelCache );

            if ( wcChart != null )
			{
				TypeDescriptor.Refresh( wcChart );
				IComponentChangeService cc = (IComponentChangeService)this.currentPaintElementPropertyGrid.Site.GetService( typeof( IComponentChangeService ) );
				PropertyDescriptorCollection pc = TypeDescriptor.GetProperties( this.currentPaintElementPropertyGrid.Site.Component );
				PropertyDescriptor pd = pc.Find( "PaintElements", false );
				// Reports the clone as the old value and the live collection as the new one, so
				// the host can record the change.
				cc.OnComponentChanged( this.currentPaintElementPropertyGrid.Site.Component, pd, this.OldPaintElements, this.PaintElements );
			}
		}

		private void currentPaintElementPropertyGrid_PropertyValueChanged( object s, PropertyValueChangedEventArgs e )
		{
			// The grid reports the new value of whichever property changed, so a location or
			// element type change re-filters the visible properties.
			if ( e.ChangedItem.Value is LocationType )
			{
				UpdatePropertyGridBrowsableAttributes( (LocationType)e.ChangedItem.Value );
			}
			else if ( e.ChangedItem.Value is PaintElementType )
			{
				UpdatePropertyGridBrowsableAttributes( (PaintElementType)e.ChangedItem.Value );
				// Mono's grid keeps its rows when BrowsableAttributes changes; they are built again.
				this.currentPaintElementPropertyGrid.Refresh();
				// Rebuilds the list so entries redraw their text for the new type.
				RefreshListBox();
			}
			this.previewPictureBox.Invalidate();
			RefreshChart();
		}

		private void RefreshListBox()
		{
			// Re-adding the same objects makes the list box read each item's text again; the
			// selection is then restored by reference.
			object item = this.paintElementsListBox.SelectedItem;
			object[] items = new object[this.paintElementsListBox.Items.Count];
			this.paintElementsListBox.Items.CopyTo( items, 0 );
			this.paintElementsListBox.Items.Clear();
			this.paintElementsListBox.Items.AddRange( items );
			this.paintElementsListBox.SelectedItem = item;
		}

		private void okButton_Click( object sender, System.EventArgs e )
		{
			// The button's DialogResult closes the dialog; this sends the final change
			// notification first.
			RefreshChart();
		}

		private void currentPaintElementPropertyGrid_SelectedObjectsChanged( object sender, System.EventArgs e )
		{
			PaintElement def = this.currentPaintElementPropertyGrid.SelectedObject as PaintElement;
			if ( def != null )
			{
				// Each newly selected element narrows the grid to the properties of its own
				// element type.
				this.UpdatePropertyGridBrowsableAttributes( def.ElementType );
			}
		}

		private void UpdatePropertyGridBrowsableAttributes( LocationType locationType )
		{
			// Replaces the location-type filter in place, keeping the count; if the collection
			// holds no such attribute, nothing is replaced.
			System.Attribute[] attrs = new System.Attribute[this.currentPaintElementPropertyGrid.BrowsableAttributes.Count];
			this.currentPaintElementPropertyGrid.BrowsableAttributes.CopyTo( attrs, 0 );
			for ( int i = 0; i < attrs.Length; i++ )
			{
				if ( attrs[i] is BrowsableForLocationTypeAttribute )
				{
					attrs[i] = new BrowsableForLocationTypeAttribute( locationType );
				}
			}
			this.currentPaintElementPropertyGrid.BrowsableAttributes = new AttributeCollection( attrs );
		}

		private void showPreview_CheckedChanged( object sender, System.EventArgs e )
		{
			// Only hides the preview; the picture box still paints while hidden.
			this.previewGroupBox.Visible = this.showPreview.Checked;
		}

		private void previewPictureBox_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			PaintElement pe = this.currentPaintElementPropertyGrid.SelectedObject as PaintElement;
			if ( pe != null )
			{
                // The brush is sized to the whole preview, so a gradient or texture stays whole when
                // only part of the preview is repainted.
                Brush brush = PaintElement.GetBrush( pe, this.previewPictureBox.ClientRectangle );
                // A transparent brush is detected by reference and handled by clearing instead of
                // filling.
                if ( brush != Brushes.Transparent )
                {
                    e.Graphics.FillRectangle( brush, e.ClipRectangle );
                }
                else
                {
                    e.Graphics.Clear( Color.Transparent );
                }
				
			}	
		}

		private void UpdatePropertyGridBrowsableAttributes( PaintElementType paintElementType )
		{
			// Swaps the element-type filter appended in Load for one naming only the given type,
			// so the grid shows just that type's properties.
			System.Attribute[] attrs = new System.Attribute[this.currentPaintElementPropertyGrid.BrowsableAttributes.Count];
			this.currentPaintElementPropertyGrid.BrowsableAttributes.CopyTo( attrs, 0 );
			for ( int i = 0; i < attrs.Length; i++ )
			{
				if ( attrs[i] is BrowsableForPaintElementTypeAttribute )
				{
					attrs[i] = new BrowsableForPaintElementTypeAttribute( paintElementType );
				}
			}
			this.currentPaintElementPropertyGrid.BrowsableAttributes = new AttributeCollection( attrs );
		}
		#endregion EventHandlers
	}
}
