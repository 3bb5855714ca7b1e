/*
 * Flags values 1, 2 and 4 combine; for example, ReportExplorer | PropertyGrid is 5. No member has
 * the value 0.
 */
using System;
namespace DevExpress.XtraReports.UI {
	[Flags]
	public enum DesignWindowType {
		ReportExplorer = 1,
		FieldList = 2,
		PropertyGrid = 4
	}
}
