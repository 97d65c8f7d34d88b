using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Nine buttons in a square, one for each content alignment, the current one highlighted. A
	/// click, or Enter, picks the alignment of the button; Escape keeps the old value.
	/// </summary>
	[ToolboxItem(false)]
	public class ContentAlignmentCtrl : ChartEditorControlBase
	{
		#region Fields

		private static readonly ContentAlignment[] alignments = new ContentAlignment[]
		{
			ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
			ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
			ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight
		};

		private const int Cell = 28;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Builds the buttons for the editor that shows them; each is named after its alignment.
		/// </summary>
		public ContentAlignmentCtrl(ChartUIEditorBase editor) : base(editor)
		{
			for (int i = 0; i < alignments.Length; i++)
			{
				Button button = new Button();
				button.Name = alignments[i].ToString();
				button.Tag = alignments[i];
				button.FlatStyle = FlatStyle.Flat;
				button.Bounds = new Rectangle(2 + (i % 3) * Cell, 2 + (i / 3) * Cell, Cell - 2, Cell - 2);
				button.Click += new EventHandler(button_Click);
				Controls.Add(button);
			}
			Size = new Size(3 * Cell + 4, 3 * Cell + 4);
		}

		#endregion Constructor

		#region Value

		/// <summary>
		/// Highlights the button of the current alignment.
		/// </summary>
		public override void SetValue(object val)
		{
			base.SetValue(val);
			foreach (Control button in Controls)
			{
				button.BackColor = button.Tag.Equals(val) ? SystemColors.Highlight : SystemColors.Control;
				if (button.Tag.Equals(val))
					ActiveControl = button;
			}
		}

		private void button_Click(object sender, EventArgs e)
		{
			base.SetValue(((Control)sender).Tag);
			Ok();
		}

		/// <summary>
		/// Enter picks the focused button's alignment, Escape closes without a change.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter && ActiveControl != null)
			{
				button_Click(ActiveControl, EventArgs.Empty);
				return true;
			}
			if (keyData == Keys.Escape)
			{
				Cancel();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		#endregion Value
	}
}
