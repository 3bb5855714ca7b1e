/*
 * Draws its text as a barcode: the symbology generator's pattern becomes bars, a module wide each
 * and as tall as the pattern value says, with optional display text. Everything is laid out along
 * and across the row of bars and then placed on the page by Turn, which handles the four
 * orientations. The same drawing serves printing and HTML, where it is drawn into a PNG and
 * embedded in the page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export.Web;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI.BarCode;

namespace DevExpress.XtraReports.UI {
	/// <summary>
	/// A barcode of its text in the symbology that SymbologyId selects.
	/// </summary>
	public class XRBarCode : XRControl {
		/// <summary>
		/// The default bar settings are a module of 2, visible text below and centered, and the
		/// Code128 generator.
		/// </summary>
		float module = 2f;
		bool showText = true;
		TextAlignment alignment = TextAlignment.BottomCenter;
		XRBarCodeOrientation orientation;
		BarCodeGenerator symbology = new BarCodeGenerator(XRBarCodeSymbology.Code128);

		public XRBarCode() {
			Width = 250f;
			Height = 75f;
			Padding = 10;
		}
		/// <summary>
		/// The width of the narrowest bar, in the control's Dpi.
		/// </summary>
		public float Module { get { return module; } set { module = value; } }
		public bool ShowText { get { return showText; } set { showText = value; } }
		public TextAlignment Alignment { get { return alignment; } set { alignment = value; } }
		public XRBarCodeOrientation Orientation { get { return orientation; } set { orientation = value; } }
		[Browsable(false)]
		public BarCodeGenerator Symbology { get { return symbology; } set { symbology = value; } }
		/// <summary>
		/// A new generator is created only when the id changes, so assigning the current id keeps
		/// the existing generator and any settings on it.
		/// </summary>
		public XRBarCodeSymbology SymbologyId {
			get { return symbology.SymbologyId; }
			set {
				if(value != symbology.SymbologyId)
					symbology = new BarCodeGenerator(value);
			}
		}
		/// <summary>
		/// Converts the module with the rest of the control when the Dpi changes.
		/// </summary>
		protected internal override void SyncDpi(float fromDpi, float toDpi) {
			base.SyncDpi(fromDpi, toDpi);
			module = GraphicsUnitConverter.Convert(module, fromDpi, toDpi);
		}
		protected override ControlViewData CreateViewData(ControlViewData[] childrenData) {
			return new XRBarCodeViewData(this);
		}
		/// <summary>
		/// Draws the snapshot's pattern, a module wide a bar, inside the padding, with its display
		/// text above or below it as Alignment says, all turned by Orientation.
		/// </summary>
		protected override void DrawContent(IGraphics gr, RectangleF bounds, ControlViewData data) {
			gr.FillRectangle(GetBrush(BackColor), bounds);
			XRBarCodeViewData barCodeData = (XRBarCodeViewData)data;
			// The padding is removed first, so the bars and text fit inside it.
			RectangleF rect = ApplyPadding(ClientRectangleOf(bounds, data), gr.PageUnit);
			bool vertical = barCodeData.Orientation == XRBarCodeOrientation.RotateLeft || barCodeData.Orientation == XRBarCodeOrientation.RotateRight;
			float unitDpi = GraphicsUnitConverter.GetDpi(gr.PageUnit);
			float length = vertical ? rect.Height : rect.Width;
			float depth = vertical ? rect.Width : rect.Height;
			// The snapshot's module is converted from 300 dpi to the dpi of the page unit.
			float module = GraphicsUnitConverter.Convert(barCodeData.Module, 300f, unitDpi);
			// The alignment's integer value divided by 3 picks the row, where 0 means text on top,
			// and the value modulo 3 picks near, center or far. For example, a length of 200 with
			// 50 pattern entries and a module of 2 leaves 100 to spare; modulo 1 gives an offset
			// of 50.
			bool textOnTop = (int)barCodeData.Alignment / 3 == 0;
			// The text takes at most the whole depth, and takes 0 when it is hidden or empty.
			float textDepth = barCodeData.ShowText && barCodeData.DisplayText.Length > 0 ? Math.Min(depth, Font.GetHeight(unitDpi)) : 0;
			float barsTop = textOnTop ? textDepth : 0;
			float barsDepth = depth - textDepth;
			float offset = (length - module * barCodeData.Pattern.Count) * ((int)barCodeData.Alignment % 3) / 2;
			Brush brush = GetBrush(ForeColor);
			for(int i = 0; i < barCodeData.Pattern.Count; i++) {
				// Each pattern value is a fraction of the bar depth, and the bars stand on the
				// bottom of the bar area. A value of 0 leaves a gap.
				float barHeight = (float)barCodeData.Pattern[i] * barsDepth;
				if(barHeight > 0)
					gr.FillRectangle(brush, Turn(rect, barCodeData.Orientation, new RectangleF(offset + i * module, barsTop + barsDepth - barHeight, module, barHeight)));
			}
			// Vertical orientations also add the vertical direction flag so the text runs along
			// the bars.
			if(textDepth > 0) {
				StringFormat format = RootReport.GetStringFormat(barCodeData.Alignment, false, Font);
				if(vertical)
					format.FormatFlags |= StringFormatFlags.DirectionVertical;
				gr.DrawString(barCodeData.DisplayText, Font, brush, Turn(rect, barCodeData.Orientation, new RectangleF(0, textOnTop ? 0 : barsDepth, length, textDepth)), format);
			}
		}
		/// <summary>
		/// Places a rectangle given along and across the bars' row into the page rectangle.
		/// </summary>
		static RectangleF Turn(RectangleF rect, XRBarCodeOrientation orientation, RectangleF frame) {
			switch(orientation) {
				case XRBarCodeOrientation.UpsideDown:
					return new RectangleF(rect.Right - frame.Right, rect.Bottom - frame.Bottom, frame.Width, frame.Height);
				case XRBarCodeOrientation.RotateRight:
					return new RectangleF(rect.Right - frame.Bottom, rect.Top + frame.Left, frame.Height, frame.Width);
				case XRBarCodeOrientation.RotateLeft:
					return new RectangleF(rect.Left + frame.Top, rect.Bottom - frame.Right, frame.Height, frame.Width);
				default:
					return new RectangleF(rect.Left + frame.Left, rect.Top + frame.Top, frame.Width, frame.Height);
			}
		}
		/// <summary>
		/// The HTML control holds the barcode drawn as a PNG image.
		/// </summary>
		protected override System.Web.UI.Control GetHtmlControl(IScriptContainer scriptContainer, Rectangle bounds, Rectangle clipBounds, ControlViewData data) {
			// The base control's content cell is emptied and unpadded, so the image alone fills
			// it. The bitmap is at least 1×1. The page unit is set to pixels so DrawContent
			// measures in the bitmap's own pixels. The PNG bytes are inlined as a base64 data URI.
			HtmlPSControl control = (HtmlPSControl)base.GetHtmlControl(scriptContainer, bounds, clipBounds, data);
			using(Bitmap bitmap = new Bitmap(Math.Max(1, bounds.Width), Math.Max(1, bounds.Height)))
			using(Graphics graphics = Graphics.FromImage(bitmap))
			using(MemoryStream stream = new MemoryStream()) {
				graphics.PageUnit = GraphicsUnit.Pixel;
				DrawContent(new GdiGraphics(graphics), new RectangleF(0, 0, bitmap.Width, bitmap.Height), data);
				bitmap.Save(stream, ImageFormat.Png);
				System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();
				image.ImageUrl = "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
				control.ContentCell.Text = string.Empty;
				control.ContentCell.Style["padding"] = "0px";
				control.ContentCell.Controls.Add(image);
			}
			return control;
		}
	}
}
