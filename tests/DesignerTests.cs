/*
 * Tests the design-time layer behind the report designer panel. CreateDataSet and CreateReport
 * build the shared fixture that the other test classes in this namespace also use. The tests cover
 * the events raised while a report opens and closes, the designers and action lists registered for
 * each component, and how those lists write values through the host's change service. They also
 * cover design bindings, relation listing, and how a DataSet is shown and serialized at design
 * time.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using Xunit;

namespace Tests {
	public class DesignerTests {
		internal static DataSet CreateDataSet() {
			// The DataSet name Shop becomes its component name when it is deserialized into a
			// designer container.
			DataSet dataSet = new DataSet("Shop");
			DataTable customers = dataSet.Tables.Add("Customers");
			customers.Columns.Add("Id", typeof(int));
			customers.Columns.Add("Name", typeof(string));
			DataTable orders = dataSet.Tables.Add("Orders");
			orders.Columns.Add("CustomerId", typeof(int));
			orders.Columns.Add("Total", typeof(decimal));
			DataTable notes = dataSet.Tables.Add("Notes");
			notes.Columns.Add("CustomerId", typeof(int));
			dataSet.Relations.Add("CustomersOrders", customers.Columns["Id"], orders.Columns["CustomerId"]);
			// Both relations hang off Customers.Id, so a report bound to Customers lists them in
			// this order.
			dataSet.Relations.Add("CustomersNotes", customers.Columns["Id"], notes.Columns["CustomerId"]);
			customers.Rows.Add(1, "Ann");
			return dataSet;
		}
		internal static XtraReport CreateReport() {
			XtraReport report = new XtraReport();
			report.DataSource = CreateDataSet();
			report.DataMember = "Customers";
			DetailBand detail = new DetailBand();
			report.Bands.Add(detail);
			// The label is added first, then the check box. Other tests rely on index 0 being the
			// label and index 1 the check box.
			XRLabel label = new XRLabel();
			detail.Controls.Add(label);
			detail.Controls.Add(new XRCheckBox());
			return report;
		}
		[Fact]
		public void DesignPanelOpensAReportThroughItsStates() {
			ArrayList events = new ArrayList();
			using(XRDesignPanel panel = new XRDesignPanel()) {
				panel.ReportStateChanged += (sender, e) => events.Add(e.ReportState.ToString());
				panel.LoadComplete += (sender, e) => events.Add("LoadComplete");
				panel.Activated += (sender, e) => events.Add("Activated");
				panel.Deactivated += (sender, e) => events.Add("Deactivated");
				XtraReport report = CreateReport();
				panel.OpenReport(report);
				IDesignerHost host = (IDesignerHost)panel.GetService(typeof(IDesignerHost));
				Assert.Same(report, host.RootComponent);
				XRControl label = report.Bands[0].Controls[0];
				// Opening the report sites every control, giving the first label the generated
				// name xrLabel1.
				Assert.Equal("xrLabel1", label.Site.Name);
				Assert.IsType<XRLabelDesigner>(host.GetDesigner(label));
				Assert.IsType<ReportDesigner>(host.GetDesigner(report));
				Assert.True(ReportDesigner.IsEndUserDesigner(host));
				Assert.IsType<ReportDesignView>(panel.ReportTabControl.TabPages[0].Controls[0]);
				panel.CloseReport();
				Assert.Null(panel.GetService(typeof(IDesignerHost)));
			}
			// The order checked is Opening, LoadComplete, Opened, then Activated. Deactivated
			// follows when the report is closed or the panel disposed.
			Assert.Equal(new object[] { "Opening", "LoadComplete", "Opened", "Activated", "Deactivated" }, events.ToArray());
		}
		/// <summary>
		/// Reads the sorted items as property items and formats each as MemberName:DisplayName.
		/// </summary>
		static string[] ItemNames(DesignerActionList list) {
			ArrayList names = new ArrayList();
			foreach(DesignerActionPropertyItem item in list.GetSortedActionItems())
				names.Add(item.MemberName + ":" + item.DisplayName);
			return (string[])names.ToArray(typeof(string));
		}
		[Fact]
		public void DesignersRegisterTheirActionListsAndListsSetValuesThroughTheHost() {
			using(XRDesignPanel panel = new XRDesignPanel()) {
				XtraReport report = CreateReport();
				panel.OpenReport(report);
				IDesignerHost host = (IDesignerHost)panel.GetService(typeof(IDesignerHost));
				Band detail = report.Bands[0];
				DesignerActionListCollection labelLists = ((ComponentDesigner)host.GetDesigner(detail.Controls[0])).ActionLists;
				Assert.Equal(new Type[] { typeof(XRLabelDesignerActionList1), typeof(XRLabelDesignerActionList2), typeof(XRControlStyleDesignerActionList) },
					new Type[] { labelLists[0].GetType(), labelLists[1].GetType(), labelLists[2].GetType() });
				Assert.Equal(new string[] { "Text:Text", "TextBinding:Data Binding" }, ItemNames(labelLists[0]));
				DesignerActionListCollection bandLists = ((ComponentDesigner)host.GetDesigner(detail)).ActionLists;
				Assert.Equal(new string[] { "Bands:Bands", "Height:Height", "SortFields:Sort Fields" }, ItemNames(bandLists[0]));
				DesignerActionListCollection reportLists = ((ComponentDesigner)host.GetDesigner(report)).ActionLists;
				Assert.Equal(new string[] { "Bands:Bands", "Watermark:Watermark", "ReportUnit:Measure Units" }, ItemNames(reportLists[0]));
				Assert.Equal(new string[] { "DataSource:Data Source", "DataMember:Data Member", "DataAdapter:Data Adapter" }, ItemNames(reportLists[1]));

				// Counts change notifications to show that action-list setters go through the
				// host's IComponentChangeService: three property sets raise three changes.
				int changes = 0;
				((IComponentChangeService)host).ComponentChanged += (sender, e) => changes++;
				((XRLabelDesignerActionList1)labelLists[0]).Text = "Total";
				Assert.Equal("Total", detail.Controls[0].Text);
				((DetailBandDesignerActionList1)bandLists[0]).Height = 150;
				Assert.Equal(150, detail.Height);
				((DetailBandDesignerActionList2)bandLists[1]).ColumnCount = 3;
				Assert.Equal(3, ((DetailBand)detail).MultiColumn.ColumnCount);
				Assert.Equal(3, changes);
				((RootReportDesignerActionList)reportLists[0]).ReportUnit = ReportUnit.TenthsOfAMillimeter;
				// Changing units converts existing sizes: 150 hundredths of an inch is 38.1 mm,
				// which is 381 tenths of a millimetre.
				Assert.Equal(381, detail.Height);
			}
		}
		[Fact]
		public void CheckBoxBindingGoesThroughCheckStateAndBindingsCompareByMember() {
			using(XRDesignPanel panel = new XRDesignPanel()) {
				XtraReport report = CreateReport();
				panel.OpenReport(report);
				IDesignerHost host = (IDesignerHost)panel.GetService(typeof(IDesignerHost));
				XRControl checkBox = report.Bands[0].Controls[1];
				XRCheckBoxDesignerActionList list = (XRCheckBoxDesignerActionList)((ComponentDesigner)host.GetDesigner(checkBox)).ActionLists[0];
				Assert.True(list.CheckedBinding.IsNull);
				list.CheckedBinding = new DesignBinding(report.DataSource, "Customers.Id");
				// A check box binding made through the action list is stored on the CheckState
				// property.
				Assert.Equal("Customers.Id", checkBox.DataBindings["CheckState"].DataMember);
				// Binding comparison ignores case in the member path, so customers.ID matches
				// Customers.Id.
				Assert.True(list.CheckedBinding.Equals(report.DataSource, "customers.ID"));
				list.CheckedBinding = DesignBinding.Null;
				// Assigning DesignBinding.Null removes the binding entirely rather than leaving an
				// empty one.
				Assert.Null(checkBox.DataBindings["CheckState"]);
			}
			DesignBinding anySource = new DesignBinding(null, "Customers.Name");
			// A binding with a null source matches any source with the same member, but two
			// separate DataSet instances never match.
			Assert.True(anySource.Equals(new DataSet(), "Customers.Name"));
			Assert.False(new DesignBinding(new DataSet(), "Customers.Name").Equals(new DataSet(), "Customers.Name"));
			// IsNull is not implied by an empty member with a null source.
			Assert.False(new DesignBinding(null, "").IsNull);
			Assert.False(anySource.Equals((DesignBinding)null));
		}
		[Fact]
		public void RelationNamesListTheReportDataMembersRelations() {
			using(XRDesignPanel panel = new XRDesignPanel()) {
				XtraReport report = CreateReport();
				panel.OpenReport(report);
				IDesignerHost host = (IDesignerHost)panel.GetService(typeof(IDesignerHost));
				ArrayList names = new ArrayList();
				foreach(ObjectName name in ((ReportDesigner)host.GetDesigner(report)).GetRelationNames())
					names.Add(name.FullName + "|" + name.DisplayName);
				// FullName is the report's DataMember plus the relation name, and DisplayName is
				// the relation name alone.
				Assert.Equal(new object[] { "Customers.CustomersOrders|CustomersOrders", "Customers.CustomersNotes|CustomersNotes" }, names.ToArray());
			}
		}
		[Fact]
		public void DataSetDesignerHidesTablesRelationsAndNamespace() {
			using(XRDesignPanel panel = new XRDesignPanel()) {
				XtraReport report = CreateReport();
				panel.OpenReport(report);
				IDesignerHost host = (IDesignerHost)panel.GetService(typeof(IDesignerHost));
				Assert.IsType<DataSetDesigner>(host.GetDesigner((IComponent)report.DataSource));
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(report.DataSource);
				foreach(string name in new string[] { "Tables", "Relations", "Namespace" }) {
					// Tables, Relations and Namespace are hidden from both the property grid and
					// code serialization, while DataSetName stays browsable.
					Assert.False(properties[name].IsBrowsable);
					Assert.Equal(DesignerSerializationVisibility.Hidden, properties[name].SerializationVisibility);
				}
				Assert.True(properties["DataSetName"].IsBrowsable);
			}
		}
		class TypedDataSet : DataSet {
		}
		[Fact]
		public void DataSetSerializerRoundTripsTheSchemaAndTheProviderTakesOnlyDataSets() {
			DataSetSerializationProvider provider = new DataSetSerializationProvider();
			using(XRDesignPanel panel = new XRDesignPanel()) {
				panel.OpenReport(new XtraReport());
				IDesignerHost host = (IDesignerHost)panel.GetService(typeof(IDesignerHost));
				DesignerSerializationManager manager = new DesignerSerializationManager(host);
				// The provider hands out a serializer only for the exact DataSet type, so a
				// derived typed DataSet gets null.
				Assert.Null(provider.GetSerializer(manager, null, typeof(TypedDataSet), typeof(CodeDomSerializer)));
				CodeDomSerializer serializer = (CodeDomSerializer)provider.GetSerializer(manager, null, typeof(DataSet), typeof(CodeDomSerializer));
				// Serialization and deserialization run inside one manager session.
				using(manager.CreateSession()) {
					object code = serializer.Serialize(manager, CreateDataSet());
					DataSet copy = (DataSet)serializer.Deserialize(manager, code);
					// The deserialized copy is added to the host's container under its
					// DataSetName, and its schema (tables, column types and relations) is rebuilt.
					Assert.Same(copy, host.Container.Components["Shop"]);
					Assert.Equal("Shop", copy.DataSetName);
					Assert.Equal(3, copy.Tables.Count);
					Assert.Equal(typeof(decimal), copy.Tables["Orders"].Columns["Total"].DataType);
					Assert.Equal("Orders", copy.Relations["CustomersOrders"].ChildTable.TableName);
				}
			}
		}
	}
}
