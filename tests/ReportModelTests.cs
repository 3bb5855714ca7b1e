/*
 * Exercises report controls: panel sizing under report units, the design-time panel hint, HTML
 * export of bound, growing, panel-nested and master-detail content, snapshots of bar codes, charts
 * and subreports, and localized texts and label scripts. Two small helper classes record drawn
 * strings and put a control into design mode, so drawing can be checked off screen.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.BarCode;
using Xunit;

namespace Tests {
	public class ReportModelTests {
		/// <summary>
		/// Graphics that records only the text passed to DrawString and ignores fills, so a test
		/// can see which strings a control drew.
		/// </summary>
		class RecordingGraphics : IGraphics {
			public ArrayList Strings = new ArrayList();
			public GraphicsUnit PageUnit { get { return GraphicsUnit.Pixel; } }
			public void FillRectangle(Brush brush, RectangleF rect) {
			}
			public void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format) {
				Strings.Add(s);
			}
		}
		/// <summary>
		/// Site whose DesignMode is always true and which offers no container or services, enough
		/// to put a control into design mode.
		/// </summary>
		class DesignSite : ISite {
			IComponent component;
			public DesignSite(IComponent component) { this.component = component; }
			public IComponent Component { get { return component; } }
			public IContainer Container { get { return null; } }
			public bool DesignMode { get { return true; } }
			public string Name { get; set; }
			public object GetService(Type serviceType) { return null; }
		}
		[Fact]
		public void PanelSizeFollowsTheReportUnit() {
			XRPanel panel = new XRPanel();
			// A panel outside any report uses hundredths of an inch, as the HundredthsOfAnInch
			// assertion below confirms, so 300 by 75 means 3 by 0.75 inches.
			Assert.Equal(new SizeF(300, 75), panel.BoundsF.Size);
			XtraReport report = new XtraReport();
			report.ReportUnit = ReportUnit.TenthsOfAMillimeter;
			DetailBand detail = new DetailBand();
			report.Bands.Add(detail);
			detail.Controls.Add(panel);
			Assert.Equal(254f, panel.Dpi);
			// Tenths of a millimeter give 254 units per inch, so 3 inches become 762 and 0.75
			// inches become 190.5; switching back restores 300 by 75.
			Assert.Equal(new SizeF(762, 190.5f), panel.BoundsF.Size);
			report.ReportUnit = ReportUnit.HundredthsOfAnInch;
			Assert.Equal(new SizeF(300, 75), panel.BoundsF.Size);
			Assert.True(panel.CanHaveChildren);
			Assert.False(TypeDescriptor.GetProperties(panel)["Text"].IsBrowsable);
		}
		[Fact]
		public void PanelHintIsDrawnOnlyInDesignModeAndWhileEmpty() {
			XtraReport report = new XtraReport();
			DetailBand detail = new DetailBand();
			report.Bands.Add(detail);
			XRPanel panel = new XRPanel();
			detail.Controls.Add(panel);
			RecordingGraphics graphics = new RecordingGraphics();
			panel.Draw(graphics, new RectangleF(0, 0, 300, 75));
			// Without a site the panel is not in design mode, so nothing is drawn.
			Assert.Empty(graphics.Strings);
			panel.Site = new DesignSite(panel);
			panel.Draw(graphics, new RectangleF(0, 0, 300, 75));
			Assert.Equal(new object[] { ReportLocalizer.GetString(ReportStringId.PanelDesignMsg) }, graphics.Strings.ToArray());
			panel.Controls.Add(new XRLabel());
			graphics.Strings.Clear();
			panel.Draw(graphics, new RectangleF(0, 0, 300, 75));
			Assert.Empty(graphics.Strings);
		}
		static XRLabel Label(string text, float top, float height) {
			XRLabel label = new XRLabel();
			label.Text = text;
			label.BoundsF = new RectangleF(0, top, 100, height);
			return label;
		}
		[Fact]
		public void ExportWritesBoundRowsGrowsLabelsAndNestsPanelChildren() {
			DataTable table = new DataTable("Items");
			table.Columns.Add("Name", typeof(string));
			table.Rows.Add("first");
			table.Rows.Add("second");
			table.Rows.Add("third");
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(table);
			XtraReport report = new XtraReport();
			report.DataSource = dataSet;
			report.DataMember = "Items";
			DetailBand detail = new DetailBand();
			ReportHeaderBand header = new ReportHeaderBand();
			report.Bands.Add(detail);
			report.Bands.Add(header);
			XRLabel bound = Label("unbound", 0, 20);
			bound.CanGrow = false;
			// At export the binding replaces the text with each Items row's Name, so the detail
			// band prints first, second and third in turn.
			bound.DataBindings.Add(new XRBinding("Text", dataSet, "Items.Name"));
			detail.Controls.Add(bound);
			// 400 characters cannot fit a label 100 wide and 20 high, so during export the label
			// grows and pushes the label at top 30 down.
			XRLabel growing = Label(new string('w', 400), 0, 20);
			XRLabel below = Label("below", 30, 20);
			XRPanel panel = new XRPanel();
			panel.Top = 60;
			panel.Controls.Add(Label("child one", 0, 20));
			panel.Controls.Add(Label("child two", 25, 20));
			header.Controls.Add(growing);
			header.Controls.Add(below);
			header.Controls.Add(panel);
			MemoryStream stream = new MemoryStream();
			report.ExportToHtml(stream);
			string html = Encoding.UTF8.GetString(stream.ToArray());

			// The header band prints before the detail rows even though it was added to the report
			// after the detail band.
			Assert.True(html.IndexOf("www") < html.IndexOf(">first<"));
			Assert.True(html.IndexOf(">first<") < html.IndexOf(">second<"));
			Assert.True(html.IndexOf(">second<") < html.IndexOf(">third<"));
			// Reads the top offset from the inline style of the table holding the text "below".
			int belowTop = int.Parse(Regex.Match(html, @"top:(\d+)px;[^>]*>\s*<tr>\s*<td[^>]*>below<").Groups[1].Value);
			Assert.True(belowTop > 29, "the label below moves down by the growth above it: " + belowTop);
			// The panel's children appear as tables nested inside a cell of the panel, in the
			// order they were added.
			Assert.Matches(@"<td[^>]*>\s*<table[^>]*>\s*<tr>\s*<td[^>]*>child one</td>\s*</tr>\s*</table><table[^>]*>\s*<tr>\s*<td[^>]*>child two</td>", html);
			// Export leaves the controls as designed: the bound label's text, the grown label's
			// bounds and the lower label's top are all unchanged.
			Assert.Equal("unbound", bound.Text);
			Assert.Equal(new RectangleF(0, 0, 100, 20), growing.BoundsF);
			Assert.Equal(30f, below.Top);
		}
		/// <summary>
		/// Label whose Text is filled from the given data member at export.
		/// </summary>
		static XRLabel BoundLabel(object dataSource, string dataMember) {
			XRLabel label = Label(string.Empty, 0, 20);
			label.DataBindings.Add(new XRBinding("Text", dataSource, dataMember));
			return label;
		}
		[Fact]
		public void DetailReportPrintsEachMasterRowsRelatedRowsAfterIt() {
			DataSet dataSet = new DataSet();
			DataTable clients = dataSet.Tables.Add("Clients");
			clients.Columns.Add("Code", typeof(string));
			clients.Rows.Add("K7");
			clients.Rows.Add("Q2");
			clients.Rows.Add("Z9");
			DataTable sales = dataSet.Tables.Add("Sales");
			sales.Columns.Add("ClientCode", typeof(string));
			sales.Columns.Add("Amount", typeof(int));
			sales.Rows.Add("K7", 11);
			sales.Rows.Add("Z9", 22);
			sales.Rows.Add("Z9", 33);
			// The relation links each client Code to the sales rows with the same ClientCode; the
			// detail report's member Clients.ClientSales follows it from the current master row.
			dataSet.Relations.Add("ClientSales", clients.Columns["Code"], sales.Columns["ClientCode"]);
			XtraReport report = new XtraReport();
			report.DataSource = dataSet;
			report.DataMember = "Clients";
			DetailBand detail = new DetailBand();
			report.Bands.Add(detail);
			detail.Controls.Add(BoundLabel(dataSet, "Clients.Code"));
			DetailReportBand detailReport = new DetailReportBand();
			detailReport.DataSource = dataSet;
			detailReport.DataMember = "Clients.ClientSales";
			report.Bands.Add(detailReport);
			DetailBand salesDetail = new DetailBand();
			detailReport.Bands.Add(salesDetail);
			salesDetail.Controls.Add(BoundLabel(dataSet, "Clients.ClientSales.Amount"));
			MemoryStream stream = new MemoryStream();
			report.ExportToHtml(stream);
			string html = Encoding.UTF8.GetString(stream.ToArray());

			// Collects the text of every table cell in order: Q2 has no sales, so no amount
			// follows it, and both of Z9's rows follow Z9.
			string[] cells = Regex.Matches(html, @"<td[^>]*>([^<]*)</td>").Cast<Match>().Select(match => match.Groups[1].Value).ToArray();
			Assert.Equal(new string[] { "K7", "11", "Q2", "Z9", "22", "33" }, cells);
		}
		[Fact]
		public void BarCodeSnapshotKeepsModuleAt300DpiAndPutsItBack() {
			XtraReport report = new XtraReport();
			report.ReportUnit = ReportUnit.TenthsOfAMillimeter;
			DetailBand detail = new DetailBand();
			report.Bands.Add(detail);
			XRBarCode barCode = new XRBarCode();
			barCode.Text = "ABC";
			detail.Controls.Add(barCode);
			// In tenths of a millimeter, 5.08 is 0.02 inch, which at 300 dpi is the 6 that the
			// snapshot stores.
			barCode.Module = 5.08f;
			XRBarCodeViewData data = (XRBarCodeViewData)barCode.TakeSnapshot();
			Assert.Equal(6f, data.Module, 3);
			Assert.Equal("ABC", data.DisplayText);
			Assert.NotEmpty(data.Pattern);
			// Changing the control after the snapshot lets PutState show that it writes the saved
			// module and text back.
			barCode.Module = 1f;
			barCode.Text = "changed";
			data.PutState();
			Assert.Equal(5.08f, barCode.Module, 3);
			Assert.Equal("ABC", barCode.Text);

			// For this text the snapshot has an empty pattern but still keeps the text as
			// FinalText.
			barCode.Text = "\u00e9t\u00e9";
			XRBarCodeViewData rejected = (XRBarCodeViewData)barCode.TakeSnapshot();
			Assert.Empty(rejected.Pattern);
			Assert.Equal("\u00e9t\u00e9", rejected.FinalText);
		}
		[Fact]
		public void ChartSnapshotCopyKeepsItsImageAfterTheOriginalIsDisposed() {
			XRChart chart = new XRChart();
			chart.BackColor = Color.Red;
			ChartViewData data = (ChartViewData)chart.TakeSnapshot();
			// The clone gets its own image object, so disposing the original, which clears its
			// Image, leaves the copy's red pixels intact.
			ChartViewData copy = (ChartViewData)data.Clone();
			Assert.NotSame(data.Image, copy.Image);
			data.Dispose();
			Assert.Null(data.Image);
			Assert.Equal(Color.Red.ToArgb(), ((Bitmap)copy.Image).GetPixel(0, 0).ToArgb());
			Assert.Equal(96, copy.Image.Width);
		}
		[Fact]
		public void SubReportAddsNoHeightOfItsOwn() {
			Subreport subreport = new Subreport();
			subreport.CanGrow = true;
			// A content height of 0 means the subreport's own snapshot adds no height, even with
			// CanGrow set.
			Assert.Equal(0, subreport.TakeSnapshot().ContentHeight);
		}
		[Fact]
		public void LocalizerGivesTextsAndNamesAndLabelsHaveLabelScripts() {
			Assert.Equal("Bring to Front", ReportLocalizer.GetString(ReportStringId.Cmd_BringToFront));
			// A string id with no text maps back to its own name.
			Assert.Equal("Msg_FileNotFound", ReportLocalizer.GetString(ReportStringId.Msg_FileNotFound));
			Assert.Equal("User Designer", new SRCategoryAttribute(ReportStringId.CatUserDesigner).Category);
			Assert.IsType<XRLabelScripts>(new XRLabel().Scripts);
			Assert.IsType<XRControlScripts>(new XRPanel().Scripts);
			// The OnSummaryReset script property carries the event name without the On prefix and
			// opens in the script editor.
			PropertyDescriptor script = TypeDescriptor.GetProperties(new XRLabel().Scripts)["OnSummaryReset"];
			Assert.Equal("SummaryReset", ((EventScriptAttribute)script.Attributes[typeof(EventScriptAttribute)]).EventName);
			Assert.IsType<DevExpress.XtraReports.Design.ScriptEditor>(script.GetEditor(typeof(System.Drawing.Design.UITypeEditor)));
		}
	}
}
