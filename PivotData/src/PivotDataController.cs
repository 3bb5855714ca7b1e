using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Data.PivotGrid {
	/// <summary>
	/// Binds a list (any IList or IListSource, such as a DataTable) and hands out its columns,
	/// its values and drill-down lists of its rows.
	/// </summary>
	public class PivotDataController {
		object dataSource;
		IList list = new object[0];
		DataColumnInfo[] columns = new DataColumnInfo[0];

		public object DataSource {
			get { return dataSource; }
			set {
				dataSource = value;
				list = ListBindingHelper.GetList(value) as IList ?? new object[0];
				PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(list);
				columns = new DataColumnInfo[properties.Count];
				for(int i = 0; i < properties.Count; i++)
					columns[i] = new DataColumnInfo(properties[i]);
			}
		}
		public DataColumnInfo[] Columns { get { return columns; } }
		public int RowCount { get { return list.Count; } }
		public object GetRowValue(int row, DataColumnInfo column) {
			return column.PropertyDescriptor.GetValue(list[row]);
		}
		/// <summary>
		/// A list of the given source rows whose item properties read the source's columns.
		/// </summary>
		public IList CreateDrillDownDataSource(int[] rows) {
			foreach(int row in rows) {
				if(row < 0 || row >= RowCount)
					throw new ArgumentOutOfRangeException("rows", row, "No such row in the data source.");
			}
			PropertyDescriptor[] properties = new PropertyDescriptor[columns.Length];
			for(int i = 0; i < columns.Length; i++)
				properties[i] = new PivotDrillDownPropertyDescriptor(this, columns[i]);
			return new PivotDrillDownDataSource(rows, new PropertyDescriptorCollection(properties, true));
		}

		/// <summary>
		/// Its items are the source row indices; its properties read those rows.
		/// </summary>
		class PivotDrillDownDataSource : ArrayList, ITypedList {
			PropertyDescriptorCollection properties;

			public PivotDrillDownDataSource(int[] rows, PropertyDescriptorCollection properties) : base(rows) {
				this.properties = properties;
			}
			public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
				return properties;
			}
			public string GetListName(PropertyDescriptor[] listAccessors) {
				return string.Empty;
			}
		}
	}
}
