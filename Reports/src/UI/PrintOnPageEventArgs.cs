/*
 * Declares PrintOnPageEventHandler and an argument class that adds nothing to EventArgs.
 */
using System.Windows.Forms;
namespace DevExpress.XtraReports.UI {
	public delegate void PrintOnPageEventHandler(object sender, PrintOnPageEventArgs e);
	public class PrintOnPageEventArgs : System.EventArgs {
	}
}
