/*
 * Four docking styles numbered 0 to 3, with None as the default.
 */
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.UI {
	public enum XRDockStyle {
		None,
		Top,
		Bottom,
		Fill
	}
}
