using System;
using System.ComponentModel;

namespace DevExpress.Data.PivotGrid {
	/// <summary>
	/// A read-only column of a drill-down list: its component is a source row index, whose value
	/// is read through the controller.
	/// </summary>
	public class PivotPropertyDescriptorBase : PropertyDescriptor {
		PivotDataController dataController;
		DataColumnInfo columnInfo;

		protected PivotPropertyDescriptorBase(PivotDataController dataController, DataColumnInfo columnInfo) : base(columnInfo.Name, null) {
			this.dataController = dataController;
			this.columnInfo = columnInfo;
		}
		public override Type ComponentType { get { return typeof(int); } }
		public override Type PropertyType { get { return columnInfo.Type; } }
		public override bool IsReadOnly { get { return true; } }
		public override object GetValue(object component) {
			return dataController.GetRowValue((int)component, columnInfo);
		}
		public override void SetValue(object component, object value) {
			throw new NotSupportedException();
		}
		public override bool CanResetValue(object component) {
			return false;
		}
		public override void ResetValue(object component) {
		}
		public override bool ShouldSerializeValue(object component) {
			return false;
		}
	}
}
