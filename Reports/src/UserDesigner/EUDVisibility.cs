/*
 * Three internal visibility states, with Default = 0 as the default value.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.UserDesigner {
	internal enum EUDVisibility { 
		Default, 
		Visible, 
		Hidden 
	}
}
