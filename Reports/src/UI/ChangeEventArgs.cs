/*
 * Declares ChangeEventHandler and an argument class that adds nothing to EventArgs.
 */
namespace DevExpress.XtraReports.UI {
	public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
	public class ChangeEventArgs : System.EventArgs {
	}
}
