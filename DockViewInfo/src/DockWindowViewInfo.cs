using DevExpress.XtraBars;
using DevExpress.XtraBars.Objects;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.Forms;

namespace DevExpress.XtraBars.ViewInfo {
	/// <summary>
	/// What a dock window's view info is drawn with.
	/// </summary>
	public class BarDrawParameters {
	}
	/// <summary>
	/// The caption strip of a dock window.
	/// </summary>
	public class TitleBarEl {
		BarManager manager;

		public TitleBarEl(BarManager manager) {
			this.manager = manager;
		}
		public BarManager Manager { get { return manager; } }
	}
	/// <summary>
	/// The tab strip of a dock window holding several bars.
	/// </summary>
	public class TabBarEl {
		BarDockWindow dockWindow;

		public TabBarEl(BarDockWindow dockWindow) {
			this.dockWindow = dockWindow;
		}
		public BarDockWindow DockWindow { get { return dockWindow; } }
	}
	public class Office2003DockWindowTitleBarEl : TitleBarEl {
		public Office2003DockWindowTitleBarEl(BarManager manager) : base(manager) {
		}
	}
	public class Office2003TabBarEl : TabBarEl {
		public Office2003TabBarEl(BarDockWindow dockWindow) : base(dockWindow) {
		}
	}
	/// <summary>
	/// The view info of a dock window, floating or docked: it makes the window's elements.
	/// </summary>
	public class DockWindowViewInfo {
		BarManager manager;

		protected DockWindowViewInfo(BarManager manager) {
			this.manager = manager;
		}
		public BarManager Manager { get { return manager; } }
		public virtual TitleBarEl CreateTitleBarInstance() {
			return new TitleBarEl(Manager);
		}
		public virtual TabBarEl CreateTabBarInstance(BarDockWindow dockWindow) {
			return new TabBarEl(dockWindow);
		}
	}
	public class FloatingDockWindowControlFormViewInfo : DockWindowViewInfo {
		public FloatingDockWindowControlFormViewInfo(BarManager manager, BarDrawParameters parameters, ControlForm controlForm) : base(manager) {
		}
	}
	public class DockedDockWindowControlViewInfo : DockWindowViewInfo {
		public DockedDockWindowControlViewInfo(BarManager manager, BarDrawParameters drawParameters, CustomControl control) : base(manager) {
		}
	}
}
