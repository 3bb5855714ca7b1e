/*
 * Smart-tag lists for report controls. Each list exposes a few of the designed control's
 * properties as its own: the getter reads the control directly, and the setter writes back through
 * SetPropertyValue. GetSortedActionItems picks which of those properties the panel shows, in what
 * order, and under localized labels. The constructor passes the designer's component to
 * DesignerActionList, so Component is the control being edited. The designer is kept for binding
 * work, which goes through XRControlDesigner rather than a plain property set.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// A smart-tag list of a report component's designer; values are set through property
	/// descriptors, so the design surface sees each change.
	/// </summary>
	public class XRComponentDesignerActionList : DesignerActionList {
		/// <summary>
		/// Kept for subclasses that need the designer itself. ControlDesigner downcasts it for
		/// binding calls.
		/// </summary>
		protected XRComponentDesigner designer;

		/// <summary>
		/// The designer's component becomes the list's Component, which every property getter and
		/// setter below acts on.
		/// </summary>
		public XRComponentDesignerActionList(XRComponentDesigner designer) : base(designer.Component) {
			this.designer = designer;
		}
		/// <summary>
		/// A service of the component's site.
		/// </summary>
		public new object GetService(System.Type serviceType) {
			// An unsited component yields null for every service, so callers must accept a missing
			// service.
			return Component.Site != null ? Component.Site.GetService(serviceType) : null;
		}
		protected void SetPropertyValue(string name, object value) {
			SetPropertyValue(Component, name, value);
		}
		/// <summary>
		/// Sets a property of the component or of an object it holds (for which the component is
		/// reported changed).
		/// </summary>
		protected void SetPropertyValue(object target, string name, object value) {
			// A change notice is raised here only for a target that is not a component, and it is
			// raised for the owning component. For a component target this method raises no notice
			// itself and sets the value through its property descriptor.
			IComponentChangeService changeService = target is IComponent ? null : (IComponentChangeService)GetService(typeof(IComponentChangeService));
			if(changeService != null)
				changeService.OnComponentChanging(Component, null);
			// The name must be a property of the target; otherwise the descriptor indexer yields
			// null and the call throws.
			TypeDescriptor.GetProperties(target)[name].SetValue(target, value);
			if(changeService != null)
				changeService.OnComponentChanged(Component, null, null, null);
		}
		/// <summary>
		/// The item binds to the public property of this list that has this name; the label comes
		/// from the localizer.
		/// </summary>
		protected DesignerActionPropertyItem CreatePropertyItem(string name, ReportStringId id) {
			return new DesignerActionPropertyItem(name, ReportLocalizer.GetString(id));
		}
	}
	public class XRControlBaseDesignerActionList : XRComponentDesignerActionList {
		public XRControlBaseDesignerActionList(XRControlDesigner designer) : base(designer) {
		}
		/// <summary>
		/// Valid because the constructor only accepts an XRControlDesigner.
		/// </summary>
		protected XRControlDesigner ControlDesigner { get { return (XRControlDesigner)designer; } }
	}
	public class XRControlTextDesignerActionList : XRControlBaseDesignerActionList {
		public XRControlTextDesignerActionList(XRControlDesigner designer) : base(designer) {
		}
		public string Text {
			get { return ((XRControl)Component).Text; }
			set { SetPropertyValue("Text", value); }
		}
		public DesignBinding TextBinding {
			// Read and written through the control designer, so a binding change is announced on
			// the DataBindings property.
			get { return ControlDesigner.GetDesignBinding("Text"); }
			set { ControlDesigner.SetBinding("Text", value); }
		}
	}
	public class XRLabelDesignerActionList1 : XRControlTextDesignerActionList {
		public XRLabelDesignerActionList1(XRLabelDesigner designer) : base(designer) {
		}
		/// <summary>
		/// Items appear in the panel in the order they are added.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("Text", ReportStringId.STag_Name_Text));
			items.Add(CreatePropertyItem("TextBinding", ReportStringId.STag_Name_DataBinding));
			return items;
		}
	}
	public class XRLabelDesignerActionList2 : XRControlBaseDesignerActionList {
		public XRLabelDesignerActionList2(XRLabelDesigner designer) : base(designer) {
		}
		public bool CanGrow {
			get { return ((XRControl)Component).CanGrow; }
			set { SetPropertyValue("CanGrow", value); }
		}
		public bool WordWrap {
			get { return ((XRControl)Component).WordWrap; }
			set { SetPropertyValue("WordWrap", value); }
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("CanGrow", ReportStringId.STag_Name_CanGrow));
			// The WordWrap property is shown under the Multiline label.
			items.Add(CreatePropertyItem("WordWrap", ReportStringId.STag_Name_Multiline));
			return items;
		}
	}
	public class XRControlStyleDesignerActionList : XRControlBaseDesignerActionList {
		public XRControlStyleDesignerActionList(XRControlDesigner designer) : base(designer) {
		}
		public Font Font {
			get { return ((XRControl)Component).Font; }
			set { SetPropertyValue("Font", value); }
		}
		public Color ForeColor {
			get { return ((XRControl)Component).ForeColor; }
			set { SetPropertyValue("ForeColor", value); }
		}
		public Color BackColor {
			get { return ((XRControl)Component).BackColor; }
			set { SetPropertyValue("BackColor", value); }
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			// Font, fore color and back color are set on the control itself, so each change goes
			// through its property descriptor.
			items.Add(CreatePropertyItem("Font", ReportStringId.STag_Name_Font));
			items.Add(CreatePropertyItem("ForeColor", ReportStringId.STag_Name_ForeColor));
			items.Add(CreatePropertyItem("BackColor", ReportStringId.STag_Name_BackColor));
			return items;
		}
	}
}
