/*
 * Dock panel base that gets its design control as a tree view from a subclass and passes
 * expand-all and collapse-all on to that tree.
 */
using DevExpress.XtraBars.Docking;
using System.Windows.Forms;
namespace DevExpress.XtraReports.UserDesigner
{
    public abstract class TreeViewDesignDockPanel : DesignDockPanel
    {
        /// <summary>
        /// Null until CreateDesignControl runs, so ExpandAll and CollapseAll do nothing before
        /// then.
        /// </summary>
        TreeView treeView;
        protected abstract TreeView CreateTreeViewDesignControl();
        public TreeViewDesignDockPanel(DockManager dockManager, DockingStyle dock) : base(dockManager, dock)
        {
        }
        public TreeViewDesignDockPanel()
        {
        }
        public void ExpandAll()
        {
            if (treeView != null)
                treeView.ExpandAll();
        }
        public void CollapseAll()
        {
            if (treeView != null)
                treeView.CollapseAll();
        }
        protected override IDesignControl CreateDesignControl()
        {
            treeView = CreateTreeViewDesignControl();
            // Throws InvalidCastException unless the subclass's tree view also implements
            // IDesignControl.
            return (IDesignControl)treeView;
        }
    }
}
