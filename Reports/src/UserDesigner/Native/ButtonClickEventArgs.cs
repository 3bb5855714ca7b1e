/*
 * Declares ButtonClickEventHandler and an argument class that adds nothing to EventArgs.
 */
using System.Windows.Forms;
namespace DevExpress.XtraReports.UserDesigner.Native {
	public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);
	public class ButtonClickEventArgs : System.EventArgs {
	}
}
