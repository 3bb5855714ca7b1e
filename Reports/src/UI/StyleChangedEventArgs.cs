/*
 * Declares an internal delegate and an internal argument class, which adds nothing to EventArgs.
 */
namespace DevExpress.XtraReports.UI {
	internal delegate void StyleChangedEventHandler(object sender, StyleChangedEventArgs e);
	internal class StyleChangedEventArgs : System.EventArgs {
	}
}
