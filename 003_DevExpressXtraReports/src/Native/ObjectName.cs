using System.Collections;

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
		public ObjectName this[int index] { get { return (ObjectName)List[index]; } }
		public int Add(ObjectName name) {
			return List.Add(name);
		}
	}
}
