/*
 * Three running scopes numbered 0 to 2, with None as the default.
 */
namespace DevExpress.XtraReports.UI {
	public enum SummaryRunning {
		None, 
		Group,
		Report,
	}
}
