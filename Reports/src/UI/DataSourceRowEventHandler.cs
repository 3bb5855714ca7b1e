/*
 * Declares a delegate whose handlers receive the sender and a DataSourceRowEventArgs.
 */
using System.Windows.Forms;
namespace DevExpress.XtraReports.UI {
	public delegate void DataSourceRowEventHandler(object sender, DataSourceRowEventArgs e);
}
