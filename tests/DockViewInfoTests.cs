/*
 * Checks that the floating and docked Office 2003 dock-window view infos both build Office 2003
 * title and tab bar elements tied to the given manager and dock window, while the plain docked
 * view info builds the base element types.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.Objects;
using DevExpress.XtraBars.ViewInfo;
using Xunit;

namespace Tests {
	public class DockViewInfoTests {
		[Fact]
		public void FloatingAndDockedMakeTheSameOffice2003Elements() {
			BarManager manager = new BarManager();
			BarDockWindow dockWindow = new BarDockWindow();
			DockWindowViewInfo[] viewInfos = {
				new Office2003FloatingDockWindowControlFormViewInfo(manager, new BarDrawParameters(), new ControlForm()),
				new Office2003DockedDockWindowControlViewInfo(manager, new BarDrawParameters(), new CustomControl())
			};
			// Each call to CreateTitleBarInstance must return a new element, so the view info
			// never hands back a cached one.
			foreach(DockWindowViewInfo viewInfo in viewInfos) {
				TitleBarEl titleBar = viewInfo.CreateTitleBarInstance();
				TabBarEl tabBar = viewInfo.CreateTabBarInstance(dockWindow);
				Assert.IsType<Office2003DockWindowTitleBarEl>(titleBar);
				Assert.Same(manager, titleBar.Manager);
				Assert.NotSame(titleBar, viewInfo.CreateTitleBarInstance());
				Assert.IsType<Office2003TabBarEl>(tabBar);
				Assert.Same(dockWindow, tabBar.DockWindow);
			}
			DockWindowViewInfo plain = new DockedDockWindowControlViewInfo(manager, new BarDrawParameters(), new CustomControl());
			Assert.IsType<TitleBarEl>(plain.CreateTitleBarInstance());
			Assert.IsType<TabBarEl>(plain.CreateTabBarInstance(dockWindow));
		}
	}
}
