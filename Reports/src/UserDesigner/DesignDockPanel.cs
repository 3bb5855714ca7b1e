using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	/// <summary>
	/// A dock panel of the report designer: it hosts the design control it makes and hands it
	/// the design panel.
	/// </summary>
	public abstract class DesignDockPanel : DockPanel {
		IDesignControl designControl;
		XRDesignPanel xrDesignPanel;

		protected DesignDockPanel() {
		}
		protected DesignDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) {
		}
		protected abstract IDesignControl CreateDesignControl();
		IDesignControl DesignControl {
			get {
				if(designControl == null) {
					designControl = CreateDesignControl();
					((Control)designControl).Dock = DockStyle.Fill;
					Controls.Add((Control)designControl);
				}
				return designControl;
			}
		}
		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			set {
				xrDesignPanel = value;
				DesignControl.XRDesignPanel = value;
			}
		}
	}
	/// <summary>
	/// The field list: the members of the report's data source as a tree, from which a field is
	/// dragged onto a band.
	/// </summary>
	public class FieldListDockPanel : TreeViewDesignDockPanel {
		public FieldListDockPanel() {
		}
		public FieldListDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock) {
			Text = ReportLocalizer.GetString(ReportStringId.UD_Title_FieldList);
		}
		protected override TreeView CreateTreeViewDesignControl() {
			return new FieldListTreeView();
		}
	}
	/// <summary>
	/// Lists the data members of the opened report's data source; each node's tag is its full
	/// data member, which a drag carries.
	/// </summary>
	[ToolboxItem(false)]
	public class FieldListTreeView : TreeView, IDesignControl {
		XRDesignPanel xrDesignPanel;

		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			set {
				if(xrDesignPanel != null)
					xrDesignPanel.ReportStateChanged -= new ReportStateEventHandler(OnReportStateChanged);
				xrDesignPanel = value;
				if(xrDesignPanel != null)
					xrDesignPanel.ReportStateChanged += new ReportStateEventHandler(OnReportStateChanged);
				FillNodes();
			}
		}
		void OnReportStateChanged(object sender, ReportStateEventArgs e) {
			if(e.ReportState == ReportState.Opened)
				FillNodes();
		}
		void FillNodes() {
			Nodes.Clear();
			XtraReport report = xrDesignPanel != null ? xrDesignPanel.Report : null;
			if(report != null && report.DataSource != null)
				AddNodes(Nodes, report.DataSource, report.DataMember, 0);
		}
		static void AddNodes(TreeNodeCollection nodes, object dataSource, string dataMember, int depth) {
			foreach(PropertyDescriptor property in DataMemberHelper.GetItemProperties(dataSource, dataMember)) {
				string member = dataMember.Length > 0 ? dataMember + "." + property.Name : property.Name;
				TreeNode node = nodes.Add(property.DisplayName);
				node.Tag = member;
				if(depth < 3 && typeof(IList).IsAssignableFrom(property.PropertyType))
					AddNodes(node.Nodes, dataSource, member, depth + 1);
			}
		}
		protected override void OnItemDrag(ItemDragEventArgs e) {
			base.OnItemDrag(e);
			DoDragDrop(((TreeNode)e.Item).Tag, DragDropEffects.Copy);
		}
	}
}
