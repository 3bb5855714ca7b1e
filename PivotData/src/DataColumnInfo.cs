using System;
using System.ComponentModel;

namespace DevExpress.Data {
	/// <summary>
	/// A column of a bound list, described by the list's own property descriptor.
	/// </summary>
	public class DataColumnInfo {
		PropertyDescriptor propertyDescriptor;

		public DataColumnInfo(PropertyDescriptor propertyDescriptor) {
			this.propertyDescriptor = propertyDescriptor;
		}
		public string Name { get { return propertyDescriptor.Name; } }
		public Type Type { get { return propertyDescriptor.PropertyType; } }
		public PropertyDescriptor PropertyDescriptor { get { return propertyDescriptor; } }
	}
}
