/*
 * Defines the report controls that carry settings such as labels, checkboxes, pictures, rich text,
 * zip codes, page info and subreports, along with a chart that draws only its back color. Labels
 * can grow by default, and HtmlExporter uses that when it stretches them to fit their text. Charts
 * and subreports supply their own snapshot types by overriding CreateViewData.
 */
using DevExpress.XtraReports.Design;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI {
	[Designer(typeof(XRLabelDesigner))]
	public class XRLabel : XRControl {
		public XRLabel() {
			// So HtmlExporter's Layout grows labels to the height their text needs.
			CanGrow = true;
		}
		protected override XRControlScripts CreateScripts() {
			return new XRLabelScripts(this);
		}
	}
	/// <summary>
	/// A chart. There is no chart engine in the project: Image renders a bitmap of the control's
	/// size in its back color in place of the chart.
	/// </summary>
	public class XRChart : XRControl {
		[Browsable(false)]
		public Image Image {
			get {
				// Creates a new bitmap on every read, and the caller must dispose it.
				Bitmap bitmap = new Bitmap(PixelSize(Width), PixelSize(Height));
				using(Graphics graphics = Graphics.FromImage(bitmap))
					graphics.Clear(BackColor);
				return bitmap;
			}
		}
		/// <summary>
		/// Converts from the control's Dpi to 96 dpi, with at least 1 pixel, so a zero size still
		/// makes a valid bitmap.
		/// </summary>
		int PixelSize(float value) {
			return System.Math.Max(1, (int)GraphicsUnitConverter.Convert(value, Dpi, 96f));
		}
		protected override ControlViewData CreateViewData(ControlViewData[] childrenData) {
			return new ChartViewData(this);
		}
	}
	[Designer(typeof(SubreportDesigner))]
	public class Subreport : XRControl {
		XtraReport reportSource;

		public XtraReport ReportSource { get { return reportSource; } set { reportSource = value; } }
		/// <summary>
		/// Returns the subreport's own snapshot type; the children's data passed in is not used.
		/// </summary>
		protected override ControlViewData CreateViewData(ControlViewData[] childrenData) {
			return new SubReportViewData(this);
		}
	}
	[Designer(typeof(XRCheckBoxDesigner))]
	public class XRCheckBox : XRControl {
		CheckState checkState;

		[Bindable(true)]
		public CheckState CheckState { get { return checkState; } set { checkState = value; } }
		/// <summary>
		/// An indeterminate state reads as checked. Setting false always gives Unchecked.
		/// </summary>
		public bool Checked {
			get { return checkState != CheckState.Unchecked; }
			set { checkState = value ? CheckState.Checked : CheckState.Unchecked; }
		}
	}
	[Designer(typeof(XRPictureBoxDesigner))]
	public class XRPictureBox : XRControl {
		Image image;
		string imageUrl = string.Empty;
		ImageSizeMode sizing;

		[Bindable(true)]
		public Image Image { get { return image; } set { image = value; } }
		[Bindable(true)]
		public string ImageUrl { get { return imageUrl; } set { imageUrl = value; } }
		public ImageSizeMode Sizing { get { return sizing; } set { sizing = value; } }
	}
	[Designer(typeof(XRRichTextBoxDesigner))]
	public class XRRichTextBox : XRControl {
		string rtf = string.Empty;

		[Bindable(true)]
		public string Rtf { get { return rtf; } set { rtf = value; } }
	}
	[Designer(typeof(XRZipCodeDesigner))]
	public class XRZipCode : XRControl {
		/// <summary>
		/// Defaults to 4.
		/// </summary>
		int segmentWidth = 4;

		public int SegmentWidth { get { return segmentWidth; } set { segmentWidth = value; } }
	}
	[Designer(typeof(XRPageInfoDesigner))]
	public class XRPageInfo : XRControl {
		/// <summary>
		/// By default shows the page number of the total, counting from 1, with no format string.
		/// </summary>
		PageInfo pageInfo = PageInfo.NumberOfTotal;
		int startPageNumber = 1;
		string format = string.Empty;

		public PageInfo PageInfo { get { return pageInfo; } set { pageInfo = value; } }
		public int StartPageNumber { get { return startPageNumber; } set { startPageNumber = value; } }
		public string Format { get { return format; } set { format = value; } }
	}
}
