/*
 * Two view-info classes, one for a floating dock window form and one for a docked dock window
 * control, override the same pair of factory methods so both return Office2003 title bar and tab
 * bar elements. Their constructors only pass their arguments to the base class.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Objects;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.Forms;

namespace DevExpress.XtraBars.ViewInfo {
    public class Office2003FloatingDockWindowControlFormViewInfo : FloatingDockWindowControlFormViewInfo {
        public Office2003FloatingDockWindowControlFormViewInfo(BarManager manager, BarDrawParameters parameters, ControlForm controlForm) : base(manager, parameters, controlForm) {
        }
        public override TitleBarEl CreateTitleBarInstance() {
            // The title bar is built from the manager that was passed to the constructor.
            return new Office2003DockWindowTitleBarEl(Manager);
        }

        public override TabBarEl CreateTabBarInstance(BarDockWindow dockWindow) {
            // The tab bar element is tied to the given dock window, not to the manager.
            return new Office2003TabBarEl(dockWindow);
        }

    }
    /// <summary>
    /// Mirrors the floating variant, so both dock states get the same element types.
    /// </summary>
    public class Office2003DockedDockWindowControlViewInfo : DockedDockWindowControlViewInfo {
        public Office2003DockedDockWindowControlViewInfo(BarManager manager, BarDrawParameters drawParameters, CustomControl control): base(manager, drawParameters, control) {
        }
        public override TitleBarEl CreateTitleBarInstance() {
            return new Office2003DockWindowTitleBarEl(Manager);
        }
        public override TabBarEl CreateTabBarInstance(BarDockWindow dockWindow) {
            return new Office2003TabBarEl(dockWindow);
        }
    }
}
