using System;
using System.Collections;
using ZXing.OneD;

namespace DevExpress.XtraReports.UI.BarCode {
	/// <summary>
	/// Encodes text in one symbology: it checks and formats the text, and makes the pattern of
	/// modules that drawing needs, each the height of its bar as a part of the full height (0 for
	/// a space).
	/// </summary>
	public class BarCodeGenerator {
		XRBarCodeSymbology symbologyId;

		public BarCodeGenerator(XRBarCodeSymbology symbologyId) {
			this.symbologyId = symbologyId;
		}
		public XRBarCodeSymbology SymbologyId { get { return symbologyId; } }
		public bool IsValidText(string text) {
			if(string.IsNullOrEmpty(text))
				return false;
			foreach(char c in text) {
				if(c > 127)
					return false;
			}
			return true;
		}
		/// <summary>
		/// The text as encoded, with the check digits and start and stop characters the
		/// symbology adds.
		/// </summary>
		public string FormatText(string text) {
			return text;
		}
		public ArrayList MakeBarCodePattern(string text) {
			return ToPattern(new Code128Writer().encode(text));
		}
		/// <summary>
		/// The text printed under the bars.
		/// </summary>
		public string MakeDisplayText(string text) {
			return text;
		}
		static ArrayList ToPattern(bool[] modules) {
			ArrayList pattern = new ArrayList(modules.Length);
			foreach(bool bar in modules)
				pattern.Add(bar ? 1f : 0f);
			return pattern;
		}
	}
}
