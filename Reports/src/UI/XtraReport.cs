using DevExpress.XtraReports.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI {
	/// <summary>
	/// A report or a nested detail report: its bands and the data they print.
	/// </summary>
	public abstract class XtraReportBase : Band {
		object dataSource;
		string dataMember = string.Empty;
		object dataAdapter;

		protected override XRControlCollection CreateControls() {
			return new BandCollection(this);
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BandCollection Bands { get { return (BandCollection)Controls; } }
		[AttributeProvider(typeof(IListSource)), RefreshProperties(RefreshProperties.All)]
		public object DataSource { get { return dataSource; } set { dataSource = value; } }
		public string DataMember { get { return dataMember; } set { dataMember = value ?? string.Empty; } }
		public object DataAdapter { get { return dataAdapter; } set { dataAdapter = value; } }
	}
	[Designer(typeof(ReportDesigner), typeof(IRootDesigner))]
	public class XtraReport : XtraReportBase {
		ReportUnit reportUnit;
		XRWatermark watermark = new XRWatermark();
		bool shrinkSubReportIconArea = true;

		public XtraReport() {
			Width = 650;
		}
		internal static float GetDpi(ReportUnit unit) {
			return unit == ReportUnit.TenthsOfAMillimeter ? 254f : 100f;
		}
		public override BandKind BandKind { get { return BandKind.None; } }
		/// <summary>
		/// Changing the unit converts every size in the report to it.
		/// </summary>
		public ReportUnit ReportUnit {
			get { return reportUnit; }
			set {
				float oldDpi = Dpi;
				reportUnit = value;
				if(oldDpi != Dpi)
					SyncDpi(oldDpi, Dpi);
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XRWatermark Watermark { get { return watermark; } }
		public bool ShrinkSubReportIconArea { get { return shrinkSubReportIconArea; } set { shrinkSubReportIconArea = value; } }
		public StringFormat GetStringFormat(TextAlignment alignment, bool wordWrap, Font font) {
			StringFormat format = new StringFormat();
			format.Alignment = (StringAlignment)((int)alignment % 3);
			format.LineAlignment = (StringAlignment)((int)alignment / 3);
			if(!wordWrap)
				format.FormatFlags |= StringFormatFlags.NoWrap;
			return format;
		}
		/// <summary>
		/// Writes the report as an HTML page: its bands in print order, the detail band once per
		/// data row. The controls are left as they were.
		/// </summary>
		public void ExportToHtml(Stream stream) {
			new HtmlExporter(this).Export(stream);
		}
	}
	/// <summary>
	/// The text or picture printed behind a report's pages.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class XRWatermark {
		string text = string.Empty;

		public string Text { get { return text; } set { text = value; } }
	}
}
