/*
 * Tests the end-user designer's context menus and menu commands against a live form holding a
 * design panel. DesignerForm shows the form, opens the shared test report and pumps messages, so
 * each test works on a created design view. The tests then select a component, pop up a menu or
 * run a command, and check both the bar items' visibility and enabled state and the resulting
 * change to the report. Menus are checked through their bar item links and through the
 * ContextMenuStrip they are shown as.
 */
using System.Collections;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraBars;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class CommandMenuTests {
		/// <summary>
		/// Test fixture owning one panel and one fresh report. Disposing it closes the report
		/// before the form goes away.
		/// </summary>
		internal class DesignerForm : Form {
			public XRDesignPanel Panel = new XRDesignPanel();
			public XtraReport Report = DesignerTests.CreateReport();
			public DesignerForm() {
				Size = new Size(900, 700);
				Panel.Dock = DockStyle.Fill;
				Controls.Add(Panel);
				// The form is shown before the report opens, and DoEvents processes the pending
				// messages, so the view and its tab page exist before View is read.
				Show();
				Panel.OpenReport(Report);
				Application.DoEvents();
			}
			public IDesignerHost Host { get { return (IDesignerHost)Panel.GetService(typeof(IDesignerHost)); } }
			/// <summary>
			/// Assumes the design view is the first control on the first tab page of the panel.
			/// </summary>
			public ReportDesignView View { get { return (ReportDesignView)Panel.ReportTabControl.TabPages[0].Controls[0]; } }
			/// <summary>
			/// The label is the first control of the detail band because CreateReport adds it
			/// before the check box.
			/// </summary>
			public XRControl Label { get { return Report.Bands[BandKind.Detail].Controls[0]; } }
			public void Select(object component) {
				((ISelectionService)Host.GetService(typeof(ISelectionService))).SetSelectedComponents(new object[] { component });
			}
			protected override void Dispose(bool disposing) {
				// Closing the report first tears down the designer host (DesignerTests checks the
				// host service is null afterwards) before the controls are disposed.
				Panel.CloseReport();
				base.Dispose(disposing);
			}
		}
		/// <summary>
		/// Matches by localized caption and searches only the given collection, not nested
		/// submenus, so submenu items need the submenu's own ItemLinks. Returns null when nothing
		/// matches.
		/// </summary>
		static BarItem Item(BarItemLinkCollection links, ReportStringId caption) {
			foreach(BarItemLink link in links) {
				if(link.Item.Caption == ReportLocalizer.GetString(caption))
					return link.Item;
			}
			return null;
		}
		[Fact]
		public void SelectionMenuShowsCommandsAsTheirStatusSaysAndRunsThem() {
			using(DesignerForm form = new DesignerForm()) {
				form.Select(form.Label);
				XtraContextMenu menu = XtraContextMenus.SelectionMenu;
				menu.Show(form.View, new Point(10, 10), form.Host);
				BarItemLinkCollection links = menu.ItemLinks;
				// With a label selected, Bring to Front is shown and enabled, while commands that
				// do not apply to this selection are hidden rather than disabled.
				Assert.Equal(BarItemVisibility.Always, Item(links, ReportStringId.Cmd_BringToFront).Visibility);
				Assert.True(Item(links, ReportStringId.Cmd_BringToFront).Enabled);
				Assert.Equal(BarItemVisibility.Never, Item(links, ReportStringId.Cmd_Cut).Visibility);
				Assert.Equal(BarItemVisibility.Never, Item(links, ReportStringId.Cmd_ViewCode).Visibility);
				Assert.Equal(BarItemVisibility.Never, Item(links, ReportStringId.Cmd_RtfClear).Visibility);
				Assert.Equal(BarItemVisibility.Never, Item(links, ReportStringId.Cmd_TableInsert).Visibility);
				BarSubItem insertBand = (BarSubItem)Item(links, ReportStringId.Cmd_InsertBand);
				// Insert Detail is disabled because the report already has a detail band, while a
				// Report Header can still be added.
				Assert.False(Item(insertBand.ItemLinks, ReportStringId.Cmd_Detail).Enabled);
				Assert.True(Item(insertBand.ItemLinks, ReportStringId.Cmd_ReportHeader).Enabled);
				// The same menu is also shown as a ContextMenuStrip, so Delete must appear among
				// its strip items.
				Assert.Contains(menu.ContextMenuStrip.Items.Cast<ToolStripItem>(), stripItem => stripItem.Text == ReportLocalizer.GetString(ReportStringId.Cmd_Delete));

				XRControl label = form.Label;
				Item(links, ReportStringId.Cmd_BringToFront).PerformClick();
				// The detail band holds the label and a check box, so bringing the label to front
				// moves it from index 0 to the end of the collection.
				Assert.Same(label, form.Report.Bands[BandKind.Detail].Controls[1]);
				Item(insertBand.ItemLinks, ReportStringId.Cmd_ReportHeader).PerformClick();
				Assert.NotNull(form.Report.Bands[BandKind.ReportHeader]);
				menu.ContextMenuStrip.Close();
			}
		}
		[Fact]
		public void InsertDetailReportSubmenuListsTheRelationsOnEachPopup() {
			using(DesignerForm form = new DesignerForm()) {
				form.Select(form.Label);
				XtraContextMenu menu = XtraContextMenus.SelectionMenu;
				// The menu is shown twice to check that the relation submenu is rebuilt on each
				// popup with three entries each time, not added to.
				for(int i = 0; i < 2; i++) {
					menu.Show(form.View, new Point(10, 10), form.Host);
					ToolStripMenuItem stripItem = (ToolStripMenuItem)menu.ContextMenuStrip.Items.Cast<ToolStripItem>().First(item => item.Text == ReportLocalizer.GetString(ReportStringId.Cmd_InsertDetailReport));
					// Dropping down the strip item is what fills the submenu, so the count is read
					// only after ShowDropDown.
					stripItem.ShowDropDown();
					BarSubItem subItem = (BarSubItem)Item(menu.ItemLinks, ReportStringId.Cmd_InsertDetailReport);
					Assert.Equal(3, subItem.ItemLinks.Count);
					Assert.Equal("\"CustomersOrders\"", subItem.ItemLinks[1].Item.Caption);
					// Separators are filtered out because only the captions are compared. Relation
					// names appear quoted and follow the Unbound entry.
					Assert.Equal(new string[] { "Unbound", "\"CustomersOrders\"", "\"CustomersNotes\"" }, stripItem.DropDownItems.Cast<ToolStripItem>().Where(item => !(item is ToolStripSeparator)).Select(item => item.Text).ToArray());
					menu.ContextMenuStrip.Close();
				}
				BarSubItem insertDetailReport = (BarSubItem)Item(menu.ItemLinks, ReportStringId.Cmd_InsertDetailReport);
				insertDetailReport.ItemLinks[2].Item.PerformClick();
				DetailReportBand detailReport = (DetailReportBand)form.Report.Bands[BandKind.DetailReport];
				// The new band's DataMember is the report's DataMember joined to the relation
				// name, and it shares the report's data source.
				Assert.Equal("Customers.CustomersNotes", detailReport.DataMember);
				Assert.Same(form.Report.DataSource, detailReport.DataSource);
			}
		}
		[Fact]
		public void FieldDroppedOnTheDetailBandIsBoundAsALabel() {
			using(DesignerForm form = new DesignerForm()) {
				Rectangle area = form.View.GetControlBounds(form.Report.Bands[BandKind.Detail]);
				MenuCommandHandler handler = (MenuCommandHandler)form.Host.GetService(typeof(MenuCommandHandler));
				// The bind-field command is supported only while a dropped field is pending: false
				// before the drop, true after, and false again once the menu item has run.
				Assert.False(form.Panel.FindMenuCommand(BandCommands.BindFieldToXRLabel).Supported);
				// At 96 dpi, a drop 48 and 24 pixels into the band becomes 50 and 25 hundredths of
				// an inch, which the label position check below expects.
				form.View.DropField("Customers.Name", new Point(area.X + 48, area.Y + 24));
				Assert.True(form.Panel.FindMenuCommand(BandCommands.BindFieldToXRLabel).Supported);
				XtraContextMenus.FieldDropMenu.ItemLinks[0].Item.PerformClick();
				// Index 2 is the new label, after the existing label and check box. Its text
				// equals its generated name.
				XRControl label = form.Report.Bands[BandKind.Detail].Controls[2];
				Assert.IsType<XRLabel>(label);
				Assert.Equal("xrLabel2", label.Text);
				Assert.Equal(new PointF(50, 25), new PointF(label.Left, label.Top));
				Assert.Equal("Customers.Name", label.DataBindings["Text"].DataMember);
				Assert.False(form.Panel.FindMenuCommand(BandCommands.BindFieldToXRLabel).Supported);
				XtraContextMenus.FieldDropMenu.ContextMenuStrip.Close();
			}
		}
		[Fact]
		public void FormattingCommandsChangeTheSelectedLabelsFont() {
			using(DesignerForm form = new DesignerForm()) {
				form.Select(form.Label);
				// Bold toggles, so the second call clears it again.
				form.Panel.ExecuteCommand(FormattingCommands.Bold);
				Assert.True(form.Label.Font.Bold);
				form.Panel.ExecuteCommand(FormattingCommands.Bold);
				Assert.False(form.Label.Font.Bold);
				MenuCommandHandler handler = (MenuCommandHandler)form.Host.GetService(typeof(MenuCommandHandler));
				// Font size takes its value as a string argument, and fore color takes a Color.
				handler.ExecuteCommand(FormattingCommands.FontSize, new object[] { "14" });
				Assert.Equal(14f, form.Label.Font.Size);
				handler.ExecuteCommand(FormattingCommands.ForeColor, new object[] { Color.Red });
				Assert.Equal(Color.Red, form.Label.ForeColor);
				form.Select(form.Report);
				// With the report itself selected, formatting is disabled and Cut is not found at
				// all, so FindMenuCommand returns null.
				Assert.False(form.Panel.FindMenuCommand(FormattingCommands.Bold).Enabled);
				Assert.Null(form.Panel.FindMenuCommand(MenuCommands.Cut));
			}
		}
		[Fact]
		public void DoubleClickingALabelEditsItsTextInPlace() {
			using(DesignerForm form = new DesignerForm()) {
				// The label designer's default action opens an in-place editor over exactly the
				// label's bounds in the view.
				form.Host.GetDesigner(form.Label).DoDefaultAction();
				InplaceEditorTextBase editor = form.View.Controls.OfType<InplaceEditorTextBase>().Single();
				Assert.Equal(form.View.GetControlBounds(form.Label), editor.Bounds);
				editor.Text = "Edited";
				// Closing with true commits the typed text to the label and removes the editor
				// from the view's controls.
				editor.Close(true);
				Assert.Equal("Edited", form.Label.Text);
				Assert.Empty(form.View.Controls);
			}
		}
	}
}
