/*
 * Five report states numbered 0 to 4, from None through Saved.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public enum ReportState {
		None, 
		Opening,
		Opened,
		Changed,
		Saved
	}
}
