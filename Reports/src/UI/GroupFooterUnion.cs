/*
 * Two options, with None = 0 as the default and WithLastDetail = 1.
 */
namespace DevExpress.XtraReports.UI {
	public enum GroupFooterUnion {
		None,
		WithLastDetail,
	}
}
