/*
 * Requires a read-only CommandID property from System.ComponentModel.Design.
 */
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.UserDesigner {
	public interface ISupportCommand {
		CommandID CommandID { get; }
	}
}
