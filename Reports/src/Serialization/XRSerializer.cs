using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Serialization;
namespace DevExpress.XtraReports.Serialization {
	/// <summary>
	/// Signature of serializer events carrying XRSerializerEventArgs.
	/// </summary>
	public delegate void XRSerializerEventHandler(object sender, XRSerializerEventArgs e);
	public class XRSerializerEventArgs : System.EventArgs {
	}
	/// <summary>
	/// The report's serializer, handed to the objects that write and read their own properties.
	/// </summary>
	public class XRSerializer {
	}
	/// <summary>
	/// A container that a component source fills with its components.
	/// </summary>
	public class ComponentContainer : System.ComponentModel.Container {
	}
}
