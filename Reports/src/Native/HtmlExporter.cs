/*
 * Renders a report into one HTML page. Bands are written in print order, and the detail band is
 * repeated once for each data row. Before writing, every control is snapshotted, because filling
 * in bound values changes the live controls; afterwards each control gets its state back. For each
 * band, the snapshots of its direct children are sorted top-down, Layout shifts and grows them,
 * and each one renders itself at its pixel bounds. One BindingContext is shared by all nested
 * reports, so the currency manager positions set for the outer rows stay in effect while the inner
 * reports are written.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export.Web;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	/// <summary>
	/// Writes a report as one HTML page: each band a block, each control placed in it at the
	/// bounds its laid-out snapshot has.
	/// </summary>
	class HtmlExporter : IScriptContainer {
		/// <summary>
		/// The report whose band tree Export walks. Nested detail reports are reached through its
		/// bands.
		/// </summary>
		XtraReport report;
		/// <summary>
		/// Holds one CurrencyManager for each data source and data member pair, and the same one is
		/// returned to every caller that asks for that pair during an export.
		/// </summary>
		BindingContext bindingContext = new BindingContext();

		public HtmlExporter(XtraReport report) {
			this.report = report;
		}
		/// <summary>
		/// The snapshots are taken before anything is written because ApplyDataBindings writes row
		/// values into the live controls. The finally block puts every saved state back and
		/// disposes it, even if rendering throws.
		/// </summary>
		public void Export(Stream stream) {
			ArrayList savedStates = new ArrayList();
			foreach(XRControl control in AllControls(report))
				savedStates.Add(control.TakeSnapshot());
			try {
				// UTF8Encoding(false) writes no byte order mark. The writers are only flushed,
				// never disposed, so the caller's stream stays open.
				StreamWriter streamWriter = new StreamWriter(stream, new UTF8Encoding(false));
				HtmlTextWriter writer = new HtmlTextWriter(streamWriter);
				writer.RenderBeginTag(HtmlTextWriterTag.Html);
				writer.RenderBeginTag(HtmlTextWriterTag.Body);
				WriteReport(writer, report, null);
				writer.RenderEndTag();
				writer.RenderEndTag();
				writer.Flush();
			} finally {
				foreach(ControlViewData data in savedStates) {
					data.PutState();
					data.Dispose();
				}
			}
		}
		/// <summary>
		/// Depth-first and parent-first: each control comes before its own descendants. The parent
		/// passed in is not included.
		/// </summary>
		static ArrayList AllControls(XRControl parent) {
			ArrayList controls = new ArrayList();
			foreach(XRControl control in parent.Controls) {
				controls.Add(control);
				controls.AddRange(AllControls(control));
			}
			return controls;
		}
		/// <summary>
		/// A report without its own data source uses the one passed down by its parent. Rows are
		/// null when no source is found. perRow means the detail reports are written after every
		/// detail row instead of once at their sorted place. For example, with 3 rows and a detail
		/// band, the detail band is written 3 times, each time followed by every detail report.
		/// </summary>
		void WriteReport(HtmlTextWriter writer, XtraReportBase reportBase, object dataSource) {
			if(reportBase.DataSource != null)
				dataSource = reportBase.DataSource;
			CurrencyManager manager = dataSource != null ? (CurrencyManager)bindingContext[dataSource, reportBase.DataMember] : null;
			IList rows = manager != null ? manager.List : null;
			bool perRow = rows != null && rows.Count > 0 && reportBase.Bands[BandKind.Detail] != null;
			// In this loop, detail reports are skipped when perRow is true, because they were
			// already written with each row. With an empty row list, the detail band loops zero
			// times and is not written at all. With no data source, rows is null and the detail
			// band falls to the else branch, where it is written once without a row.
			foreach(Band band in reportBase.Bands.ToSortedArray()) {
				if(band is DetailReportBand) {
					if(!perRow)
						WriteReport(writer, (DetailReportBand)band, dataSource);
				} else if(band is DetailBand && rows != null) {
					for(int i = 0; i < rows.Count; i++) {
						// Moves the shared currency manager to this row before binding, so lookups
						// in the same binding context during this row see it as current.
						manager.Position = i;
						WriteBand(writer, band, reportBase.DataMember, rows[i]);
						// This inner loop uses the collection order, not ToSortedArray's order.
						foreach(Band detailReport in reportBase.Bands) {
							if(detailReport is DetailReportBand)
								WriteReport(writer, (DetailReportBand)detailReport, dataSource);
						}
					}
				} else
					WriteBand(writer, band, reportBase.DataMember, null);
			}
		}
		/// <summary>
		/// Bindings go into every descendant, but only the direct children are snapshotted. Sorting
		/// by Top lets Layout meet the higher controls first. The div's height is the larger of the
		/// band height and the lowest laid-out bottom, converted from the band's Dpi to 96 dpi and
		/// rounded up. For example, 100 units at a Dpi of 100 gives 96px. Each snapshot is disposed
		/// once it has rendered.
		/// </summary>
		void WriteBand(HtmlTextWriter writer, Band band, string dataMember, object row) {
			if(row != null) {
				foreach(XRControl control in AllControls(band))
					ApplyDataBindings(control, dataMember, row);
			}
			ArrayList list = new ArrayList();
			foreach(XRControl control in band.Controls)
				list.Add(control.TakeSnapshot());
			list.Sort(new TopComparer());
			float height = Layout(list);
			// Relative positioning makes this div the reference box for any positioned content
			// rendered inside it.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "relative");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, (int)Math.Ceiling(GraphicsUnitConverter.Convert(Math.Max(band.Height, height), band.Dpi, 96f)) + "px");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			foreach(ControlViewData data in list) {
				data.Control.CreateHtmlControl(this, data.PixelBounds, data).RenderControl(writer);
				data.Dispose();
			}
			writer.RenderEndTag();
		}
		/// <summary>
		/// Grows the snapshots of the controls that can grow, and moves each one down by the most
		/// that its immediate predecessors moved and grew. Returns the lowest bottom.
		/// </summary>
		static float Layout(ArrayList list) {
			// One predecessor collection is built for each control, from the sorted list and its
			// index.
			LayoutCollection[] predecessors = new LayoutCollection[list.Count];
			for(int i = 0; i < list.Count; i++)
				predecessors[i] = new LayoutCollection(list, i);
			float[] shifts = new float[list.Count];
			float[] growths = new float[list.Count];
			float bottom = 0;
			for(int i = 0; i < list.Count; i++) {
				ControlViewData data = (ControlViewData)list[i];
				// A control is shifted by the largest shift plus growth among its predecessors.
				// For example, if A at top 0 with height 20 holds text 50 high, it grows by 30; B
				// at top 30, with A as a predecessor, is shifted 30 and moves to top 60.
				foreach(ControlViewData pred in predecessors[i]) {
					int index = list.IndexOf(pred);
					shifts[i] = Math.Max(shifts[i], shifts[index] + growths[index]);
				}
				RectangleF bounds = data.Bounds;
				if(data.Control.CanGrow)
					growths[i] = Math.Max(0, data.ContentHeight - bounds.Height);
				data.Bounds = new RectangleF(bounds.X, bounds.Y + shifts[i], bounds.Width, bounds.Height + growths[i]);
				bottom = Math.Max(bottom, data.Bottom);
			}
			// In the controls' own units. An empty list gives 0, so the band keeps its own height.
			return bottom;
		}
		/// <summary>
		/// Sets each bound property of the control to its field's value in the row; a binding's
		/// data member is taken relative to the report's.
		/// </summary>
		static void ApplyDataBindings(XRControl control, string dataMember, object row) {
			// A report member of "Orders" and a binding of "Orders.Customer.Name" leaves
			// "Customer.Name". The walk then reads row.Customer and then its Name. Any missing
			// property or null along the way gives null.
			foreach(XRBinding binding in control.DataBindings) {
				string member = binding.DataMember ?? string.Empty;
				if(dataMember.Length > 0 && member.StartsWith(dataMember + "."))
					member = member.Substring(dataMember.Length + 1);
				object value = row;
				foreach(string name in member.Split('.')) {
					PropertyDescriptor field = value != null ? TypeDescriptor.GetProperties(value)[name] : null;
					value = field != null ? field.GetValue(value) : null;
				}
				PropertyDescriptor property = TypeDescriptor.GetProperties(control)[binding.PropertyName];
				// Convert.ToString turns null and DBNull into an empty string, so a bound string
				// property is cleared, while other property types keep their earlier value when
				// the field is null or DBNull.
				if(property.PropertyType == typeof(string))
					value = Convert.ToString(value);
				if(value != null && value != DBNull.Value)
					property.SetValue(control, value);
			}
		}
		/// <summary>
		/// Orders snapshots by ascending Top. ArrayList.Sort is not stable, so controls with equal
		/// tops may come out in either order.
		/// </summary>
		class TopComparer : IComparer {
			public int Compare(object x, object y) {
				return ((ControlViewData)x).Top.CompareTo(((ControlViewData)y).Top);
			}
		}
	}
}
