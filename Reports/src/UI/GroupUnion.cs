/*
 * Three options numbered 0 to 2, with None as the default.
 */
namespace DevExpress.XtraReports.UI {
	public enum GroupUnion {
		None,
		WholePage,
		WithFirstDetail,
	}
}
