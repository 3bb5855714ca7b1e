/*
 * Four drawing methods numbered 0 to 3. UseWMPaint is first, so it is the default.
 */
using DevExpress.XtraPrinting;
using System.Security.Permissions;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.UI {
	public enum WinControlDrawMethod {
		UseWMPaint,
		UseWMPrint,
		UseWMPaintRecursive,
		UseWMPrintRecursive
	}
}
