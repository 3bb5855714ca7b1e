using System.Security.Permissions;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Serialization;
using DevExpress.Utils;
namespace DevExpress.XtraReports.UI.BarCode {
	/// <summary>
	/// Specifies barcodes' encoding formats.
	/// </summary>
	public enum XRBarCodeSymbology {
		/// <summary>
		/// Codabar.
		/// </summary>
		Codabar = 1,
		/// <summary>
		/// Industrial 2 of 5.
		/// </summary>
		Industrial2of5 = 2,
		/// <summary>
		/// Interleaved 2 of 5.
		/// </summary>
		Interleaved2of5 = 3,
		/// <summary>
		/// Code 3 of 9 (Code 39).
		/// </summary>
		Code39 = 4,
		/// <summary>
		/// Extended Code 3 of 9 (Code 39 Extended).
		/// </summary>
		Code39Extended = 5,
		/// <summary>
		/// Code 93.
		/// </summary>
		Code93 = 6,
		/// <summary>
		/// Extended Code 93 (Code 93 Extended).
		/// </summary>
		Code93Extended = 7,
		/// <summary>
		/// Code 128.
		/// </summary>
		Code128 = 8,
		/// <summary>
		/// Code 11.
		/// </summary>
		Code11 = 9,
		/// <summary>
		/// MSI.
		/// </summary>
		MSI = 10,
		/// <summary>
		/// PostNet.
		/// </summary>
		PostNet = 11,
		/// <summary>
		/// EAN-13.
		/// </summary>
		EAN13 = 12,
		/// <summary>
		/// UPC-A.
		/// </summary>
		UPCA = 13,
		/// <summary>
		/// EAN-8.
		/// </summary>
		EAN8 = 14,
		/// <summary>
		/// EAN-128.
		/// </summary>
		EAN128 = 15,
		/// <summary>
		/// UPC Supplemental 2.
		/// </summary>
		UPCSupp2 = 16,
		/// <summary>
		/// UPC Supplemental 5.
		/// </summary>
		UPCSupp5 = 17,
		/// <summary>
		/// UPC-E Negative First Character.
		/// </summary>
		UPCE0 = 18,
		/// <summary>
		/// UPC-E Positive First Character.
		/// </summary>
		UPCE1 = 19,
		/// <summary>
		/// Standard 2 of 5.
		/// </summary>
		Matrix2of5 = 20
	}
}
