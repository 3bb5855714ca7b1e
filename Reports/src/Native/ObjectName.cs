using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Native {
	/// <summary>
	/// A data member by its full path and the name shown for it.
	/// </summary>
	public class ObjectName {
		string fullName;
		string displayName;

		public ObjectName(string fullName, string displayName) {
			this.fullName = fullName;
			this.displayName = displayName;
		}
		public string FullName { get { return fullName; } }
		public string DisplayName { get { return displayName; } }
	}
	public class ObjectNameCollection : CollectionBase {
		public int Add(ObjectName name) {
			return List.Add(name);
		}
	}
	class DataMemberHelper {
		/// <summary>
		/// The item properties of the list a data member (such as Customers.CustomersOrders)
		/// names in a data source.
		/// </summary>
		internal static PropertyDescriptorCollection GetItemProperties(object dataSource, string dataMember) {
			object list = ListBindingHelper.GetList(dataSource);
			ArrayList accessors = new ArrayList();
			foreach(string name in dataMember.Split(new char[] { '.' }, System.StringSplitOptions.RemoveEmptyEntries))
				accessors.Add(GetItemProperties(list, accessors).Find(name, true));
			return GetItemProperties(list, accessors);
		}
		static PropertyDescriptorCollection GetItemProperties(object list, ArrayList accessors) {
			ITypedList typedList = list as ITypedList;
			if(typedList != null)
				return typedList.GetItemProperties(accessors.Count > 0 ? (PropertyDescriptor[])accessors.ToArray(typeof(PropertyDescriptor)) : null);
			return ListBindingHelper.GetListItemProperties(list);
		}
	}
}
