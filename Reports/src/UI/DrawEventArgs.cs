/*
 * Declares DrawEventHandler and an argument class that adds nothing to EventArgs.
 */
using DevExpress.XtraPrinting;
using System.Drawing.Drawing2D;
namespace DevExpress.XtraReports.UI {
	public delegate void DrawEventHandler(object sender, DrawEventArgs e);
	public class DrawEventArgs : System.EventArgs {
	}
}
