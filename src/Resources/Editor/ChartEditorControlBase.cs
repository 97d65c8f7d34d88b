#region Using directives

using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;

#endregion

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Hosted inside a designer drop-down by ChartUIEditorBase, so it is kept out of the toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class ChartEditorControlBase : System.Windows.Forms.UserControl, IHaveComponent, IUpdateComponent
	{
		private object component;
		private PropertyDescriptor property;
		private ChartUIEditorBase PropEditor = null;
		private ITypeDescriptorContext context = null;

		public ChartEditorControlBase()
		{			
		}

		/// <summary>
		/// ChartUIEditorBase builds every editor control through this constructor signature, so
		/// derived controls must supply a public one taking the editor.
		/// </summary>
		public ChartEditorControlBase(ChartUIEditorBase editor)
		{
			this.PropEditor = editor;
		}

		#region IHaveComponent
		public object Component
		{
			get { return this.component; }
			set { this.component = value; }
		}
		#endregion //IHaveComponent

		#region IHavePropertyDescriptor
		public PropertyDescriptor Property
		{
			get { return this.property; }
			set { this.property = value; }
		}

		public ITypeDescriptorContext Context
		{
			get { return this.context; }
			set { this.context = value; }
		}

		#endregion //IHavePropertyDescriptor

		#region IUpdateComponent
		/// <summary>
		/// Repaints the chart layer and raises a change notification but leaves the drop-down open;
		/// with no Context the designer is not told of the change.
		/// </summary>
		public void Apply()
		{
			if (this.component is IChartComponent)
			{
				((IChartComponent)this.component).Invalidate(CacheLevel.LayerLevelCache);
			}

			if (Context != null)
				Context.OnComponentChanged();
		}

		//Closes the drop down
		public void Cancel()
		{
			if (this.Editor != null)
			{
				this.Editor.edSvc.CloseDropDown();
			}
		}

		//Applies and closes the drop down
		public void Ok()
		{
			//Tell the context that we have made changes
			//
			if (this.Context != null)
				this.Context.OnComponentChanged();

			//Make sure we exist to be closed
			if (this.Editor != null)
			{
				//Close our editor. Send the new value to our UITypeEditor..
				this.Editor.edSvc.CloseDropDown();
                
				// Invalidation follows the close and runs only when an editor exists, unlike
				// Preview, which always invalidates.
				if (this.component is IChartComponent)
				{
					((IChartComponent)this.component).Invalidate(CacheLevel.LayerLevelCache);
				}
			}
		}

		//Just applies our changes without closing anything
		public void Preview()
		{
			//Tell the context that we have made changes
			//
			if (this.Context != null)
				this.Context.OnComponentChanged();

			if (this.component is IChartComponent)
			{
				((IChartComponent)this.component).Invalidate(CacheLevel.LayerLevelCache);
			}

		}


		#endregion //IUpdateComponent

		#region Keys

		private const int WM_KEYDOWN = 0x100;

		/// <summary>
		/// Mono's drop-down hands each key straight to the focused child and never calls
		/// ProcessDialogKey, so Enter and Escape pressed in a child are passed to it here.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			Keys key = (Keys)m.WParam.ToInt32() | ModifierKeys;
			if (m.Msg == WM_KEYDOWN && (key == Keys.Enter || key == Keys.Escape) && ProcessDialogKey(key))
				return true;
			return base.ProcessKeyPreview(ref m);
		}

		#endregion Keys

		public ChartUIEditorBase Editor
		{
			set
			{
				this.PropEditor = value;
			}
			get	
			{
				return PropEditor;
			}
		}

		private object val = null;

		/// <summary>
		/// Derived controls override this pair to load the incoming value and hand back the edited
		/// one; the base simply stores it.
		/// </summary>
		public virtual void SetValue(object val)
		{
			this.val = val;
		}

		public virtual object GetValue()
		{
			return val;
		}
	}
}
