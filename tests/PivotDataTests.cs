/*
 * Builds a pivot controller over a three-row table and checks the list that its drill-down returns
 * for chosen source row indexes, read through property descriptors.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using Xunit;

namespace Tests {
	public class PivotDataTests {
		static PivotDataController CreateController() {
			DataTable table = new DataTable();
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Amount", typeof(int));
			table.Rows.Add("a", 1);
			table.Rows.Add("b", 2);
			table.Rows.Add("c", 3);
			PivotDataController controller = new PivotDataController();
			controller.DataSource = table;
			return controller;
		}
		[Fact]
		public void DrillDownReadsSourceRowsThroughDescriptors() {
			// Indexes 2 and 0 pick rows "c" and "a", and the result keeps the given order without
			// sorting it, so rows[0] reads "c" and 3.
			IList rows = CreateController().CreateDrillDownDataSource(new int[] { 2, 0 });
			PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(rows);
			Assert.Equal(2, rows.Count);
			Assert.Equal(2, properties.Count);
			Assert.IsType<PivotDrillDownPropertyDescriptor>(properties["Amount"]);
			Assert.Equal(typeof(int), properties["Amount"].PropertyType);
			Assert.True(properties["Name"].IsReadOnly);
			Assert.Equal("c", properties["Name"].GetValue(rows[0]));
			Assert.Equal(3, properties["Amount"].GetValue(rows[0]));
			Assert.Equal("a", properties["Name"].GetValue(rows[1]));
			Assert.Equal(1, properties["Amount"].GetValue(rows[1]));
		}
		[Fact]
		public void DrillDownRefusesRowOutsideTheSource() {
			// The table holds rows 0 to 2, so index 3 is outside it, and the whole call throws
			// even though index 0 is valid.
			Assert.Throws<ArgumentOutOfRangeException>(() => CreateController().CreateDrillDownDataSource(new int[] { 0, 3 }));
		}
	}
}
