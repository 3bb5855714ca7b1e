/*
 * Declares HtmlEventHandler and an argument class that adds nothing to EventArgs.
 */
using DevExpress.XtraPrinting;
namespace DevExpress.XtraReports.UI {
	public delegate void HtmlEventHandler(object sender, HtmlEventArgs e);
	public class HtmlEventArgs : System.EventArgs {
	}
}
