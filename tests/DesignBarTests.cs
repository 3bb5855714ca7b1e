/*
 * Tests XRDesignBarManager, which builds the designer's toolbars and ties each bar item to a menu
 * command. BarsForm extends the designer fixture with a manager attached to the form and
 * initialised on its panel. The tests check that the bars and the command table are built, that
 * clicks run commands and that the selection drives item state and the font editors. They also
 * cover a subclass that builds its own bars, drawing and hints, and restoring a saved layout,
 * which depends on a version value the manager keeps in the registry.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using Microsoft.Win32;
using Xunit;

namespace Tests {
	public class DesignBarTests {
		class BarsForm : CommandMenuTests.DesignerForm {
			public XRDesignBarManager Manager;
			public BarsForm() : this(new XRDesignBarManager()) {
			}
			/// <summary>
			/// Runs after the base constructor has already shown the form and opened the report.
			/// The report is opened again once Initialize has the panel, then messages are pumped.
			/// </summary>
			public BarsForm(XRDesignBarManager manager) {
				Manager = manager;
				Manager.Form = this;
				Manager.Initialize(Panel);
				Panel.OpenReport(Report);
				Application.DoEvents();
			}
			protected override void Dispose(bool disposing) {
				// The manager is disposed before the base fixture closes the report.
				Manager.Dispose();
				base.Dispose(disposing);
			}
		}
		[Fact]
		public void InitializeBuildsTheBarsAndTheCommandTable() {
			using(BarsForm form = new BarsForm()) {
				// Initialize builds four bars and a command table that maps commands to bar items.
				// With nothing selected, Cut's item starts disabled.
				Assert.Equal(4, form.Manager.Bars.Count);
				Assert.Equal(ReportLocalizer.GetString(ReportStringId.UD_Capt_FormattingToolbarName), form.Manager.FormattingToolbar.Text);
				CommandBarItem bold = form.Manager.GetBarItemByCommand(FormattingCommands.Bold);
				Assert.Equal(ReportLocalizer.GetString(ReportStringId.UD_Capt_FontBold), bold.Caption);
				Assert.Contains(FontFamily.GenericSansSerif.Name, form.Manager.FontNameBox.Items.Cast<object>());
				Assert.Equal(FormattingCommands.FontSizeSet.Length, form.Manager.FontSizeBox.Items.Count);
				Assert.False(form.Manager.GetBarItemByCommand(MenuCommands.Cut).Enabled);
				ToolStrip strip = form.Manager.FormattingToolbar.ToolStrip;
				// Toolbars are mirrored as ToolStrips parented to the form itself, with one strip
				// item per bar item caption.
				Assert.Same(form, strip.Parent);
				Assert.Contains(strip.Items.Cast<ToolStripItem>(), item => item.Text == bold.Caption);
			}
		}
		[Fact]
		public void ItemClickRunsItsCommandAndSelectionDrivesTheFontControls() {
			using(BarsForm form = new BarsForm()) {
				CommandBarItem bold = form.Manager.GetBarItemByCommand(FormattingCommands.Bold);
				form.Select(form.Label);
				Assert.True(bold.Enabled);
				Assert.Equal(form.Label.Font.Name, form.Manager.FontNameEdit.EditValue);
				Assert.True(form.Manager.FontNameEdit.Enabled);
				// Clicking the strip button runs the same Bold command as the bar item.
				form.Manager.FormattingToolbar.ToolStrip.Items.Cast<ToolStripItem>().First(item => item.Text == bold.Caption).PerformClick();
				Assert.True(form.Label.Font.Bold);
				// Selecting another control and then the label again refreshes the item state, so
				// Bold reads as down and the strip button as checked.
				form.Select(form.Report.Bands[BandKind.Detail].Controls[1]);
				form.Select(form.Label);
				Assert.True(bold.Down);
				Assert.True(((ToolStripButton)form.Manager.FormattingToolbar.ToolStrip.Items.Cast<ToolStripItem>().First(item => item.Text == bold.Caption)).Checked);
				// Setting the size editor's value applies it straight to the selected label's
				// font.
				form.Manager.FontSizeEdit.EditValue = "16";
				Assert.Equal(16f, form.Label.Font.Size);
				form.Select(form.Report);
				Assert.False(bold.Enabled);
				Assert.False(form.Manager.FontNameEdit.Enabled);
				// With the report selected, the font editors are disabled and the name editor
				// holds an empty string rather than a stale font name.
				Assert.Equal("", form.Manager.FontNameEdit.EditValue);
				// A replacement repository item still drives the selected label's font, so the
				// editor is not tied to the original combo box.
				form.Manager.FontNameBox = new RepositoryItemComboBox();
				form.Select(form.Label);
				form.Manager.FontNameEdit.EditValue = FontFamily.GenericMonospace.Name;
				Assert.Equal(FontFamily.GenericMonospace.Name, form.Label.Font.Name);
			}
		}
		class BoldOnlyManager : XRDesignBarManager {
			protected override void SetDefaultBars() {
				// Bars are added between BeginInit and EndInit, replacing the default set with a
				// single bar holding only Bold.
				BeginInit();
				DesignBar bar = new DesignBar();
				Bars.Add(bar);
				bar.AddItem(new CommandBarItem(FormattingCommands.Bold));
				EndInit();
			}
		}
		[Fact]
		public void AManagerWithItsOwnBarsFollowsCommandsItHasNoItemFor() {
			using(BarsForm form = new BarsForm(new BoldOnlyManager())) {
				form.Select(form.Label);
				Assert.True(form.Manager.GetBarItemByCommand(FormattingCommands.Bold).Enabled);
				// Commands with no bar item still have their state followed (Bold stays usable),
				// while lookup for an item-less command such as Cut returns null.
				Assert.Null(form.Manager.GetBarItemByCommand(MenuCommands.Cut));
			}
		}
		[Fact]
		public void FontNamesAreDrawnThroughDrawItemAndTheHintFollowsTheHighlightedLink() {
			using(BarsForm form = new BarsForm())
			using(Bitmap bitmap = new Bitmap(200, 20))
			using(Graphics graphics = Graphics.FromImage(bitmap)) {
				graphics.Clear(Color.White);
				// Font names are drawn by the combo box's list drawing; any pixel darker than
				// mid-grey on row 10 shows text was drawn.
				form.Manager.FontNameBox.DrawListItem(graphics, new Rectangle(0, 0, 200, 20), FontFamily.GenericSansSerif.Name, DrawItemState.None);
				Assert.Contains(Enumerable.Range(0, 200), x => bitmap.GetPixel(x, 10).R < 128);
				CommandBarItem bold = form.Manager.GetBarItemByCommand(FormattingCommands.Bold);
				ToolStripItem stripItem = form.Manager.FormattingToolbar.ToolStrip.Items.Cast<ToolStripItem>().First(item => item.Text == bold.Caption);
				// OnMouseEnter is protected, so it is invoked through reflection to simulate
				// hovering the Bold button.
				stripItem.GetType().GetMethod("OnMouseEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(stripItem, new object[] { EventArgs.Empty });
				Assert.Equal(ReportLocalizer.GetString(ReportStringId.UD_Hint_FontBold), form.Manager.HintStaticItem.Caption);
			}
		}
		/// <summary>
		/// The registry key under which a saved layout's version is kept.
		/// </summary>
		static string FindVersionKey(RegistryKey key) {
			// Searches depth first and returns the first key holding the value. Cutting the root
			// name plus its backslash gives a path relative to HKEY_CURRENT_USER, and null means
			// no key under this one has it.
			if(Array.IndexOf(key.GetValueNames(), "DesignLayoutVersion") >= 0)
				return key.Name.Substring(Registry.CurrentUser.Name.Length + 1);
			foreach(string name in key.GetSubKeyNames()) {
				using(RegistryKey subKey = key.OpenSubKey(name)) {
					string found = FindVersionKey(subKey);
					if(found != null)
						return found;
				}
			}
			return null;
		}
		[Fact]
		public void LayoutIsRestoredOnlyUnderTheMatchingVersionWithoutTheBarText() {
			string path = Path.GetTempFileName();
			using(BarsForm form = new BarsForm()) {
				form.Manager.LayoutToolbar.Visible = false;
				form.Manager.SaveLayoutToXml(path);
				// Saving also records DesignLayoutVersion in the registry, so the key is located
				// only after SaveLayoutToXml.
				string key = FindVersionKey(Registry.CurrentUser);
				// Toolbar text is left out of the saved layout, which is why the renamed text
				// survives the restore below.
				Assert.DoesNotContain("Text=", File.ReadAllText(path));
				form.Manager.LayoutToolbar.Visible = true;
				form.Manager.LayoutToolbar.Text = "renamed";
				using(RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(key))
					registryKey.SetValue("DesignLayoutVersion", "0.9");
				form.Manager.RestoreLayoutFromXml(path);
				Assert.True(form.Manager.LayoutToolbar.Visible);
				using(RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(key))
					registryKey.SetValue("DesignLayoutVersion", "1.0");
				// With 1.0 stored, the saved hidden state is applied, but the text keeps its new
				// value.
				form.Manager.RestoreLayoutFromXml(path);
				Assert.False(form.Manager.LayoutToolbar.Visible);
				Assert.Equal("renamed", form.Manager.LayoutToolbar.Text);
			}
			// The temp file is deleted after the form is disposed. The registry version value is
			// left in place.
			File.Delete(path);
		}
	}
}
