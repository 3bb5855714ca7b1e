/*
 * Requires a readable and writable XRDesignPanel property.
 */
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;
using System.Windows.Forms;
namespace DevExpress.XtraReports.UserDesigner {
	public interface IDesignControl {
		XRDesignPanel XRDesignPanel { get;set;}
	}
}
