/*
 * Extends IDataDictionary with one method that maps a data member string to a display-name string.
 */
using DevExpress.Data;
namespace DevExpress.XtraReports.Native {
	public interface IDataDictionaryEx : IDataDictionary {
		string GetObjectFullDisplayName(string dataMember);
	}
}
