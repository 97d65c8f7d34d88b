using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// A check list of the parts of an axis that can be shown (the AxisStyle flags named
	/// ...Visible) over an int of AxisStyle flags. OK, or Enter, keeps the checked parts and the
	/// value's other flags; Escape keeps the old value.
	/// </summary>
	[ToolboxItem(false)]
	public class AxesVisiblityCtrl : ChartEditorControlBase
	{
		#region Fields

		private CheckedListBox checkList;
		private Button okButton;
		private ArrayList flags = new ArrayList();

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Builds the check list and the OK button for the editor that shows them.
		/// </summary>
		public AxesVisiblityCtrl(ChartUIEditorBase editor) : base(editor)
		{
			checkList = new CheckedListBox();
			checkList.Dock = DockStyle.Fill;
			checkList.CheckOnClick = true;
			checkList.IntegralHeight = false;
			okButton = new Button();
			okButton.Name = "okButton";
			okButton.Text = "OK";
			okButton.Dock = DockStyle.Bottom;
			okButton.Click += new EventHandler(okButton_Click);
			foreach (FieldInfo field in typeof(AxisStyle).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (field.Name.EndsWith("Visible"))
				{
					flags.Add((int)field.GetValue(null));
					checkList.Items.Add(field.Name);
				}
			}
			Controls.Add(checkList);
			Controls.Add(okButton);
			Size = new Size(180, flags.Count * 18 + okButton.Height + 8);
		}

		#endregion Constructor

		#region Value

		/// <summary>
		/// Checks the parts the flags show.
		/// </summary>
		public override void SetValue(object val)
		{
			base.SetValue(val);
			int style = val is int ? (int)val : 0;
			for (int i = 0; i < flags.Count; i++)
				checkList.SetItemChecked(i, (style & (int)flags[i]) != 0);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			int style = GetValue() is int ? (int)GetValue() : 0;
			for (int i = 0; i < flags.Count; i++)
			{
				if (checkList.GetItemChecked(i))
					style |= (int)flags[i];
				else
					style &= ~(int)flags[i];
			}
			base.SetValue(style);
			Ok();
		}

		/// <summary>
		/// Enter keeps the checked parts, Escape closes without a change.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter)
			{
				okButton_Click(this, EventArgs.Empty);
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
