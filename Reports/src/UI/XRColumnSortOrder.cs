/*
 * Sort orders start at 1, so default(XRColumnSortOrder) is 0 and matches neither member.
 */
using DevExpress.XtraReports.Serialization;
namespace DevExpress.XtraReports.UI {
	public enum XRColumnSortOrder {
		Ascending = 1,
		Descending = 2
	}
}
