/*
 * Builds a small two-table DataSet in memory and passes it through three separate exercises. The
 * first is a pivot drill-down over chosen rows, printed to the console. The second has two Office
 * 2003 dock-window view infos name the title-bar and tab-bar types they create. The third lays out
 * a report in code, exports it to HTML when a path is given, and then opens it in a designer form.
 * Nothing is shared between the exercises except the data and the report built for the last one.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Forms;
using DevExpress.XtraBars.Objects;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace Example {
	/// <summary>
	/// Uses each part as a caller would: a pivot drill-down, the dock-window view infos, and a
	/// report exported to HTML (to the path given) and opened in the report designer.
	/// </summary>
	static class Program {
		[STAThread]
		static void Main(string[] args) {
			DataSet dataSet = new DataSet();
			DataTable customers = dataSet.Tables.Add("Customers");
			customers.Columns.Add("Id", typeof(int));
			customers.Columns.Add("Name", typeof(string));
			customers.Rows.Add(1, "Ann Smith");
			customers.Rows.Add(2, "Bob Jones, who has a name long enough to need a second line");
			customers.Rows.Add(3, "Cleo Park");
			DataTable orders = dataSet.Tables.Add("Orders");
			orders.Columns.Add("CustomerId", typeof(int));
			orders.Columns.Add("Total", typeof(decimal));
			orders.Rows.Add(1, 12.5m);
			orders.Rows.Add(3, 40m);
			// Adding a relation creates a foreign key by default, so every order's CustomerId must
			// already match a customer Id. Customer 2 has no orders, so the data includes a parent
			// with no children.
			dataSet.Relations.Add("CustomersOrders", customers.Columns["Id"], orders.Columns["CustomerId"]);

			PivotDataController controller = new PivotDataController();
			controller.DataSource = customers;
			// The indices are row positions in the source list: 0 and 2 pick Ann Smith and Cleo
			// Park and skip the middle row.
			IList rows = controller.CreateDrillDownDataSource(new int[] { 0, 2 });
			foreach(object row in rows) {
				// The properties come from the drill-down list itself, so each printed name=value
				// pair is a column as the returned list exposes it.
				foreach(PropertyDescriptor property in ListBindingHelper.GetListItemProperties(rows))
					Console.Write(property.Name + "=" + property.GetValue(row) + " ");
				Console.WriteLine();
			}

			BarManager manager = new BarManager();
			DockWindowViewInfo[] viewInfos = {
				new Office2003FloatingDockWindowControlFormViewInfo(manager, new BarDrawParameters(), new ControlForm()),
				new Office2003DockedDockWindowControlViewInfo(manager, new BarDrawParameters(), new CustomControl())
			};
			foreach(DockWindowViewInfo viewInfo in viewInfos)
				Console.WriteLine(viewInfo.GetType().Name + ": " + viewInfo.CreateTitleBarInstance().GetType().Name + ", " + viewInfo.CreateTabBarInstance(new BarDockWindow()).GetType().Name);

			XtraReport report = new XtraReport();
			report.DataSource = dataSet;
			report.DataMember = "Customers";
			ReportHeaderBand header = new ReportHeaderBand();
			XRLabel title = new XRLabel();
			title.Text = "Customers";
			title.Font = new Font(title.Font.FontFamily, 16, FontStyle.Bold);
			title.Width = 300;
			header.Controls.Add(title);
			DetailBand detail = new DetailBand();
			XRLabel name = new XRLabel();
			// The detail controls sit side by side without overlapping: name and bar code span x 0
			// to 200, the empty panel 220 to 420, and the filled panel 430 to 630.
			name.BoundsF = new RectangleF(0, 0, 150, 20);
			// The member path is table plus column and matches the report's DataMember of
			// Customers, so each detail row shows its own customer.
			name.DataBindings.Add(new XRBinding("Text", dataSet, "Customers.Name"));
			XRBarCode barCode = new XRBarCode();
			barCode.BoundsF = new RectangleF(0, 25, 200, 60);
			barCode.DataBindings.Add(new XRBinding("Text", dataSet, "Customers.Id"));
			XRPanel emptyPanel = new XRPanel();
			emptyPanel.BoundsF = new RectangleF(220, 0, 200, 60);
			XRPanel panel = new XRPanel();
			panel.BoundsF = new RectangleF(430, 0, 200, 60);
			panel.BackColor = Color.LightYellow;
			XRLabel note = new XRLabel();
			note.Text = "In a panel";
			panel.Controls.Add(note);
			detail.Controls.Add(name);
			detail.Controls.Add(barCode);
			detail.Controls.Add(emptyPanel);
			detail.Controls.Add(panel);
			report.Bands.Add(header);
			report.Bands.Add(detail);
			// The export runs only when a path argument exists. File.Create replaces an existing
			// file, and the using block closes the stream before the message is printed.
			if(args.Length > 0) {
				using(FileStream stream = File.Create(args[0]))
					report.ExportToHtml(stream);
				Console.WriteLine("Wrote " + args[0]);
			}

			Form form = new Form();
			form.Text = "Report designer";
			form.Size = new Size(1000, 700);
			XRDesignPanel designPanel = new XRDesignPanel();
			designPanel.Dock = DockStyle.Fill;
			form.Controls.Add(designPanel);
			DockManager dockManager = new DockManager();
			// The dock manager gets its form before the field list panel is docked on it. The
			// field list is then pointed at the same design panel that opens the report.
			dockManager.Form = form;
			FieldListDockPanel fieldList = new FieldListDockPanel(dockManager, DockingStyle.Left);
			fieldList.XRDesignPanel = designPanel;
			XRDesignBarManager barManager = new XRDesignBarManager();
			barManager.Form = form;
			// Initialize receives the design panel before OpenReport, the same order BarsForm in
			// the bar tests uses. Application.Run blocks until the form closes.
			barManager.Initialize(designPanel);
			designPanel.OpenReport(report);
			Application.Run(form);
		}
	}
}
