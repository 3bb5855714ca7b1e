/*
 * Tests the bar code generator and the XRBarCode control. The tests cover check digits added by
 * FormatText, the exact module pattern a symbology produces, texts each symbology refuses,
 * restoring a control's symbology from a snapshot, and where drawing puts the bars in a bitmap.
 * Patterns are compared as strings built by one shared helper.
 */
using System.Collections;
using System.Drawing;
using System.Text;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.BarCode;
using Xunit;

namespace Tests {
	public class BarCodeTests {
		/// <summary>
		/// Writes one character per module: height 0 is a space, 1 is a full bar, and any other
		/// height is a short bar written as s, as PostNet uses.
		/// </summary>
		static string Modules(ArrayList pattern) {
			StringBuilder modules = new StringBuilder();
			foreach(float height in pattern)
				modules.Append(height == 0 ? '0' : height == 1 ? '1' : 's');
			return modules.ToString();
		}
		[Fact]
		public void Ean13AddsItsCheckDigitAndEncodesThroughZXing() {
			BarCodeGenerator generator = new BarCodeGenerator(XRBarCodeSymbology.EAN13);
			// The check digit is 1. Odd positions 4+0+3+1+3+9 give 20, even positions
			// (0+6+8+3+3+3) × 3 give 69, the total is 89, and 10 − 9 = 1.
			string text = generator.FormatText("400638133393");
			Assert.Equal("4006381333931", text);
			// Guard 101, left digits in parity LGLLGG (first digit 4), centre 01010, right digits in R, guard 101.
			Assert.Equal("101" + "0001101" + "0100111" + "0101111" + "0111101" + "0001001" + "0110011" + "01010"
				+ "1000010" + "1000010" + "1000010" + "1110100" + "1000010" + "1100110" + "101",
				Modules(generator.MakeBarCodePattern(text)));
		}
		[Fact]
		public void PostNetAddsItsCheckDigitAndEncodesTallAndShortBars() {
			BarCodeGenerator generator = new BarCodeGenerator(XRBarCodeSymbology.PostNet);
			// PostNet's check digit brings the digit sum to a multiple of ten: 1+2+3+4+5 = 15, so
			// 5 is appended.
			string text = generator.FormatText("12345");
			Assert.Equal("123455", text);
			// Frame bar, five bars a digit (1 = tall), frame bar; a space after every bar but the last.
			string bars = "1" + "00011" + "00101" + "00110" + "01001" + "01010" + "01010" + "1";
			Assert.Equal(string.Join("0", bars.Replace('0', 's').ToCharArray()), Modules(generator.MakeBarCodePattern(text)));
		}
		[Fact]
		public void SymbologiesRejectTextTheyCannotEncode() {
			Assert.False(new BarCodeGenerator(XRBarCodeSymbology.EAN13).IsValidText("4006381A3339"));
			Assert.False(new BarCodeGenerator(XRBarCodeSymbology.EAN8).IsValidText("123456"));
			Assert.False(new BarCodeGenerator(XRBarCodeSymbology.Code39).IsValidText("abc"));
			Assert.True(new BarCodeGenerator(XRBarCodeSymbology.Code39Extended).IsValidText("abc"));
			// Interleaved 2 of 5 takes digits in pairs, so an odd count is refused. Code 128
			// charset C below pairs digits the same way, which is why 123 fails and 1234 passes.
			Assert.False(new BarCodeGenerator(XRBarCodeSymbology.Interleaved2of5).IsValidText("123"));
			Assert.False(new BarCodeGenerator(XRBarCodeSymbology.UPCSupp5).IsValidText("1234"));
			Assert.False(new BarCodeGenerator(XRBarCodeSymbology.Code128).IsValidText(""));
			BarCodeGenerator code128 = new BarCodeGenerator(XRBarCodeSymbology.Code128);
			code128.CharacterSet = Code128Charset.CharsetC;
			Assert.False(code128.IsValidText("123"));
			Assert.True(code128.IsValidText("1234"));
		}
		[Fact]
		public void SnapshotPutsTheSymbologyBack() {
			XRBarCode barCode = new XRBarCode();
			barCode.Text = "12345";
			barCode.SymbologyId = XRBarCodeSymbology.Interleaved2of5;
			XRBarCodeViewData data = (XRBarCodeViewData)barCode.TakeSnapshot();
			Assert.Equal(XRBarCodeSymbology.Interleaved2of5, data.SymbologyId);
			// 12345 has an odd digit count, so Interleaved 2 of 5 yields an empty pattern, while
			// the snapshot still records the symbology.
			Assert.Empty(data.Pattern);
			barCode.SymbologyId = XRBarCodeSymbology.Code11;
			XRBarCodeViewData code11 = (XRBarCodeViewData)barCode.TakeSnapshot();
			// Code 11 appends one digit here. Weights 1 to 5 from the right give 5+8+9+8+5 = 35,
			// and 35 mod 11 = 2.
			Assert.Equal("123452", code11.FinalText);
			// PutState writes the earlier snapshot back, undoing the switch to Code 11 on both the
			// control and its Symbology object.
			data.PutState();
			Assert.Equal(XRBarCodeSymbology.Interleaved2of5, barCode.SymbologyId);
			Assert.Equal(XRBarCodeSymbology.Interleaved2of5, barCode.Symbology.SymbologyId);
		}
		[Fact]
		public void DrawingPutsAModuleWideBarPerPatternBarInsideThePadding() {
			XtraReport report = new XtraReport();
			DetailBand detail = new DetailBand();
			report.Bands.Add(detail);
			XRBarCode barCode = new XRBarCode();
			barCode.SymbologyId = XRBarCodeSymbology.EAN8;
			barCode.Text = "9638507";
			// 3.125 hundredths of an inch at 96 pixels per inch is exactly 3 pixels, so each
			// 3-pixel column sampled below is one module.
			barCode.Module = 3.125f;
			barCode.ShowText = false;
			barCode.Alignment = TextAlignment.BottomLeft;
			barCode.BackColor = Color.White;
			detail.Controls.Add(barCode);
			using(Bitmap bitmap = new Bitmap(300, 100))
			using(Graphics graphics = Graphics.FromImage(bitmap)) {
				barCode.Draw(new GdiGraphics(graphics), new RectangleF(0, 0, 300, 100));
				StringBuilder row = new StringBuilder();
				for(int x = 0; x < 300; x += 3)
					row.Append(bitmap.GetPixel(x + 1, 50).R < 128 ? '1' : '0');
				string modules = Modules(((XRBarCodeViewData)barCode.TakeSnapshot()).Pattern);
				// Expected row: three blank modules (9 pixels) before the first bar, then the
				// pattern, then background out to the 100th column.
				Assert.Equal(new string('0', 3) + modules + new string('0', 100 - 3 - modules.Length), row.ToString());
				Assert.True(bitmap.GetPixel(10, 5).R > 128);
			}
		}
	}
}
