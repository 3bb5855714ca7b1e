/*
 * Holds a data source and data member pair as a value that is set only by its constructors, for
 * use in the report designer's property grid, where the converter and editor attached by
 * attributes display and edit it. The shared Null instance stands for no binding. Equals matches
 * pairs loosely rather than exactly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[TypeConverterAttribute(typeof(DesignBindingConverter))]
	[Editor("DevExpress.XtraReports.Design.DesignBindingEditor,DevExpress.XtraReports.v6.1",typeof(System.Drawing.Design.UITypeEditor))]
	public class DesignBinding {
		public static DesignBinding Null;
		/// <summary>
		/// Runs once for the type and builds the shared Null instance with both parts null, so
		/// IsNull reports true for it.
		/// </summary>
		static DesignBinding() {
			Null = new DesignBinding(null, null);
		}
		private object dataSource;
		[Browsable(false)]
		public object DataSource {
			get { return dataSource; }
		}
		[Browsable(false)]
		public string DataMember {
			get { return dataMember; }
		}
		[Browsable(false)]
		public bool IsNull {
			get { return (dataSource == null && dataMember == null); }
		}
		private string dataMember = "";
		public DesignBinding(object dataSource, string dataMember) {
			this.dataSource = dataSource;
			this.dataMember = dataMember;
		}
		public DesignBinding(XRBinding xrBinding) : this(xrBinding.DataSource,	xrBinding.DataMember) {}
		/// <summary>
		/// A null data source on this instance acts as a wildcard that matches any source. Members
		/// then compare case-insensitively under the invariant culture, so "Orders" equals
		/// "orders", and two null members compare equal.
		/// </summary>
		public bool Equals(object dataSource, string dataMember) {
			if(this.dataSource == null || this.dataSource.Equals(dataSource)) {
				return String.Compare(dataMember, this.dataMember, true, 
					System.Globalization.CultureInfo.InvariantCulture) == 0;
			}
			return false;
		}
		public bool Equals(DesignBinding binding) {
			if(binding == null) return false;
			return Equals(binding.dataSource, binding.dataMember);
		}
	}
}
