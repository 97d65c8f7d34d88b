using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Data;
using System.Windows.Forms.Design;

namespace Infragistics.UltraChart.Resources.Editor
{
	public class ChartUIEditorBase : UITypeEditor
	{
		public IWindowsFormsEditorService edSvc;

		// The Control type to instantiate and display
		private Type ControlType;
		private ChartEditorControlBase EditorControl;

		/// <summary>
		/// Creates one control per editor instance and reuses it for every edit; ControlType must
		/// derive from ChartEditorControlBase and have a public constructor taking
		/// ChartUIEditorBase, or construction throws.
		/// </summary>
		public ChartUIEditorBase(Type type)
		{
			this.ControlType = type;

			if( ControlType != null )
				this.EditorControl = (ChartEditorControlBase)ControlType.GetConstructor(new Type[]{ typeof(ChartUIEditorBase) }).Invoke( new object[]{ this } );
		}

		/// <summary>
		/// When context, instance, provider or the editor service is missing, no drop-down appears
		/// and the control's last stored value is returned.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object val)
		{
			if(context != null && context.Instance != null && provider != null)
			{
				this.edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if(this.edSvc != null)
				{
					EditorControl.Component = context.Instance;
					EditorControl.Context = context;
					EditorControl.SetValue( val );
           
					// Display the Control in a DropDown
					this.edSvc.DropDownControl(EditorControl);
				}
			}
			// Throws when the editor was built with a null control type, since no control exists.
			return EditorControl.GetValue();
		}

		// Indicates whether the UITypeEditor provides a form-based (modal) dialog, drop down dialog, or no UI dialog.
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	}
	
}
