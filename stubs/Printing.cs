// Stand-in for the printing library of the same maker (which can't be had here): the graphics,
// text alignment, unit conversion and web-control pieces the report model uses, built on
// System.Drawing and System.Web.
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.XtraPrinting {
	public enum TextAlignment {
		TopLeft, TopCenter, TopRight,
		MiddleLeft, MiddleCenter, MiddleRight,
		BottomLeft, BottomCenter, BottomRight
	}
	public enum ImageSizeMode {
		Normal, StretchImage, ZoomImage, AutoSize, CenterImage
	}
	public enum PageInfo {
		None, Number, NumberOfTotal, RomLowNumber, RomHiNumber, DateTime, UserName
	}
	/// <summary>
	/// What a control draws on: a page in some unit.
	/// </summary>
	public interface IGraphics {
		GraphicsUnit PageUnit { get; }
		void FillRectangle(Brush brush, RectangleF rect);
		void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format);
	}
	/// <summary>
	/// An IGraphics that draws on a System.Drawing.Graphics.
	/// </summary>
	public class GdiGraphics : IGraphics {
		Graphics graphics;

		public GdiGraphics(Graphics graphics) {
			this.graphics = graphics;
		}
		public GraphicsUnit PageUnit { get { return graphics.PageUnit; } }
		public void FillRectangle(Brush brush, RectangleF rect) {
			graphics.FillRectangle(brush, rect);
		}
		public void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format) {
			graphics.DrawString(s, font, brush, layoutRectangle, format);
		}
	}
	public class BrickStyle {
		static readonly Font defaultFont = new Font("Times New Roman", 9.75f);

		public static Font DefaultFont { get { return defaultFont; } }
	}
	public class GraphicsUnitConverter {
		public static float Convert(float value, float fromDpi, float toDpi) {
			return value * toDpi / fromDpi;
		}
		/// <summary>
		/// Units a page may be drawn in, as dots per inch (a pixel, or a display unit of a screen or
		/// bitmap, is taken at 96 dpi).
		/// </summary>
		public static float GetDpi(GraphicsUnit unit) {
			switch(unit) {
				case GraphicsUnit.Inch: return 1f;
				case GraphicsUnit.Point: return 72f;
				case GraphicsUnit.Millimeter: return 25.4f;
				case GraphicsUnit.Document: return 300f;
				default: return 96f;
			}
		}
	}
	/// <summary>
	/// A table of one cell, placed absolutely: the HTML form of a printed control.
	/// </summary>
	public class HtmlPSControl : Table {
		TableCell contentCell = new TableCell();

		public HtmlPSControl() {
			CellPadding = 0;
			CellSpacing = 0;
			TableRow row = new TableRow();
			row.Cells.Add(contentCell);
			Rows.Add(row);
		}
		public TableCell ContentCell { get { return contentCell; } }
	}
}
namespace DevExpress.XtraPrinting.Native {
	public class DocumentBand {
	}
	public class BrickList {
	}
}
namespace DevExpress.XtraPrinting.Export.Web {
	/// <summary>
	/// Where the scripts of an HTML document's controls are gathered.
	/// </summary>
	public interface IScriptContainer {
	}
}
namespace DevExpress.XtraPrinting.Preview {
	/// <summary>
	/// Keeps the version of a saved bar layout in the current user's registry.
	/// </summary>
	public class BarManagerConfigurator {
		public static bool CheckLayoutVersion(string keyName, string valueName, string version) {
			using(Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName))
				return key != null && version.Equals(key.GetValue(valueName));
		}
		public static void SaveLayoutVersion(string keyName, string valueName, string version) {
			using(Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyName))
				key.SetValue(valueName, version);
		}
	}
}
