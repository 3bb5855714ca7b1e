/*
 * Band kinds are distinct powers of two from 1 to 512, with None as 0. The enum has no Flags
 * attribute, yet combinations such as PageHeader | Detail (2 | 16 = 18) still stay distinct.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Localization;
using Reporting = DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
namespace DevExpress.XtraReports.UI {
	public enum BandKind {
		None = 0,
		TopMargin = 1,
		PageHeader = 2,
		ReportHeader = 4,
		GroupHeader = 8,
		Detail = 16,
		DetailReport = 32,
		GroupFooter = 64,
		ReportFooter = 128,
		PageFooter = 256,
		BottomMargin = 512,
	}
}
