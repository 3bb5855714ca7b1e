/*
 * Designers for report components. The shared base caches the host in Initialize and builds its
 * smart-tag lists lazily, once, from RegisterActionLists; each subclass only chooses which lists
 * to add. XRControlDesigner edits data bindings and announces each change on the DataBindings
 * property. ReportDesigner is the root designer: it creates one MenuCommandHandler, publishes it
 * as a host service for the design view's field drops, and creates the ReportDesignView on first
 * request. Every designer reaches that view through the root designer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// The designer of a report component; its action lists are those RegisterActionLists adds.
	/// </summary>
	public class XRComponentDesigner : ComponentDesigner {
		/// <summary>
		/// Set in Initialize; members that use the host depend on Initialize having run first.
		/// </summary>
		protected IDesignerHost fDesignerHost;
		DesignerActionListCollection actionLists;

		public override void Initialize(IComponent component) {
			base.Initialize(component);
			fDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
		}
		public override DesignerActionListCollection ActionLists {
			get {
				// Built on first access and then reused, so RegisterActionLists runs at most once
				// per designer.
				if(actionLists == null) {
					actionLists = new DesignerActionListCollection();
					RegisterActionLists(actionLists);
				}
				return actionLists;
			}
		}
		/// <summary>
		/// Adds nothing by default. Overrides here do not call the base method, so a subclass shows
		/// only its own lists.
		/// </summary>
		protected virtual void RegisterActionLists(DesignerActionListCollection list) {
		}
		/// <summary>
		/// The view of the report being designed.
		/// </summary>
		internal ReportDesignView DesignView {
			// Requires the root component's designer to be an IRootDesigner whose default view is
			// a ReportDesignView, as ReportDesigner provides.
			get { return (ReportDesignView)((IRootDesigner)fDesignerHost.GetDesigner(fDesignerHost.RootComponent)).GetView(ViewTechnology.Default); }
		}
	}
	public class XRControlDesigner : XRComponentDesigner {
		protected XRControl XRControl { get { return (XRControl)Component; } }
		/// <summary>
		/// The binding of the control's property, or DesignBinding.Null.
		/// </summary>
		public DesignBinding GetDesignBinding(string propertyName) {
			XRBinding binding = XRControl.DataBindings[propertyName];
			// An unbound property is reported as DesignBinding.Null, never as null.
			return binding != null ? new DesignBinding(binding) : DesignBinding.Null;
		}
		/// <summary>
		/// Binds the control's property as the design binding says; a null one unbinds it.
		/// </summary>
		public void SetBinding(string propertyName, DesignBinding value) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(XRControl)["DataBindings"];
			// Raised before any edit so the host can record the old bindings.
			RaiseComponentChanging(property);
			XRBinding binding = XRControl.DataBindings[propertyName];
			if(binding != null)
				XRControl.DataBindings.Remove(binding);
			// Both null and a Null design binding leave the property unbound.
			if(value != null && !value.IsNull)
				XRControl.DataBindings.Add(new XRBinding(propertyName, value.DataSource, value.DataMember));
			// Passes the removed binding as the old value and the current one as the new value;
			// either can be null. Unbinding, for example, reports the old binding changing to
			// null.
			RaiseComponentChanged(property, binding, XRControl.DataBindings[propertyName]);
		}
	}
	/// <summary>
	/// A text control's designer: its default action edits the text in place.
	/// </summary>
	public abstract class XRTextControlDesigner : XRControlDesigner {
		protected abstract InplaceEditorTextBase GetInplaceEditor(string text, bool selectAll);
		public override void DoDefaultAction() {
			ReportDesignView view = DesignView;
			// Opens the editor over the control's bounds in the view, with the current text fully
			// selected so typing replaces it.
			GetInplaceEditor(XRControl.Text, true).Show(view, view.GetControlBounds(XRControl));
		}
	}
	public class XRCheckBoxDesigner : XRControlDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new XRCheckBoxDesignerActionList(this));
		}
	}
	public class XRPictureBoxDesigner : XRControlDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new XRPictureBoxDesignerActionList1(this));
			list.Add(new XRPictureBoxDesignerActionList2(this));
			list.Add(new XRPictureBoxDesignerActionList3(this));
		}
	}
	public class XRZipCodeDesigner : XRControlDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new XRZipCodeDesignerActionList(this));
		}
	}
	public class XRRichTextBoxDesigner : XRControlDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new XRRichTextBoxDesignerActionList(this));
		}
	}
	public class XRPageInfoDesigner : XRControlDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new XRPageInfoDesignerActionList(this));
		}
	}
	public class SubreportDesigner : XRControlDesigner {
		/// <summary>
		/// Defaults to 10 rows; the setter accepts any value without checks.
		/// </summary>
		int previewRowCount = 10;

		/// <summary>
		/// How many rows of the report source the designer previews.
		/// </summary>
		public int PreviewRowCount { get { return previewRowCount; } set { previewRowCount = value; } }
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new XRSubReportDesignerActionList1(this));
			list.Add(new XRSubReportDesignerActionList2(this));
		}
	}
	public class BandDesigner : XRComponentDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new BandDesignerActionList1(this));
			list.Add(new BandDesignerActionList2(this));
		}
	}
	public class DetailBandDesigner : BandDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			// Replaces, rather than extends, BandDesigner's two lists, because the base method is
			// not called.
			list.Add(new DetailBandDesignerActionList1(this));
			list.Add(new DetailBandDesignerActionList2(this));
		}
	}
	public class GroupHeaderBandDesigner : BandDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new GroupHeaderBandDesignerActionList(this));
		}
	}
	public class GroupFooterBandDesigner : BandDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new GroupFooterBandDesignerActionList(this));
		}
	}
	public class ReportFooterBandDesigner : BandDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new ReportFooterBandDesignerActionList(this));
		}
	}
	public class DetailReportBandDesigner : XRComponentDesigner {
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			// Uses the same second list as the root report designer, so detail reports and the
			// root report share those items.
			list.Add(new ReportBaseDesignerActionList1(this));
			list.Add(new ReportBaseDesignerActionList2(this));
		}
	}
	/// <summary>
	/// The root designer of a report: its view is the design view.
	/// </summary>
	public class ReportDesigner : XRComponentDesigner, IRootDesigner {
		ReportDesignView view;
		MenuCommandHandler menuCommandHandler;

		/// <summary>
		/// True when the host is the end-user designer's (an XRDesignPanel's).
		/// </summary>
		public static bool IsEndUserDesigner(IDesignerHost host) {
			// Detects the panel by whether the host offers an XRDesignPanel service.
			return host != null && host.GetService(typeof(XRDesignPanel)) != null;
		}
		XtraReport Report { get { return (XtraReport)Component; } }
		public override void Initialize(IComponent component) {
			// The base call runs first because it sets fDesignerHost, which the handler needs.
			base.Initialize(component);
			menuCommandHandler = new MenuCommandHandler(fDesignerHost);
			// Published so ReportDesignView.DropField can find this same handler through the host.
			fDesignerHost.AddService(typeof(MenuCommandHandler), menuCommandHandler);
		}
		ViewTechnology[] IRootDesigner.SupportedTechnologies { get { return new ViewTechnology[] { ViewTechnology.Default }; } }
		/// <summary>
		/// One view per designer, created on first request with the same host.
		/// </summary>
		object IRootDesigner.GetView(ViewTechnology technology) {
			if(view == null)
				view = new ReportDesignView(fDesignerHost);
			return view;
		}
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new RootReportDesignerActionList(this));
			list.Add(new ReportBaseDesignerActionList2(this));
		}
		/// <summary>
		/// The lists related to the report's data: the relations of its data member.
		/// </summary>
		public ObjectNameCollection GetRelationNames() {
			ObjectNameCollection names = new ObjectNameCollection();
			if(Report.DataSource == null)
				return names;
			// Relation paths are prefixed with the report's data member. A member of "Customers"
			// and a list property "Orders" give "Customers.Orders"; an empty member gives just
			// "Orders".
			string prefix = Report.DataMember.Length > 0 ? Report.DataMember + "." : string.Empty;
			foreach(PropertyDescriptor property in DataMemberHelper.GetItemProperties(Report.DataSource, Report.DataMember)) {
				// Only properties whose type is an IList count as relations; a null data source
				// gives an empty collection.
				if(typeof(IList).IsAssignableFrom(property.PropertyType))
					names.Add(new ObjectName(prefix + property.Name, property.DisplayName));
			}
			return names;
		}
		protected override void Dispose(bool disposing) {
			if(disposing && view != null) {
				view.Dispose();
				view = null;
			}
			if(disposing && menuCommandHandler != null) {
				// The service is removed before the handler is disposed, so the host never hands
				// out a disposed handler.
				fDesignerHost.RemoveService(typeof(MenuCommandHandler));
				menuCommandHandler.Dispose();
				menuCommandHandler = null;
			}
			base.Dispose(disposing);
		}
	}
}
