/*
 * Keeps an English text for each ReportStringId and gives those texts to designer commands,
 * toolbars, hints, smart-tag names and property-grid categories. The static constructor fills one
 * shared table before any member of the class is first used. GetString is the only reader.
 * SRCategoryAttribute sends the category names of annotated properties through that same lookup,
 * so the grid shows the table's text instead of the raw enum name.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace DevExpress.XtraReports.Localization {
	/// <summary>
	/// The texts of the report model and its designer, in English; an id with no text gives its
	/// own name.
	/// </summary>
	public class ReportLocalizer {
		/// <summary>
		/// Keyed by the boxed ReportStringId value. It is written only by the static constructor,
		/// through Add, and read by GetString.
		/// </summary>
		static readonly Hashtable strings = new Hashtable();

		/// <summary>
		/// Runs once, before GetString's first call, so every id listed here already has its text
		/// when the first lookup happens. Several ids share a text, such as "Cell" and "Delete",
		/// and each keeps its own entry.
		/// </summary>
		static ReportLocalizer() {
			Add(ReportStringId.Cmd_InsertDetailReport, "Insert Detail Report");
			Add(ReportStringId.Cmd_InsertUnboundDetailReport, "Unbound");
			Add(ReportStringId.Cmd_ViewCode, "View Code");
			Add(ReportStringId.Cmd_BringToFront, "Bring to Front");
			Add(ReportStringId.Cmd_SendToBack, "Send to Back");
			Add(ReportStringId.Cmd_AlignToGrid, "Align to Grid");
			Add(ReportStringId.Cmd_TopMargin, "Top Margin");
			Add(ReportStringId.Cmd_BottomMargin, "Bottom Margin");
			Add(ReportStringId.Cmd_ReportHeader, "Report Header");
			Add(ReportStringId.Cmd_ReportFooter, "Report Footer");
			Add(ReportStringId.Cmd_PageHeader, "Page Header");
			Add(ReportStringId.Cmd_PageFooter, "Page Footer");
			Add(ReportStringId.Cmd_GroupHeader, "Group Header");
			Add(ReportStringId.Cmd_GroupFooter, "Group Footer");
			Add(ReportStringId.Cmd_Detail, "Detail");
			Add(ReportStringId.Cmd_DetailReport, "Detail Report");
			Add(ReportStringId.Cmd_RtfClear, "Clear");
			Add(ReportStringId.Cmd_RtfLoad, "Load File...");
			Add(ReportStringId.Cmd_TableInsert, "Insert");
			Add(ReportStringId.Cmd_TableInsertRowAbove, "Row Above");
			Add(ReportStringId.Cmd_TableInsertRowBelow, "Row Below");
			Add(ReportStringId.Cmd_TableInsertColumnToLeft, "Column to Left");
			Add(ReportStringId.Cmd_TableInsertColumnToRight, "Column to Right");
			Add(ReportStringId.Cmd_TableInsertCell, "Cell");
			Add(ReportStringId.Cmd_TableDelete, "Delete");
			Add(ReportStringId.Cmd_TableDeleteRow, "Row");
			Add(ReportStringId.Cmd_TableDeleteColumn, "Column");
			Add(ReportStringId.Cmd_TableDeleteCell, "Cell");
			Add(ReportStringId.Cmd_Cut, "Cut");
			Add(ReportStringId.Cmd_Copy, "Copy");
			Add(ReportStringId.Cmd_Paste, "Paste");
			Add(ReportStringId.Cmd_Delete, "Delete");
			Add(ReportStringId.Cmd_Properties, "Properties");
			Add(ReportStringId.Cmd_InsertBand, "Insert Band");
			Add(ReportStringId.CatUserDesigner, "User Designer");
			Add(ReportStringId.RepTabCtl_Designer, "Designer");
			Add(ReportStringId.UD_Title_FieldList, "Field List");
			Add(ReportStringId.PanelDesignMsg, "Place controls here to keep them together");
			Add(ReportStringId.UD_Capt_ToolbarName, "Main Toolbar");
			Add(ReportStringId.UD_Capt_LayoutToolbarName, "Layout Toolbar");
			Add(ReportStringId.UD_Capt_FormattingToolbarName, "Formatting Toolbar");
			Add(ReportStringId.UD_Capt_StatusBarName, "Status Bar");
			// In Windows Forms menu captions, the & before a letter marks that letter as the
			// access key, so "Cu&t" displays as Cut with the t underlined.
			Add(ReportStringId.UD_Capt_Cut, "Cu&t");
			Add(ReportStringId.UD_Capt_Copy, "&Copy");
			Add(ReportStringId.UD_Capt_Paste, "&Paste");
			Add(ReportStringId.UD_Capt_Delete, "&Delete");
			Add(ReportStringId.UD_Capt_ForegroundColor, "Foreground Color");
			Add(ReportStringId.UD_Capt_BackGroundColor, "Background Color");
			Add(ReportStringId.UD_Capt_FontBold, "&Bold");
			Add(ReportStringId.UD_Capt_FontItalic, "&Italic");
			Add(ReportStringId.UD_Capt_FontUnderline, "&Underline");
			Add(ReportStringId.UD_Capt_AlignToGrid, "Align to &Grid");
			Add(ReportStringId.UD_Capt_OrderBringToFront, "&Bring to Front");
			Add(ReportStringId.UD_Capt_OrderSendToBack, "&Send to Back");
			// Hints describe a command at length, while the UD_Capt_ entries above give its short
			// menu caption.
			Add(ReportStringId.UD_Hint_Cut, "Delete the control and copy it to the clipboard");
			Add(ReportStringId.UD_Hint_Copy, "Copy the control to the clipboard");
			Add(ReportStringId.UD_Hint_Paste, "Add the control from the clipboard");
			Add(ReportStringId.UD_Hint_Delete, "Delete the control");
			Add(ReportStringId.UD_Hint_ForegroundColor, "Set the foreground color of the control");
			Add(ReportStringId.UD_Hint_BackGroundColor, "Set the background color of the control");
			Add(ReportStringId.UD_Hint_FontBold, "Make the font bold");
			Add(ReportStringId.UD_Hint_FontItalic, "Make the font italic");
			Add(ReportStringId.UD_Hint_FontUnderline, "Underline the font");
			Add(ReportStringId.UD_Hint_AlignToGrid, "Align the positions of the selected controls to the grid");
			Add(ReportStringId.UD_Hint_OrderBringToFront, "Bring the selected controls to the front");
			Add(ReportStringId.UD_Hint_OrderSendToBack, "Move the selected controls to the back");
			Add(ReportStringId.UD_TTip_FormatFontName, "Font Name");
			Add(ReportStringId.UD_TTip_FormatFontSize, "Font Size");
			// The STag_Name_ texts name the properties in the smart tags.
			Add(ReportStringId.STag_Name_Text, "Text");
			Add(ReportStringId.STag_Name_DataBinding, "Data Binding");
			Add(ReportStringId.STag_Name_ForeColor, "Fore Color");
			Add(ReportStringId.STag_Name_BackColor, "Back Color");
			Add(ReportStringId.STag_Name_Font, "Font");
			Add(ReportStringId.STag_Name_CanGrow, "Can Grow");
			Add(ReportStringId.STag_Name_Multiline, "Multiline");
			Add(ReportStringId.STag_Name_SegmentWidth, "Segment Width");
			Add(ReportStringId.STag_Name_Checked, "Checked");
			Add(ReportStringId.STag_Name_Image, "Image");
			Add(ReportStringId.STag_Name_ImageUrl, "Image URL");
			Add(ReportStringId.STag_Name_ImageSizing, "Sizing");
			Add(ReportStringId.STag_Name_ReportSource, "Report Source");
			Add(ReportStringId.STag_Name_PreviewRowCount, "Preview Row Count");
			Add(ReportStringId.STag_Name_ShrinkSubReportIconArea, "Shrink Subreport Icon Area");
			Add(ReportStringId.STag_Name_PageInfo, "Page Information");
			Add(ReportStringId.STag_Name_StartPageNumber, "Start Page Number");
			Add(ReportStringId.STag_Name_Format, "Format");
			Add(ReportStringId.STag_Name_KeepTogether, "Keep Together");
			Add(ReportStringId.STag_Name_Bands, "Bands");
			Add(ReportStringId.STag_Name_Height, "Height");
			Add(ReportStringId.STag_Name_RepeatEveryPage, "Repeat Every Page");
			Add(ReportStringId.STag_Name_PrintAtBottom, "Print at Bottom");
			Add(ReportStringId.STag_Name_GroupFields, "Group Fields");
			Add(ReportStringId.STag_Name_SortFields, "Sort Fields");
			Add(ReportStringId.STag_Name_GroupUnion, "Group Union");
			Add(ReportStringId.STag_Name_Level, "Level");
			Add(ReportStringId.STag_Name_ColumnMode, "Multi-Column Mode");
			Add(ReportStringId.STag_Name_ColumnCount, "Column Count");
			Add(ReportStringId.STag_Name_ColumnWidth, "Column Width");
			Add(ReportStringId.STag_Name_ColumnSpacing, "Column Spacing");
			Add(ReportStringId.STag_Name_Direction, "Direction");
			Add(ReportStringId.STag_Name_Watermark, "Watermark");
			Add(ReportStringId.STag_Name_ReportUnit, "Measure Units");
			Add(ReportStringId.STag_Name_DataSource, "Data Source");
			Add(ReportStringId.STag_Name_DataMember, "Data Member");
			Add(ReportStringId.STag_Name_DataAdapter, "Data Adapter");
		}
		/// <summary>
		/// The indexer assignment replaces any earlier text for the same id rather than throwing
		/// the way Hashtable.Add would. So if an id were listed twice, the later line would win.
		/// </summary>
		static void Add(ReportStringId id, string text) {
			strings[id] = text;
		}
		/// <summary>
		/// A missing key makes the Hashtable indexer return null, and the method then falls back to
		/// the enum member's name. For example, if the Cmd_ViewCode line were removed, this would
		/// return "Cmd_ViewCode". It never returns null.
		/// </summary>
		public static string GetString(ReportStringId id) {
			string text = (string)strings[id];
			return text != null ? text : id.ToString();
		}
	}
	/// <summary>
	/// A property-grid category whose name comes from the localizer.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class SRCategoryAttribute : CategoryAttribute {
		/// <summary>
		/// Kept so the localized lookup can use the id itself rather than the string that was
		/// passed to the base.
		/// </summary>
		ReportStringId id;

		/// <summary>
		/// The base stores the enum name as the category value. When the category text is first
		/// read, CategoryAttribute calls GetLocalizedString with that value.
		/// </summary>
		public SRCategoryAttribute(ReportStringId id) : base(id.ToString()) {
			this.id = id;
		}
		/// <summary>
		/// Ignores value and looks up the stored id. Because GetString never returns null, the base
		/// always takes this text over the raw enum name.
		/// </summary>
		protected override string GetLocalizedString(string value) {
			return ReportLocalizer.GetString(id);
		}
	}
}
