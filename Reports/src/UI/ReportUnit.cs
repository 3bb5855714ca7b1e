/*
 * Two measurement units, HundredthsOfAnInch = 0 and TenthsOfAMillimeter = 1, so the default is
 * inches.
 */
using DevExpress.XtraReports.Serialization;
namespace DevExpress.XtraReports.UI {
	public enum ReportUnit {
		HundredthsOfAnInch,
		TenthsOfAMillimeter
	}
}
