/*
 * Captures a bar code control's settings and derives the formatted text, bar pattern and display
 * text from its text. PutState writes the settings back to the control. Module and padding are
 * converted from the control's Dpi to a fixed 300 dpi when captured, and converted back when
 * written, so the stored values do not depend on the control's resolution. PutState does not write
 * the pattern or the two texts. Clone copies every field and gives the copy its own pattern list.
 */
using System;
using System.Collections;

using DevExpress.XtraPrinting;

using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.BarCode;

namespace DevExpress.XtraReports.Native {
	public class XRBarCodeViewData : ControlViewData {
		float module, padding;
		bool showText;
		ArrayList pattern;
		TextAlignment alignment;
		string displayText, finalText;
		XRBarCodeOrientation orientation;
		XRBarCodeSymbology symbologyId;

		public float Module { get { return module; } }
		public float Padding { get { return padding; } }
		public bool ShowText { get { return showText; } }
		public ArrayList Pattern { get { return pattern; } }
		public string DisplayText { get { return displayText; } }
		public string FinalText { get { return finalText; } }
		public TextAlignment Alignment { get { return alignment; } }
		public XRBarCodeOrientation Orientation { get { return orientation; } }
		public XRBarCodeSymbology SymbologyId { get { return symbologyId; } }
		public XRBarCodeViewData(XRBarCode control) : base(control) {}

		protected XRBarCodeViewData(XRBarCodeViewData data) : base(data) {
			module = data.module;
			padding = data.padding;
			showText = data.showText;
			pattern = (ArrayList)data.pattern.Clone();
			alignment = data.alignment;
			displayText = data.displayText;
			finalText = data.finalText;
			orientation = data.orientation;
			symbologyId = data.symbologyId;
		}
		protected internal override ControlViewData Clone() { 
			return new XRBarCodeViewData(this); 
		}
		protected internal override void PutState() {
			base.PutState();
			XRBarCode barCode = (XRBarCode)Control;
			barCode.Module = GraphicsUnitConverter.Convert(module, 300f, barCode.Dpi);
			// Padding is rounded to int here, so the float round trip through 300 dpi gives the
			// padding back.
			barCode.Padding = (int)Math.Round(GraphicsUnitConverter.Convert(padding, 300f, barCode.Dpi));
			barCode.ShowText = showText;
			barCode.Alignment = alignment;
			barCode.Orientation = orientation;
			barCode.SymbologyId = symbologyId;
		}
		protected internal override void GetState() {
			base.GetState();
			XRBarCode barCode = (XRBarCode)Control;
			// With a control Dpi of 100, a module of 2 is stored as 6.
			module = GraphicsUnitConverter.Convert(barCode.Module, barCode.Dpi, 300f);
			padding = GraphicsUnitConverter.Convert(barCode.Padding, barCode.Dpi, 300f);
			showText = barCode.ShowText;
			alignment = barCode.Alignment;
			// If the symbology rejects Text, the raw text becomes the final text and the pattern
			// is left empty, so there are no bars. The display text is still made from that raw
			// text.
			if(barCode.Symbology.IsValidText(Text)) {
				finalText = barCode.Symbology.FormatText(Text);
				pattern = barCode.Symbology.MakeBarCodePattern(FinalText);
			} else {
				finalText = Text;
				pattern = new ArrayList();
			}
			displayText = barCode.Symbology.MakeDisplayText(FinalText);
			orientation = barCode.Orientation;
			symbologyId = barCode.SymbologyId;
		}
	}
}
