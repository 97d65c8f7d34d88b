/*
 * Drives the chart's design-time editors without a real property grid. GridHost serves as the
 * editor's context, service provider and editor service. Edit looks up the property's UITypeEditor
 * and calls EditValue. When that editor opens a drop-down or a modal dialog, GridHost hands the
 * control or form to the User callback, which plays the user by selecting items, pressing keys
 * through Key or clicking buttons. The tests cover list drop-downs, the shadow angle control, the
 * alignment, axis and event editors, the paint element converter, ProxyBase loading, and the
 * collection dialogs for annotations, skin elements, effects and overrides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Example;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Effects;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;
using Xunit;

namespace Chart.Tests
{
	/// <summary>
	/// Stands in for the property grid: the context, the service provider and the editor service;
	/// User plays the user's part while a drop-down or dialog is open.
	/// </summary>
	internal class GridHost : ITypeDescriptorContext, IWindowsFormsEditorService
	{
		public object Instance { get; set; }
		/// <summary>
		/// Found by name among the instance's properties; a wrong name leaves it null.
		/// </summary>
		public PropertyDescriptor PropertyDescriptor { get; set; }
		public IContainer Container { get { return null; } }
		/// <summary>
		/// Must be set before Edit whenever the editor opens UI; it runs inside DropDownControl, or
		/// from the dialog's Shown event.
		/// </summary>
		public Action<Control> User;
		/// <summary>
		/// Changes counts OnComponentChanged calls and Closes counts CloseDropDown calls, so tests
		/// can tell whether an editor committed a value and closed its drop-down.
		/// </summary>
		public int Changes, Closes;
		public DialogResult Result;

		public GridHost(object instance, string property)
		{
			Instance = instance;
			PropertyDescriptor = TypeDescriptor.GetProperties(instance)[property];
		}

		public object Edit(object value)
		{
			// The host passes itself as both the context and the service provider.
			UITypeEditor editor = (UITypeEditor)PropertyDescriptor.GetEditor(typeof(UITypeEditor));
			return editor.EditValue(this, this, value);
		}

		public bool OnComponentChanging() { return true; }
		public void OnComponentChanged() { Changes++; }
		/// <summary>
		/// Only the editor service is offered; any other service request gets null.
		/// </summary>
		public object GetService(Type type) { return type == typeof(IWindowsFormsEditorService) ? this : null; }
		public void CloseDropDown() { Closes++; }
		/// <summary>
		/// The drop-down is synchronous: the whole user action happens inside this call, and
		/// returning ends the drop-down.
		/// </summary>
		public void DropDownControl(Control control) { User(control); }

		public DialogResult ShowDialog(Form form)
		{
			// The callback runs once the form is on screen. If it did not close the form, closing
			// it here lets ShowDialog return, with Cancel as the result of a plain Close.
			form.Shown += delegate { User(form); if (form.Visible) form.Close(); };
			Result = form.ShowDialog();
			return Result;
		}

		/// <summary>
		/// Presses a key in the control's focused part the way Mono's drop-down hands it over: the
		/// key-down message goes straight to that part's window, never through ProcessDialogKey.
		/// </summary>
		public static void Key(Control control, Keys key)
		{
			// Walks down through containers to the active child, or the first one, so the key
			// reaches the innermost focused control.
			while (control is ContainerControl && control.Controls.Count > 0)
				control = ((ContainerControl)control).ActiveControl ?? control.Controls[0];
			// 0x100 is the Windows WM_KEYDOWN message, with the key code in wParam.
			Message down = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
			control.WindowTarget.OnMessage(ref down);
		}

		/// <summary>
		/// Depth first: a control's children are searched before its later siblings, and the first
		/// control of type T with a matching name, or any name when name is null, wins.
		/// </summary>
		public static T Find<T>(Control parent, string name = null) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T && (name == null || c.Name == name)) return (T)c;
				T inner = Find<T>(c, name);
				if (inner != null) return inner;
			}
			return null;
		}
	}

	public class EditorTests
	{
		/// <summary>
		/// Selects the list item showing the text and presses Enter, or Escape when text is null.
		/// </summary>
		private static Action<Control> PickFromList(string text)
		{
			return c =>
			{
				ListBox list = GridHost.Find<ListBox>(c);
				// Escape is sent after moving the selection, so a passing test shows that Escape
				// discards a changed selection.
				if (text == null) { list.SelectedIndex = 0; GridHost.Key(c, Keys.Escape); return; }
				// IndexOf gives -1 when no item shows the text, which clears the selection.
				list.SelectedIndex = list.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(text);
				GridHost.Key(c, Keys.Enter);
			};
		}

		[Fact]
		public void ChartTypeEditorOnTheExampleControlPicksATypeAndEscapeKeepsTheOld()
		{
			ChartControl chart = new ChartControl();
			GridHost host = new GridHost(chart, "ChartType");
			Assert.Equal(UITypeEditorEditStyle.DropDown, ((UITypeEditor)host.PropertyDescriptor.GetEditor(typeof(UITypeEditor))).GetEditStyle(host));

			host.User = c =>
			{
				Assert.IsType<ChartTypeCtrl>(c);
				// The drop-down opens with the current value, ColumnChart, already selected.
				Assert.Equal(ChartType.ColumnChart, GridHost.Find<ListBox>(c).SelectedItem);
				PickFromList("StackColumnChart")(c);
			};
			Assert.Equal(ChartType.StackColumnChart, host.Edit(ChartType.ColumnChart));
			// Enter commits once and closes the drop-down once.
			Assert.Equal(1, host.Changes);
			Assert.Equal(1, host.Closes);

			host.User = PickFromList(null);
			Assert.Equal(ChartType.LineChart, host.Edit(ChartType.LineChart));
			// Escape returns the old value; it closes the drop-down but reports no change.
			Assert.Equal(1, host.Changes);
			Assert.Equal(2, host.Closes);
		}

		[Fact]
		public void PaintElementListEditorsReturnThePickedValue()
		{
			PaintElement pe = new PaintElement();
			// Each case gives the property, the starting value, the item text to pick and the
			// value expected back; numeric lists are matched by their text.
			var cases = new (string property, object old, string pick, object picked)[]
			{
				("Texture", TexturePresets.LightGrain, "CustomImage", TexturePresets.CustomImage),
				("Hatch", FillHatchStyle.None, "None", FillHatchStyle.None),
				("FillGradientStyle", GradientStyle.None, "Circular", GradientStyle.Circular),
				("FillOpacity", (byte)255, "128", (byte)128),
				("StrokeWidth", 1, "4", 4),
			};
			foreach (var t in cases)
			{
				GridHost host = new GridHost(pe, t.property);
				host.User = c =>
				{
					c.CreateControl();
					// Creating the handle and drawing the control to a bitmap runs its drawing
					// code before the pick.
					using (Bitmap bitmap = new Bitmap(c.Width, c.Height)) c.DrawToBitmap(bitmap, c.ClientRectangle);
					PickFromList(t.pick)(c);
				};
				Assert.Equal(t.picked, host.Edit(t.old));
				host.User = PickFromList(null);
				// Escape on the same list gives back the old value.
				Assert.Equal(t.old, host.Edit(t.old));
			}
		}

		/// <summary>
		/// The pixels of a 16 x 16 square filled with the brush.
		/// </summary>
		private static int[] Pixels(Brush brush)
		{
			// Returns 256 ARGB values row by row: index i is pixel (i % 16, i / 16).
			using (Bitmap bitmap = new Bitmap(16, 16))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					g.FillRectangle(brush, 0, 0, 16, 16);
				return Enumerable.Range(0, 256).Select(i => bitmap.GetPixel(i % 16, i / 16).ToArgb()).ToArray();
			}
		}

		[Fact]
		public void AHatchPaintElementDrawsThePatternPickedInTheHatchDropDown()
		{
			PaintElement pe = new PaintElement(Color.Black, Color.White);
			pe.ElementType = PaintElementType.Hatch;
			GridHost host = new GridHost(pe, "Hatch");
			object[] items = null;
			// Only records the listed items, then escapes without picking.
			host.User = c => { items = GridHost.Find<ListBox>(c).Items.Cast<object>().ToArray(); PickFromList(null)(c); };
			host.Edit(pe.Hatch);
			// Distinct counts values, not names, since several HatchStyle names share a value; the
			// one extra item is the leading None.
			Assert.Equal(Enum.GetValues(typeof(HatchStyle)).Cast<int>().Distinct().Count() + 1, items.Length);
			foreach (object item in items.Skip(1))
			{
				HatchStyle style = (HatchStyle)Enum.Parse(typeof(HatchStyle), item.ToString());
				// Each listed item's value is its HatchStyle value plus 2; HatchStyle.Horizontal,
				// 0, is listed as 2.
				Assert.Equal((int)style + 2, (int)item);
				host.User = PickFromList(item.ToString());
				pe.Hatch = (FillHatchStyle)host.Edit(pe.Hatch);
				// The element's brush must match, pixel for pixel, a HatchBrush of that style with
				// Fill as the foreground and FillStopColor as the background.
				using (Brush expected = new HatchBrush(style, pe.Fill, pe.FillStopColor))
					Assert.Equal(Pixels(expected), Pixels(PaintElement.GetBrush(pe, new Rectangle(0, 0, 16, 16))));
			}
		}

		[Fact]
		public void LineEditorsListTheirEnumValues()
		{
			// The host only serves as the context here; the editors below are constructed directly
			// instead of taken from this property.
			GridHost host = new GridHost(new PaintElement(), "StrokeWidth");
			host.User = c =>
			{
				// The list holds every LineCapStyle value, in enum order.
				Assert.Equal(Enum.GetValues(typeof(LineCapStyle)).Cast<object>(), GridHost.Find<ListBox>(c).Items.Cast<object>());
				PickFromList("ArrowAnchor")(c);
			};
			Assert.Equal(LineCapStyle.ArrowAnchor, new LineCapStyleEditor().EditValue(host, host, LineCapStyle.NoAnchor));
			host.User = PickFromList("Dash");
			Assert.Equal(LineDrawStyle.Dash, new LineStyleEditor().EditValue(host, host, LineDrawStyle.Solid));
		}

		[Fact]
		public void ShadowControlTurnsTheAngleByKeysAndByClick()
		{
			GridHost host = new GridHost(new PaintElement(), "StrokeWidth");
			ShadowControlEditor editor = new ShadowControlEditor();
			// Two Left presses take 30 to 60, 15 degrees a press, and Enter commits.
			host.User = c => { GridHost.Key(c, Keys.Left); GridHost.Key(c, Keys.Left); GridHost.Key(c, Keys.Enter); };
			Assert.Equal(60, editor.EditValue(host, host, 30));
			host.User = c => { GridHost.Key(c, Keys.Right); GridHost.Key(c, Keys.Escape); };
			// Right changes the angle, but Escape gives back the old 30.
			Assert.Equal(30, editor.EditValue(host, host, 30));
			// a click straight above the centre is 90 degrees, left of it 180, below -90
			foreach (var (x, y, angle) in new[] { (70, 5, 90), (2, 71, 180), (70, 138, -90) })
			{
				// OnMouseUp is protected, so it is invoked by reflection with a left-button
				// release at the point.
				host.User = c => typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
				Assert.Equal(angle, editor.EditValue(host, host, 0));
			}
		}

		[Fact]
		public void ContentAlignmentAxesAndEventEditorsReturnTheirValues()
		{
			GridHost host = new GridHost(new PaintElement(), "StrokeWidth");
			// Clicking the named button commits its alignment at once.
			host.User = c => GridHost.Find<Button>(c, "BottomRight").PerformClick();
			Assert.Equal(ContentAlignment.BottomRight, new Infragistics.UltraChart.Resources.Editor.ContentAlignmentEditor().EditValue(host, host, ContentAlignment.TopLeft));
			// Enter on the active button picks MiddleCenter.
			host.User = c => { ((ContainerControl)c).ActiveControl = GridHost.Find<Button>(c, "MiddleCenter"); GridHost.Key(c, Keys.Enter); };
			Assert.Equal(ContentAlignment.MiddleCenter, new Infragistics.UltraChart.Resources.Editor.ContentAlignmentEditor().EditValue(host, host, ContentAlignment.TopLeft));
			// Escape keeps TopLeft.
			host.User = c => GridHost.Key(c, Keys.Escape);
			Assert.Equal(ContentAlignment.TopLeft, new Infragistics.UltraChart.Resources.Editor.ContentAlignmentEditor().EditValue(host, host, ContentAlignment.TopLeft));

			// the check list turns the ...Visible flags on and off and leaves the other flags
			int old = AxisStyle.MathStyleLog | AxisStyle.MajorTickVisible;
			host.User = c =>
			{
				CheckedListBox list = GridHost.Find<CheckedListBox>(c);
				Assert.True(list.GetItemChecked(list.Items.IndexOf("MajorTickVisible")));
				list.SetItemChecked(list.Items.IndexOf("MajorTickVisible"), false);
				list.SetItemChecked(list.Items.IndexOf("AxisLineVisible"), true);
				GridHost.Key(c, Keys.Enter);
			};
			// MajorTickVisible is cleared and AxisLineVisible set, while MathStyleLog passes
			// through untouched.
			Assert.Equal(AxisStyle.MathStyleLog | AxisStyle.AxisLineVisible, new AxesVisiblityEditor().EditValue(host, host, old));

			CSOMEventControlEditor events = new CSOMEventControlEditor();
			host.User = c => { GridHost.Find<TextBox>(c).Text = "onClick"; GridHost.Key(c, Keys.Enter); };
			// Text typed into the box is committed by Enter and dropped by Escape.
			Assert.Equal("onClick", events.EditValue(host, host, "old"));
			host.User = c => { GridHost.Find<TextBox>(c).Text = "typed"; GridHost.Key(c, Keys.Escape); };
			Assert.Equal("old", events.EditValue(host, host, "old"));
		}

		[Fact]
		public void PaintElementConverterExpandsOnlyThePropertiesOfTheElementType()
		{
			PaintElement pe = new PaintElement();
			pe.ElementType = PaintElementType.Hatch;
			TypeConverter converter = TypeDescriptor.GetConverter(pe);
			Assert.True(converter.GetPropertiesSupported());
			// The hatch type lists Hatch but not FillGradientStyle.
			var names = converter.GetProperties(null, pe, new Attribute[] { BrowsableAttribute.Yes }).Cast<PropertyDescriptor>().Select(p => p.Name).ToList();
			Assert.Contains("Hatch", names);
			Assert.Contains("ElementType", names);
			Assert.DoesNotContain("FillGradientStyle", names);
			pe.ElementType = PaintElementType.Gradient;
			// After switching to a gradient the lists trade places; this call passes no attribute
			// filter.
			names = converter.GetProperties(null, pe, null).Cast<PropertyDescriptor>().Select(p => p.Name).ToList();
			Assert.Contains("FillGradientStyle", names);
			Assert.DoesNotContain("Hatch", names);
		}

		[Fact]
		public void ProxyBaseCreatesTheNamedClassOrReportsWhy()
		{
			// The first argument names the assembly and the second the class's full name; the next
			// call passes constructor parameter types and arguments.
			ProxyBase proxy = new ProxyBase("Chart", "Infragistics.UltraChart.Resources.Appearance.PaintElement");
			Assert.False(proxy.Error);
			Assert.IsType<PaintElement>(proxy.Instance);

			proxy = new ProxyBase("Chart", "Infragistics.UltraChart.Resources.Appearance.PaintElement",
				null, new[] { typeof(Color) }, new object[] { Color.Red });
			Assert.False(proxy.Error);
			Assert.Equal(Color.Red, ((PaintElement)proxy.Instance).Fill);

			proxy = new ProxyBase("No.Such.Design", "X");
			Assert.True(proxy.Error);
			Assert.Null(proxy.Instance);
			// A missing assembly is reported through Error and a message naming it, and no
			// instance is made.
			Assert.Contains("No.Such.Design", proxy.Message);

			proxy = new ProxyBase("Chart", "No.Such.Class");
			Assert.True(proxy.Error);
			Assert.False(string.IsNullOrEmpty(proxy.Message));

			proxy = new ChartWizardProxy("No.Such.Design, Version=1.0");
			Assert.True(proxy.Error);
			// The wizard proxy, given a versioned name, reports that other versions were tried as
			// well.
			Assert.EndsWith("Attempts to get any other version also failed.", proxy.Message);
		}
			#region Collection dialogs

		/// <summary>
		/// Clicks the dialog's button of that name.
		/// </summary>
		private static void Click(Control form, string button)
		{
			// Finds the button by control name, not by its caption.
			GridHost.Find<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// Clicks the item of the Add button's menu (the menu itself pops up modally).
		/// </summary>
		private static void Menu(Control form, string item)
		{
			((MenuItem)form.GetType().GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
		}

		/// <summary>
		/// The colour the screen shows at the middle of the control once pending paints are done.
		/// </summary>
		private static int OnScreen(Control control)
		{
			// DoEvents lets pending paint messages run first. The screen copy reads the real
			// screen, so the control must be visible and uncovered.
			Application.DoEvents();
			using (Bitmap bitmap = new Bitmap(1, 1))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					g.CopyFromScreen(control.PointToScreen(new Point(control.Width / 2, control.Height / 2)), Point.Empty, bitmap.Size);
				return bitmap.GetPixel(0, 0).ToArgb();
			}
		}

		private static string[] Shown(object component, PropertyGrid grid)
		{
			// Filters with the grid's own BrowsableAttributes, so the names match the rows the
			// grid would list.
			return TypeDescriptor.GetProperties(component, grid.BrowsableAttributes.Cast<Attribute>().ToArray())
				.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
		}

		[Fact]
		public void AnnotationDialogAddsMovesRemovesAndShowsOnlyFittingProperties()
		{
			ChartControl chart = new ChartControl();
			BoxAnnotation box = new BoxAnnotation();
			box.Location.Type = LocationType.Pixels;
			AnnotationCollection annotations = chart.Annotations.Annotations;
			annotations.Add(box);
			GridHost host = new GridHost(chart.Annotations, "Annotations");
			host.User = f =>
			{
				ListBox list = GridHost.Find<ListBox>(f, "annotationsListBox");
				PropertyGrid grid = GridHost.Find<PropertyGrid>(f);
				Assert.Equal(new object[] { box }, list.Items.Cast<object>());
				list.SelectedIndex = 0;
				Assert.Same(box, grid.SelectedObject);
				Assert.Contains("LocationX", Shown(box.Location, grid));
				// A pixel-located annotation offers LocationX but not Row.
				Assert.DoesNotContain("Row", Shown(box.Location, grid));

				foreach (string item in new[] { "Line", "Ellipse", "Callout", "Box", "LineImage" })
					Menu(f, "add" + item + "AnnotationMenuItem");
				LineImageAnnotation added = Assert.IsType<LineImageAnnotation>(grid.SelectedObject);
				Assert.Contains("Row", Shown(added.Location, grid));
				// The new line-image annotation's location offers Row and not LocationX, and
				// Offset stays hidden while the offset mode is not Manual.
				Assert.DoesNotContain("LocationX", Shown(added.Location, grid));
				Assert.DoesNotContain("Offset", Shown(added, grid));
				LineAnnotation line = (LineAnnotation)annotations[1];
				line.OffsetMode = LocationOffsetMode.Manual;
				list.SelectedIndex = 1;
				// Switching the line's offset mode to Manual makes Offset appear.
				Assert.Contains("Offset", Shown(line, grid));

				Click(f, "upButton");
				Click(f, "downButton");
				Click(f, "downButton");
				list.SelectedIndex = 0;
				// Up moves the selected line to index 0, and two Downs move it to index 2.
				// Removing index 0, the original box, leaves ellipse, line, callout, box, line
				// image.
				Click(f, "removeAnnotationButton");
				// The list mirrors the live collection while the dialog is open.
				Assert.Equal(list.Items.Cast<object>(), annotations.Cast<object>());
				Click(f, "okButton");
			};
			// The dialog edits the collection in place and returns the same instance.
			Assert.Same(annotations, host.Edit(annotations));
			Assert.Equal(DialogResult.OK, host.Result);
			Assert.Equal(new[] { typeof(EllipseAnnotation), typeof(LineAnnotation), typeof(CalloutAnnotation), typeof(BoxAnnotation), typeof(LineImageAnnotation) },
				annotations.Cast<object>().Select(a => a.GetType()));
		}

		[Fact]
		public void PaintElementDialogPreviewsAndEditsTheSkin()
		{
			ChartControl chart = new ChartControl();
			PaintElementCollection pes = chart.Skin.PEs;
			PaintElement first = new PaintElement(Color.Red);
			pes.Add(first);
			GridHost host = new GridHost(chart.Skin, "PEs");
			host.User = f =>
			{
				ListBox list = GridHost.Find<ListBox>(f, "paintElementsListBox");
				PictureBox preview = GridHost.Find<PictureBox>(f);
				list.SelectedIndex = 0;
				using (Bitmap bitmap = new Bitmap(preview.Width, preview.Height))
				{
					preview.DrawToBitmap(bitmap, preview.ClientRectangle);
					// The preview of the selected red element is red at its centre.
					Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(preview.Width / 2, preview.Height / 2).ToArgb());
				}
				Click(f, "addPaintElementButton");
				Assert.Equal(2, pes.Count);
				// Add puts a new element at the end and selects it in the grid.
				Assert.Same(pes[1], GridHost.Find<PropertyGrid>(f).SelectedObject);
				// Picking an element with the keys shows it in the preview on screen.
				GridHost.Key(list, Keys.Up);
				// Up selects the red element again and the screen preview turns red; Down moves to
				// the new element and away from red.
				Assert.Equal(Color.Red.ToArgb(), OnScreen(preview));
				GridHost.Key(list, Keys.Down);
				Assert.NotEqual(Color.Red.ToArgb(), OnScreen(preview));

				GridHost.Find<CheckBox>(f, "showPreview").Checked = false;
				// Unchecking showPreview hides the whole preview group.
				Assert.False(GridHost.Find<GroupBox>(f, "previewGroupBox").Visible);
				// Up moves the new element to index 0, which leaves the red one at index 1.
				Click(f, "upButton");
				Click(f, "okButton");
			};
			Assert.Same(pes, host.Edit(pes));
			Assert.Equal(2, pes.Count);
			Assert.Same(first, pes[1]);
		}

		[Fact]
		public void EffectsDialogAddsEachKindAndReorders()
		{
			ChartControl chart = new ChartControl();
			EffectsCollection effects = chart.Effects.Effects;
			GridHost host = new GridHost(chart.Effects, "Effects");
			host.User = f =>
			{
				foreach (string item in new[] { "ThreeD", "Gradient", "Shadow", "Texture" })
					Menu(f, "add" + item + "EffectMenuItem");
				Assert.IsType<TextureEffect>(GridHost.Find<PropertyGrid>(f).SelectedObject);
				ListBox list = GridHost.Find<ListBox>(f, "effectsListBox");
				list.SelectedIndex = 0;
				// Down swaps ThreeD with Gradient. Removing index 2, the shadow, leaves gradient,
				// ThreeD, texture.
				Click(f, "downButton");
				list.SelectedIndex = 2;
				Click(f, "removeEffectButton");
				Click(f, "okButton");
			};
			Assert.Same(effects, host.Edit(effects));
			Assert.Equal(new[] { typeof(GradientEffect), typeof(ThreeDEffect), typeof(TextureEffect) }, effects.Cast<object>().Select(e => e.GetType()));
		}

		/// <summary>
		/// The grid's row at the path of labels, its rows unfolded on the way; null when missing.
		/// </summary>
		internal static GridItem Row(PropertyGrid grid, params string[] path)
		{
			// Climbs to the root first, since the selected row may be anywhere in the tree, then
			// expands each row on the way and takes its child by label.
			GridItem row = grid.SelectedGridItem;
			while (row.Parent != null)
				row = row.Parent;
			foreach (string label in path)
			{
				row.Expanded = true;
				row = row.GridItems[label];
			}
			return row;
		}

		/// <summary>
		/// Selects the grid's row at the path, types the text into it and presses Enter, which the
		/// dialog's message loop offers as a dialog key before it hands it to the text box.
		/// </summary>
		private static void Type(PropertyGrid grid, string text, params string[] path)
		{
			Row(grid, path).Select();
			// The grid's in-place edit box is its only TextBox found first under it.
			TextBox box = GridHost.Find<TextBox>(grid);
			box.Text = text;
			Message enter = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
			// As in the dialog's message loop, Enter is offered to PreProcessMessage first and
			// reaches the box's window only if that did not handle it.
			if (!box.PreProcessMessage(ref enter))
				box.WindowTarget.OnMessage(ref enter);
		}

		[Fact]
		public void EachDialogsGridKeepsItsRowsAndValueButtonsInside()
		{
			ChartControl chart = new ChartControl();
			chart.Annotations.Annotations.Add(new BoxAnnotation());
			chart.Skin.PEs.Add(new PaintElement(Color.Blue));
			chart.Effects.Effects.Add(new ShadowEffect(chart));
			foreach (var (owner, property) in new (object, string)[] { (chart.Annotations, "Annotations"), (chart.Skin, "PEs"), (chart.Effects, "Effects") })
			{
				GridHost host = new GridHost(owner, property);
				host.User = f =>
				{
					GridHost.Find<ListBox>(f).SelectedIndex = 0;
					PropertyGrid grid = GridHost.Find<PropertyGrid>(f);
					// Each visible control inside the grid, however deeply nested, must lie fully
					// within the grid's client area on screen.
					Rectangle inside = grid.RectangleToScreen(grid.ClientRectangle);
					void Within(Control parent)
					{
						foreach (Control c in parent.Controls)
						{
							Assert.False(c.Visible && !inside.Contains(c.RectangleToScreen(c.ClientRectangle)), c + " " + c.Bounds);
							Within(c);
						}
					}
					Within(grid);
				};
				// The callback ignores the value; the dialog is opened for the owner's property.
				host.Edit(null);
			}
		}

		[Fact]
		public void ATypeChangedInTheDialogsGridChangesItsRowsAtOnce()
		{
			ChartControl chart = new ChartControl();
			chart.Annotations.Annotations.Add(new BoxAnnotation());
			chart.Skin.PEs.Add(new PaintElement(Color.Blue));
			// Each case holds the path to the type row, the value to type into it, and the path of
			// a row that should appear only after the type changes.
			var dialogs = new (object owner, string property, string[] type, string typed, string[] shown)[]
			{
				(chart.Annotations, "Annotations", new[] { "Misc", "Location", "Type" }, "Pixels", new[] { "Misc", "Location", "LocationX" }),
				(chart.Skin, "PEs", new[] { "Misc", "ElementType" }, "Hatch", new[] { "Misc", "Hatch" }),
			};
			foreach (var d in dialogs)
			{
				GridHost host = new GridHost(d.owner, d.property);
				host.User = f =>
				{
					GridHost.Find<ListBox>(f).SelectedIndex = 0;
					PropertyGrid grid = GridHost.Find<PropertyGrid>(f);
					Assert.Null(Row(grid, d.shown));
					Type(grid, d.typed, d.type);
					// The new row must be there at once, without reselecting the item.
					Assert.NotNull(Row(grid, d.shown));
				};
				host.Edit(null);
			}
		}

		[Fact]
		public void CancelRestoresEachCollection()
		{
			ChartControl chart = new ChartControl();
			chart.Annotations.Annotations.Add(new BoxAnnotation());
			chart.Skin.PEs.Add(new PaintElement(Color.Blue) { Texture = TexturePresets.CustomImage });
			chart.Effects.Effects.Add(new ShadowEffect(chart));
			// Each case gives the add action, the remove button, the live list, the property to
			// edit, and the text to type into it.
			var dialogs = new (object owner, string property, Action<Control> change, string remove, System.Collections.IList list, string edited, string typed)[]
			{
				(chart.Annotations, "Annotations", f => Menu(f, "addEllipseAnnotationMenuItem"), "removeAnnotationButton", chart.Annotations.Annotations, "Width", "50"),
				(chart.Skin, "PEs", f => Click(f, "addPaintElementButton"), "removePaintElementButton", chart.Skin.PEs, "Fill", "Orange"),
				(chart.Effects, "Effects", f => Menu(f, "addGradientEffectMenuItem"), "removeEffectButton", chart.Effects.Effects, "Offset", "20"),
			};
			foreach (var d in dialogs)
			{
				Type kept = d.list[0].GetType();
				// The first item's type and edited value are saved before the dialog opens so they
				// can be compared after Cancel.
				PropertyDescriptor edited = TypeDescriptor.GetProperties(d.list[0])[d.edited];
				object old = edited.GetValue(d.list[0]);
				GridHost host = new GridHost(d.owner, d.property);
				host.User = f =>
				{
					GridHost.Find<ListBox>(f).SelectedIndex = 0;
					Type(GridHost.Find<PropertyGrid>(f), d.typed, "Misc", d.edited);
					// The typed value lands in the live item at once, so Cancel has a change to
					// undo.
					Assert.NotEqual(old, edited.GetValue(d.list[0]));
					d.change(f);
					GridHost.Find<ListBox>(f).SelectedIndex = 0;
					Click(f, d.remove);
					// After one add and the removal of the first item, a single item remains.
					Assert.Single(d.list);
					Click(f, "cancelButton");
				};
				host.Edit(d.list);
				Assert.Equal(DialogResult.Cancel, host.Result);
				Assert.Single(d.list);
				Assert.IsType(kept, d.list[0]);
				// Cancel restores one item of the original type with its original value.
				Assert.Equal(old, edited.GetValue(d.list[0]));
			}
			// The custom-image texture of the skin element also survives the Cancel.
			Assert.Equal(TexturePresets.CustomImage, chart.Skin.PEs[0].Texture);
		}

		[Fact]
		public void OverridesEditorAddsAnOverride()
		{
			ChartControl chart = new ChartControl();
			OverrideCollection overrides = chart.Override.Overrides;
			GridHost host = new GridHost(chart.Override, "Overrides");
			host.User = f =>
			{
				// The buttons are found by caption, with the & of the mnemonic stripped from
				// "&Add".
				AllButtons(f).First(b => b.Text.Replace("&", "") == "Add").PerformClick();
				AllButtons(f).First(b => b.Text == "OK").PerformClick();
			};
			Assert.Same(overrides, host.Edit(overrides));
			// The new override is left as the collection's only item.
			Assert.IsType<Override>(Assert.Single(overrides.Cast<object>()));
		}

		private static System.Collections.Generic.IEnumerable<Button> AllButtons(Control c)
		{
			// Yields every Button under c at any depth, each before the buttons nested inside it.
			foreach (Control child in c.Controls)
			{
				if (child is Button) yield return (Button)child;
				foreach (Button b in AllButtons(child)) yield return b;
			}
		}

		#endregion Collection dialogs
	}
}
