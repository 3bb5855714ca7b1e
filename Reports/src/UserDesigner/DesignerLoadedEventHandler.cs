/*
 * Declares a delegate whose handlers receive the sender and a DesignerLoadedEventArgs.
 */
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.UserDesigner {
	public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);
}
