/*
 * Four orientations with explicit values 0 to 3, where Normal = 0 is the default.
 */
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.XtraPrinting;
namespace DevExpress.XtraReports.UI {
	public enum XRBarCodeOrientation {
		Normal = 0,
		UpsideDown = 1,
		RotateLeft = 2,
		RotateRight = 3
	}
}
