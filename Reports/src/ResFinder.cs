using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace DevExpress.XtraReports {
	/// <summary>
	/// Marks the assembly and namespace under which the toolbox bitmaps are embedded.
	/// </summary>
	public class ResFinder {
	}
}
namespace DevExpress.XtraReports.UI {
	/// <summary>
	/// Names, by type name, the designer a control has in the report designer.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public class XRDesignerAttribute : Attribute {
		string designerTypeName;

		public XRDesignerAttribute(string designerTypeName) {
			this.designerTypeName = designerTypeName;
		}
		public string DesignerTypeName { get { return designerTypeName; } }
	}
	/// <summary>
	/// Names the event of a control type that a script property handles.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class EventScriptAttribute : Attribute {
		Type type;
		string eventName;

		public EventScriptAttribute(Type type, string eventName) {
			this.type = type;
			this.eventName = eventName;
		}
		public Type Type { get { return type; } }
		public string EventName { get { return eventName; } }
	}
}
namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// Edits a script as multiline text.
	/// </summary>
	public class ScriptEditor : UITypeEditor {
		MultilineStringEditor editor = new MultilineStringEditor();

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return editor.GetEditStyle(context);
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			return editor.EditValue(context, provider, value);
		}
	}
}
