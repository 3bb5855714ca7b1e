/*
 * Carries a ReportState value to report state change handlers, set when the arguments are built
 * and exposed through a getter only.
 */
namespace DevExpress.XtraReports.UserDesigner {
	/// <summary>
	/// Signature of report state change notifications.
	/// </summary>
	public delegate void ReportStateEventHandler(object sender, ReportStateEventArgs e);
	public class ReportStateEventArgs : System.EventArgs {
		/// <summary>
		/// Assigned only by the constructor, so handlers cannot change it.
		/// </summary>
		ReportState reportState;

		public ReportStateEventArgs(ReportState reportState) {
			this.reportState = reportState;
		}
		public ReportState ReportState { get { return reportState; } }
	}
}
