/*
 * Declares an empty interface in the data namespace with no members.
 */
namespace DevExpress.Data {
	public interface IDataDictionary {
	}
}
