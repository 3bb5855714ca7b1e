/*
 * View data for a subreport control whose calculated height is always zero.
 */
using DevExpress.XtraPrinting;

using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public class SubReportViewData : ControlViewData {
		public SubReportViewData(Subreport control) : base(control) {
		}
		protected override int CalculateHeight() {
			return 0;
		}
	}
}
