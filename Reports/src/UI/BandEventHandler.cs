/*
 * Declares a delegate whose handlers receive the sender and a BandEventArgs.
 */
using System.Windows.Forms;
using DevExpress.XtraPrinting;
namespace DevExpress.XtraReports.UI {
	public delegate void BandEventHandler(object sender, BandEventArgs e);
}
