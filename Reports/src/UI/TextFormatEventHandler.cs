/*
 * Declares a delegate whose handlers receive the sender and a TextFormatEventArgs.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Localization;
namespace DevExpress.XtraReports.UI {
	public delegate void TextFormatEventHandler(object sender, TextFormatEventArgs e);
}
