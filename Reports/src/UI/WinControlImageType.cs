/*
 * Two image types, Metafile = 0 and Bitmap = 1, so Metafile is the default.
 */
using DevExpress.XtraPrinting;
using System.Security.Permissions;
namespace DevExpress.XtraReports.UI {
	public enum WinControlImageType {
		Metafile,
		Bitmap
	}
}
