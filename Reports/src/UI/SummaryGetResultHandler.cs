/*
 * Declares a delegate whose handlers receive the sender and a SummaryGetResultEventArgs.
 */
namespace DevExpress.XtraReports.UI {
	public delegate void SummaryGetResultHandler(object sender, SummaryGetResultEventArgs e);
}
