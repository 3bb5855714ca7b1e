/*
 * Declares ReportEventHandler and its argument class, which adds no members of its own to
 * EventArgs.
 */
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraReports.Localization;
namespace DevExpress.XtraReports.Native.Printing {
	public delegate void ReportEventHandler(object sender, ReportEventArgs e);
	public class ReportEventArgs : System.EventArgs {
	}
}
