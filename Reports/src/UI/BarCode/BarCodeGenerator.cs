using System;
using System.Collections;
using System.Collections.Generic;
using ZXing;
using ZXing.OneD;

namespace DevExpress.XtraReports.UI.BarCode {
	/// <summary>
	/// Encodes text in one symbology: it checks and formats the text, and makes the pattern of
	/// modules that drawing needs, each the height of its bar as a part of the full height (0 for
	/// a space). ZXing.Net encodes the symbologies it writes; the others are encoded here.
	/// </summary>
	public class BarCodeGenerator {
		const string Code39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
		static readonly string[] EanL = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
		static readonly string[] EanG = { "0100111", "0110011", "0011011", "0100001", "0011101", "0111001", "0000101", "0010001", "0001001", "0010111" };
		static readonly string[] Supp5Parity = { "GGLLL", "GLGLL", "GLLGL", "GLLLG", "LGGLL", "LLGGL", "LLLGG", "LGLGL", "LGLLG", "LLGLG" };
		// Each digit's five elements, narrow (N) or wide (W), as in the 2 of 5 codes.
		static readonly string[] TwoOfFive = { "NNWWN", "WNNNW", "NWNNW", "WWNNN", "NNWNW", "WNWNN", "NWWNN", "NNNWW", "WNNWN", "NWNWN" };
		// Code 11: the characters 0 to 9, '-' and the start/stop character, wide (1) or narrow (0).
		const string Code11Chars = "0123456789-*";
		static readonly string[] Code11 = { "00001", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "10000", "00100", "00110" };
		// PostNet: each digit's five bars, tall (1) or short (0).
		static readonly string[] PostNet = { "11000", "00011", "00101", "00110", "01001", "01010", "01100", "10001", "10010", "10100" };

		XRBarCodeSymbology symbologyId;
		CodabarStartStopPair startStopPair = CodabarStartStopPair.AT;
		Code128Charset characterSet = Code128Charset.CharsetAuto;
		MSICheckSum msiCheckSum = MSICheckSum.Modulo10;

		public BarCodeGenerator(XRBarCodeSymbology symbologyId) {
			this.symbologyId = symbologyId;
		}
		public XRBarCodeSymbology SymbologyId { get { return symbologyId; } }
		/// <summary>
		/// The Codabar start and stop character.
		/// </summary>
		public CodabarStartStopPair StartStopPair { get { return startStopPair; } set { startStopPair = value; } }
		/// <summary>
		/// The Code 128 character set; CharsetAuto lets the text choose.
		/// </summary>
		public Code128Charset CharacterSet { get { return characterSet; } set { characterSet = value; } }
		public MSICheckSum MSICheckSum { get { return msiCheckSum; } set { msiCheckSum = value; } }

