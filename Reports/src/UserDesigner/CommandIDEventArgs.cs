/*
 * The delegate is internal while its empty argument class is public.
 */
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.UserDesigner {
	internal delegate void CommandIDEventHandler(object sender, CommandIDEventArgs e);
	public class CommandIDEventArgs : System.EventArgs {
	}
}
