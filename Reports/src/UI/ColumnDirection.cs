/*
 * Two column orders, DownThenAcross = 0 and AcrossThenDown = 1, so the default is DownThenAcross.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Serialization;
namespace DevExpress.XtraReports.UI {
	public enum ColumnDirection {
		DownThenAcross,
		AcrossThenDown
	}
}