		public bool IsValidText(string text) {
			if(string.IsNullOrEmpty(text))
				return false;
			try {
				MakeBarCodePattern(FormatText(text));
				return true;
			} catch(ArgumentException) {
				return false;
			}
		}
		/// <summary>
		/// The text as encoded, with the check digits and start and stop characters the
		/// symbology adds.
		/// </summary>
		public string FormatText(string text) {
			switch(symbologyId) {
				case XRBarCodeSymbology.Codabar:
					if(startStopPair == CodabarStartStopPair.None)
						return text;
					string startStop = "ABCD".Substring((int)startStopPair - 1, 1);
					return startStop + text + startStop;
				case XRBarCodeSymbology.Code39:
				case XRBarCodeSymbology.Code39Extended:
					return "*" + text + "*";
				case XRBarCodeSymbology.EAN13:
				case XRBarCodeSymbology.EAN8:
				case XRBarCodeSymbology.UPCA:
					int length = symbologyId == XRBarCodeSymbology.EAN13 ? 12 : symbologyId == XRBarCodeSymbology.UPCA ? 11 : 7;
					if(Digits(text).Length != length)
						throw new ArgumentException("The symbology takes " + length + " digits.");
					return text + UpcEanCheckDigit(text);
				case XRBarCodeSymbology.UPCE0:
				case XRBarCodeSymbology.UPCE1:
					string upce = (symbologyId == XRBarCodeSymbology.UPCE0 ? "0" : "1") + Digits(text);
					if(upce.Length != 7)
						throw new ArgumentException("UPC-E takes six digits.");
					return upce + UpcEanCheckDigit(UPCEReader.convertUPCEtoUPCA(upce).Substring(0, 11));
				case XRBarCodeSymbology.MSI:
					if(msiCheckSum == MSICheckSum.DoubleModulo10)
						text += MsiCheckDigit(Digits(text));
					return msiCheckSum == MSICheckSum.None ? text : text + MsiCheckDigit(Digits(text));
				case XRBarCodeSymbology.Code11:
					text += Code11CheckDigit(text, 10);
					return text.Length > 10 ? text + Code11CheckDigit(text, 9) : text;
				case XRBarCodeSymbology.PostNet:
					int sum = 0;
					foreach(char digit in Digits(text))
						sum += digit - '0';
					return text + (10 - sum % 10) % 10;
				default:
					return text;
			}
		}
		/// <summary>
		/// The pattern of the formatted text; a text the symbology can't encode throws an
		/// ArgumentException.
		/// </summary>
		public ArrayList MakeBarCodePattern(string text) {
			switch(symbologyId) {
				case XRBarCodeSymbology.Codabar:
					return ToPattern(new CodaBarWriter().encode(text));
				case XRBarCodeSymbology.Code39:
				case XRBarCodeSymbology.Code39Extended:
					string data = text.Substring(1, text.Length - 2);
					if(symbologyId == XRBarCodeSymbology.Code39)
						CheckChars(data, Code39Chars);
					return ToPattern(new Code39Writer().encode(data));
				case XRBarCodeSymbology.Code93:
				case XRBarCodeSymbology.Code93Extended:
					if(symbologyId == XRBarCodeSymbology.Code93)
						CheckChars(text, Code39Chars);
					return ToPattern(new Code93Writer().encode(text));
				case XRBarCodeSymbology.Code128:
				case XRBarCodeSymbology.EAN128:
					Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
					if(symbologyId == XRBarCodeSymbology.EAN128)
						hints[EncodeHintType.GS1_FORMAT] = true;
					else if(characterSet != Code128Charset.CharsetAuto)
						hints[EncodeHintType.FORCE_CODE_SET] = characterSet.ToString().Substring(7);
					return ToPattern(new Code128Writer().encode(text, hints));
				case XRBarCodeSymbology.EAN13:
					return ToPattern(new EAN13Writer().encode(text));
				case XRBarCodeSymbology.UPCA:
					return ToPattern(new EAN13Writer().encode("0" + text));
				case XRBarCodeSymbology.EAN8:
					return ToPattern(new EAN8Writer().encode(text));
				case XRBarCodeSymbology.UPCE0:
				case XRBarCodeSymbology.UPCE1:
					return ToPattern(new UPCEWriter().encode(text));
				case XRBarCodeSymbology.Interleaved2of5:
					return ToPattern(new ITFWriter().encode(text));
				case XRBarCodeSymbology.MSI:
					return ToPattern(new MSIWriter().encode(text));
				case XRBarCodeSymbology.Industrial2of5:
					return TwoOfFivePattern(text, "313111", "31113", true);
				case XRBarCodeSymbology.Matrix2of5:
					return TwoOfFivePattern(text, "311111", "31111", false);
				case XRBarCodeSymbology.Code11:
					return Code11Pattern(text);
				case XRBarCodeSymbology.PostNet:
					return PostNetPattern(text);
				default:
					return SupplementPattern(text, symbologyId == XRBarCodeSymbology.UPCSupp2 ? 2 : 5);
			}
		}
		/// <summary>
		/// The text printed with the bars.
		/// </summary>
		public string MakeDisplayText(string text) {
			return symbologyId == XRBarCodeSymbology.PostNet ? string.Empty : text;
		}
		static string Digits(string text) {
			CheckChars(text, "0123456789");
			return text;
		}
		static void CheckChars(string text, string chars) {
			foreach(char c in text) {
				if(chars.IndexOf(c) < 0)
					throw new ArgumentException("The symbology can't encode '" + c + "'.");
			}
		}
		/// <summary>
		/// The check digit of EAN and UPC: from the right, digits weigh 3 and 1 in turn.
		/// </summary>
		static int UpcEanCheckDigit(string digits) {
			int sum = 0;
			for(int i = 0; i < digits.Length; i++)
				sum += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
			return (10 - sum % 10) % 10;
		}
		/// <summary>
		/// MSI's modulo 10 (Luhn) check digit: from the right, every other digit doubled.
		/// </summary>
		static int MsiCheckDigit(string digits) {
			int sum = 0;
			for(int i = 0; i < digits.Length; i++) {
				int value = (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 2 : 1);
				sum += value / 10 + value % 10;
			}
			return (10 - sum % 10) % 10;
		}
		/// <summary>
		/// Code 11's C (weights up to 10) or K (weights up to 9) check character, modulo 11.
		/// </summary>
		static char Code11CheckDigit(string text, int maxWeight) {
			int sum = 0;
			for(int i = 0; i < text.Length; i++)
				sum += (i % maxWeight + 1) * (text[text.Length - 1 - i] == '-' ? 10 : text[text.Length - 1 - i] - '0');
			return Code11Chars[sum % 11];
		}
		static ArrayList ToPattern(bool[] modules) {
			ArrayList pattern = new ArrayList(modules.Length);
			foreach(bool bar in modules)
				pattern.Add(bar ? 1f : 0f);
			return pattern;
		}
		/// <summary>
		/// Adds elements of the given widths in modules, bar and space in turn, the first a bar.
		/// </summary>
		static void AddWidths(ArrayList pattern, string widths) {
			for(int i = 0; i < widths.Length; i++) {
				for(int j = 0; j < widths[i] - '0'; j++)
					pattern.Add(i % 2 == 0 ? 1f : 0f);
			}
		}
		static void AddModules(ArrayList pattern, string modules) {
			foreach(char module in modules)
				pattern.Add(module == '1' ? 1f : 0f);
		}
		/// <summary>
		/// Industrial 2 of 5 puts a digit in five bars, each followed by a narrow space; Matrix 2
		/// of 5 in three bars and the two spaces between them, then a narrow space. Wide is three
		/// modules.
		/// </summary>
		static ArrayList TwoOfFivePattern(string text, string start, string stop, bool barsOnly) {
			ArrayList pattern = new ArrayList();
			AddWidths(pattern, start);
			foreach(char digit in Digits(text)) {
				string widths = TwoOfFive[digit - '0'].Replace('N', '1').Replace('W', '3');
				AddWidths(pattern, barsOnly ? string.Join("1", widths.ToCharArray()) + "1" : widths + "1");
			}
			AddWidths(pattern, stop);
			return pattern;
		}
		/// <summary>
		/// Code 11: each character three bars and two spaces (wide is two modules), with a narrow
		/// space between characters, framed by the start/stop character.
		/// </summary>
		static ArrayList Code11Pattern(string text) {
			ArrayList pattern = new ArrayList();
			CheckChars(text, "0123456789-");
			foreach(char c in "*" + text + "*")
				AddWidths(pattern, Code11[Code11Chars.IndexOf(c)].Replace('1', '2').Replace('0', '1') + "1");
			pattern.RemoveAt(pattern.Count - 1);
			return pattern;
		}
		/// <summary>
		/// PostNet: a tall frame bar, five bars a digit, a tall frame bar; bars are tall or short
		/// (two fifths high), each followed by a space.
		/// </summary>
		static ArrayList PostNetPattern(string text) {
			ArrayList pattern = new ArrayList();
			foreach(char bar in "1" + string.Concat(Array.ConvertAll(Digits(text).ToCharArray(), digit => PostNet[digit - '0'])) + "1") {
				pattern.Add(bar == '1' ? 1f : 0.4f);
				pattern.Add(0f);
			}
			pattern.RemoveAt(pattern.Count - 1);
			return pattern;
		}
		/// <summary>
		/// The UPC two and five digit supplements: the start 1011, then each digit in its left
		/// (L) or even (G) code, as the parity pattern says, with 01 between digits.
		/// </summary>
		static ArrayList SupplementPattern(string text, int length) {
			if(Digits(text).Length != length)
				throw new ArgumentException("The supplement takes " + length + " digits.");
			string parity;
			if(length == 2)
				parity = new string[] { "LL", "LG", "GL", "GG" }[int.Parse(text) % 4];
			else {
				int sum = 0;
				for(int i = 0; i < 5; i++)
					sum += (text[i] - '0') * (i % 2 == 0 ? 3 : 9);
				parity = Supp5Parity[sum % 10];
			}
			ArrayList pattern = new ArrayList();
			AddModules(pattern, "1011");
			for(int i = 0; i < length; i++) {
				if(i > 0)
					AddModules(pattern, "01");
				AddModules(pattern, (parity[i] == 'L' ? EanL : EanG)[text[i] - '0']);
			}
			return pattern;
		}
	}
}
