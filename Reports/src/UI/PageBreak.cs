/*
 * Three page-break options numbered 0 to 2, with None as the default.
 */
using DevExpress.XtraReports.Serialization;
namespace DevExpress.XtraReports.UI {
	public enum PageBreak {
		None,
		BeforeBand,
		AfterBand
	}
}
