using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// A dial that sets an angle in degrees, counter-clockwise from the right, in steps of 15,
	/// showing a sample text with its shadow turned to the angle. A click on the dial picks the
	/// angle there; the arrow keys turn it and Enter picks it; Escape keeps the old value.
	/// </summary>
	[ToolboxItem(false)]
	public class ShadowControl : ChartEditorControlBase
	{
		#region Fields

		private const int Step = 15;
		private int angle;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Builds the dial for the editor that shows it.
		/// </summary>
		public ShadowControl(ChartUIEditorBase editor) : base(editor)
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Size = new Size(140, 140);
		}

		#endregion Constructor

		#region Value

		/// <summary>
		/// Loads the angle; a value that is not an int counts as 0.
		/// </summary>
		public override void SetValue(object val)
		{
			base.SetValue(val);
			angle = val is int ? (int)val : 0;
			Invalidate();
		}

		private void Pick()
		{
			base.SetValue(angle);
			Ok();
		}

		/// <summary>
		/// The angle, in steps, of the line from the dial's centre to the point, between -165 and 180.
		/// </summary>
		private int AngleAt(Point p)
		{
			double degrees = Math.Atan2(Height / 2 - p.Y, p.X - Width / 2) * 180 / Math.PI;
			int snapped = (int)Math.Round(degrees / Step) * Step;
			return snapped <= -180 ? snapped + 360 : snapped;
		}

		#endregion Value

		#region Input

		/// <summary>
		/// Dragging with the button down turns the dial.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left)
			{
				angle = AngleAt(e.Location);
				Invalidate();
			}
		}

		/// <summary>
		/// Releasing the button picks the angle under it.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left)
				return;
			angle = AngleAt(e.Location);
			Pick();
		}

		/// <summary>
		/// Mono's drop-down hands the keys pressed in the dial straight to it and never calls
		/// ProcessDialogKey, so they are passed to it here.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			e.Handled = e.Handled || ProcessDialogKey(e.KeyData);
		}

		/// <summary>
		/// Left and Right turn the dial by a step, Enter picks, Escape closes.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Left:
				case Keys.Up:
					angle += Step;
					Invalidate();
					return true;
				case Keys.Right:
				case Keys.Down:
					angle -= Step;
					Invalidate();
					return true;
				case Keys.Enter:
					Pick();
					return true;
				case Keys.Escape:
					Cancel();
					return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		#endregion Input

		#region Painting

		/// <summary>
		/// Draws the dial, the line to the angle and the turned sample text with its shadow.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			float cx = Width / 2f, cy = Height / 2f, r = Math.Min(cx, cy) - 4;
			g.DrawEllipse(SystemPens.ControlDark, cx - r, cy - r, 2 * r, 2 * r);
			for (int a = 0; a < 360; a += 45)
			{
				double rad = a * Math.PI / 180;
				g.DrawLine(SystemPens.ControlDark, cx + (float)Math.Cos(rad) * (r - 5), cy - (float)Math.Sin(rad) * (r - 5),
					cx + (float)Math.Cos(rad) * r, cy - (float)Math.Sin(rad) * r);
			}
			double at = angle * Math.PI / 180;
			g.DrawLine(SystemPens.Highlight, cx, cy, cx + (float)Math.Cos(at) * r, cy - (float)Math.Sin(at) * r);

			GraphicsState state = g.Save();
			g.TranslateTransform(cx, cy);
			g.RotateTransform(-angle);
			string text = angle + "\u00b0";
			SizeF size = g.MeasureString(text, Font);
			g.DrawString(text, Font, Brushes.Silver, -size.Width / 2 + 2, -size.Height / 2 + 2);
			g.DrawString(text, Font, SystemBrushes.WindowText, -size.Width / 2, -size.Height / 2);
			g.Restore(state);
		}

		#endregion Painting
	}
}
