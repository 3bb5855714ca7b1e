/*
 * Panel types are hex powers of two, 1 to 8, without a Flags attribute, and none is 0.
 */
using DevExpress.XtraReports.Localization;
namespace DevExpress.XtraReports.UserDesigner {
	public enum DesignDockPanelType {
		FieldList = 0x0001, 
		PropertyGrid = 0x0002, 
		ReportExplorer = 0x0004, 
		ToolBox = 0x0008
	}
}
