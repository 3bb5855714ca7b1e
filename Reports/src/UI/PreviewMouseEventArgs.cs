/*
 * Declares PreviewMouseEventHandler and an argument class that adds nothing to EventArgs.
 */
using DevExpress.XtraPrinting;
namespace DevExpress.XtraReports.UI {
	public delegate void PreviewMouseEventHandler(object sender, PreviewMouseEventArgs e);
	public class PreviewMouseEventArgs : System.EventArgs {
	}
}
