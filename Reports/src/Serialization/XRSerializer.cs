using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Serialization;
namespace DevExpress.XtraReports.Serialization {
	/// <summary>
	/// Signature of serializer events carrying XRSerializerEventArgs.
	/// </summary>
	public delegate void XRSerializerEventHandler(object sender, XRSerializerEventArgs e);
	public class XRSerializerEventArgs : System.EventArgs {
	}
}
