using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// A text box for the name of the client-side script function that handles a chart event on a
	/// web page. Enter keeps the text typed; Escape keeps the old value.
	/// </summary>
	[ToolboxItem(false)]
	public class CSOMEventControl : ChartEditorControlBase
	{
		#region Fields

		private TextBox textBox;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Builds the text box for the editor that shows it.
		/// </summary>
		public CSOMEventControl(ChartUIEditorBase editor) : base(editor)
		{
			textBox = new TextBox();
			textBox.Dock = DockStyle.Fill;
			Controls.Add(textBox);
			Size = new Size(200, textBox.PreferredHeight);
		}

		#endregion Constructor

		#region Value

		/// <summary>
		/// Shows the current function name.
		/// </summary>
		public override void SetValue(object val)
		{
			base.SetValue(val);
			textBox.Text = val == null ? "" : val.ToString();
			textBox.SelectAll();
			ActiveControl = textBox;
		}

		/// <summary>
		/// Enter keeps the text, Escape closes without a change.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter)
			{
				base.SetValue(textBox.Text);
				Ok();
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
