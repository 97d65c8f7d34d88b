using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// A drop-down list of the values a property can take, each drawn with a small sample. A click
	/// or Enter picks the value under the cursor and closes the drop-down; Escape closes it and
	/// keeps the old value.
	/// </summary>
	[ToolboxItem(false)]
	public class ListPickerCtrl : ChartEditorControlBase
	{
		#region Fields

		private ListBox list;

		/// <summary>
		/// Width of the sample drawn before each item's name.
		/// </summary>
		protected const int SampleWidth = 40;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Builds the list for the editor that shows it.
		/// </summary>
		public ListPickerCtrl(ChartUIEditorBase editor) : base(editor)
		{
			list = new ListBox();
			list.Dock = DockStyle.Fill;
			list.BorderStyle = BorderStyle.None;
			list.IntegralHeight = false;
			list.DrawMode = DrawMode.OwnerDrawFixed;
			list.ItemHeight = 18;
			list.DrawItem += new DrawItemEventHandler(list_DrawItem);
			list.MouseClick += new MouseEventHandler(list_MouseClick);
			Controls.Add(list);
			Size = new Size(180, 120);
		}

		#endregion Constructor

		#region Values

		/// <summary>
		/// The values offered for the property's current value: by default every value of its
		/// enum type.
		/// </summary>
		protected virtual IEnumerable GetItems(object current)
		{
			Type type = current != null ? current.GetType() : null;
			if (type == null && Context != null && Context.PropertyDescriptor != null)
				type = Context.PropertyDescriptor.PropertyType;
			if (type != null && type.IsEnum)
				return Enum.GetValues(type);
			return new object[0];
		}

		/// <summary>
		/// The name shown for an item.
		/// </summary>
		protected virtual string GetText(object item)
		{
			return item.ToString();
		}

		/// <summary>
		/// Draws the sample of an item in the given rectangle; by default nothing, and the name
		/// takes the whole row.
		/// </summary>
		protected virtual bool DrawSample(Graphics g, Rectangle bounds, object item)
		{
			return false;
		}

		/// <summary>
		/// Loads the list and selects the current value.
		/// </summary>
		public override void SetValue(object val)
		{
			base.SetValue(val);
			list.Items.Clear();
			foreach (object item in GetItems(val))
			{
				int index = list.Items.Add(item);
				if (item.Equals(val))
					list.SelectedIndex = index;
			}
			Height = Math.Min(Math.Max(list.Items.Count, 1), 12) * list.ItemHeight + 4;
		}

		#endregion Values

		#region Picking

		private void Pick()
		{
			if (list.SelectedItem == null)
				return;
			base.SetValue(list.SelectedItem);
			Ok();
		}

		private void list_MouseClick(object sender, MouseEventArgs e)
		{
			int index = list.IndexFromPoint(e.Location);
			if (index < 0)
				return;
			list.SelectedIndex = index;
			Pick();
		}

		/// <summary>
		/// Enter picks the selected value; Escape closes and keeps the old one.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter)
			{
				Pick();
				return true;
			}
			if (keyData == Keys.Escape)
			{
				Cancel();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void list_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0)
				return;
			object item = list.Items[e.Index];
			Rectangle text = e.Bounds;
			Rectangle sample = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, SampleWidth - 4, e.Bounds.Height - 4);
			if (DrawSample(e.Graphics, sample, item))
			{
				e.Graphics.DrawRectangle(SystemPens.ControlDark, sample);
				text.X += SampleWidth;
				text.Width -= SampleWidth;
			}
			TextRenderer.DrawText(e.Graphics, GetText(item), e.Font, text, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			e.DrawFocusRectangle();
		}

		#endregion Picking
	}
}
