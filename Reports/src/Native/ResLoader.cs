/*
 * Loads bitmaps embedded in this assembly and makes one chosen color transparent. XRBitmaps uses
 * it to supply the image for each band kind from the Bands folder, with magenta as the transparent
 * color.
 */
using System.Drawing;
using System.IO;

namespace DevExpress.XtraReports.Native {
	/// <summary>
	/// Loads the bitmaps embedded in this assembly under a folder's name.
	/// </summary>
	public class ResLoader {
		public static Bitmap LoadBitmap(string folder, string name, Color transparentColor) {
			// The resource name is built from fixed parts. For example, Load("DetailBand") asks
			// for "DevExpress.XtraReports.Bands.DetailBand.bmp".
			using(Stream stream = typeof(ResLoader).Assembly.GetManifestResourceStream("DevExpress.XtraReports." + folder + "." + name)) {
				// The image is copied into a new Bitmap because an image from Image.FromStream
				// needs its stream open for its lifetime, and this stream is closed when the using
				// block ends.
				Bitmap bitmap = new Bitmap(Image.FromStream(stream));
				bitmap.MakeTransparent(transparentColor);
				return bitmap;
			}
		}
	}
	/// <summary>
	/// The images of the band kinds.
	/// </summary>
	public class XRBitmaps {
		/// <summary>
		/// Every magenta pixel of a band image becomes transparent.
		/// </summary>
		static Bitmap Load(string name) {
			return ResLoader.LoadBitmap("Bands", name + ".bmp", Color.Magenta);
		}
		/// <summary>
		/// Each property read loads a new bitmap, and the caller owns it and must dispose it.
		/// </summary>
		public static Image TopMarginBand { get { return Load("TopMarginBand"); } }
		public static Image ReportHeaderBand { get { return Load("ReportHeaderBand"); } }
		public static Image PageHeaderBand { get { return Load("PageHeaderBand"); } }
		public static Image GroupHeaderBand { get { return Load("GroupHeaderBand"); } }
		public static Image DetailBand { get { return Load("DetailBand"); } }
		public static Image GroupFooterBand { get { return Load("GroupFooterBand"); } }
		public static Image ReportFooterBand { get { return Load("ReportFooterBand"); } }
		public static Image PageFooterBand { get { return Load("PageFooterBand"); } }
		public static Image BottomMarginBand { get { return Load("BottomMarginBand"); } }
		public static Image DetailReport { get { return Load("DetailReport"); } }
	}
}
