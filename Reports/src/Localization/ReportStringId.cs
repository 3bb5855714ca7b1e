/*
 * Enumerates identifiers for localizable report strings, grouped by prefix (Msg_, Cmd_, Cat,
 * BandDsg_, UD_, Verb_, FSForm_, SSForm_, STag_ and others) in declaration order. No member has an
 * explicit value, so each one takes its zero-based position. Msg_FileNotFound is 0, and every
 * later member is one more than the member before it. Any code that keeps these values as integers
 * therefore depends on the order. Inserting, removing or reordering a member shifts the value of
 * every member after it. The grouping comments only arrange the source, and the numbering runs on
 * across groups without gaps.
 */
using System;
using System.Resources;
namespace DevExpress.XtraReports.Localization {
	#region ReportStringId
	// Defines the identifiers for localizable strings.
	public enum ReportStringId {
		// Exceptions
		Msg_FileNotFound,
		/// <summary>
		/// Holds value 1. The Msg_ members that follow count up by one each, so the 25 Msg_ members
		/// span 0 to 24.
		/// </summary>
		Msg_WrongReportClassName,
		Msg_CreateReportInstance,
		Msg_FileCorrupted,
		Msg_FileContentCorrupted,
		Msg_IncorrectArgument,
		Msg_InvalidMethodCall,
		Msg_ScriptError,
		Msg_ScriptExecutionError,
		Msg_InvalidReportSource,
		Msg_IncorrectBandType,
		Msg_InvPropName,
		Msg_CantFitBarcodeToControlBounds,
		Msg_InvalidBarcodeText,
		Msg_InvalidBarcodeTextFormat,
		Msg_CreateSomeInstance,
		Msg_DontSupportMulticolumn,
		Msg_FillDataError,
		Msg_CyclicBoormarks,
		Msg_LargeText,
		Msg_ScriptingPermissionErrorMessage,
		Msg_ReportImporting,
		/// <summary>
		/// Marked Obsolete, with a message that points callers to the error-title member declared
		/// next. It is still a real member with value 22. Deleting it would move Msg_ErrorTitle
		/// from 23 to 22 and shift every value after it.
		/// </summary>
		[Obsolete("You should use the 'ErrorTitle' instead")]Msg_ScriptingErrorTitle,
		Msg_ErrorTitle,
		/// <summary>
		/// This is the last Msg_ member, at 24. The Cmd_ group starts directly after it, with
		/// Cmd_InsertDetailReport at 25, because group comments leave no gap.
		/// </summary>
		Msg_SerializationErrorTitle,

		// Commands
		Cmd_InsertDetailReport,
		Cmd_InsertUnboundDetailReport,
		Cmd_ViewCode,
		Cmd_BringToFront,
		Cmd_SendToBack,
		Cmd_AlignToGrid,
		Cmd_TopMargin,
		Cmd_BottomMargin,
		Cmd_ReportHeader,
		Cmd_ReportFooter,
		Cmd_PageHeader,
		Cmd_PageFooter,
		Cmd_GroupHeader,
		Cmd_GroupFooter,
		Cmd_Detail,
		Cmd_DetailReport,
		Cmd_RtfClear,
		Cmd_RtfLoad,
		Cmd_TableInsert,
		Cmd_TableInsertRowAbove,
		Cmd_TableInsertRowBelow,
		Cmd_TableInsertColumnToLeft,
		Cmd_TableInsertColumnToRight,
		Cmd_TableInsertCell,
		Cmd_TableDelete,
		Cmd_TableDeleteRow,
		Cmd_TableDeleteColumn,
		Cmd_TableDeleteCell,
		Cmd_Cut,
		Cmd_Copy,
		Cmd_Paste,
		Cmd_Delete,
		Cmd_Properties,
		/// <summary>
		/// This is the last of the 34 Cmd_ members, which span 25 to 58. CatLayout follows at 59.
		/// </summary>
		Cmd_InsertBand,

		// Categories
		CatLayout,
		CatAppearance,
		CatData,
		CatBehavior,
		CatNavigation,
		CatPageSettings,
		CatUserDesigner,

		// BandDesigner
		BandDsg_QuantityPerPage,
		BandDsg_QuantityPerReport,

		// XRUserDesigner
		UD_ReportDesigner,
		UD_Msg_ReportChanged,
		UD_TTip_FileOpen,
		UD_TTip_FileSave,
		UD_TTip_EditCut,
		UD_TTip_EditCopy,
		UD_TTip_EditPaste,
		UD_TTip_Undo,
		UD_TTip_Redo,
		UD_TTip_AlignToGrid,
		UD_TTip_AlignLeft,
		UD_TTip_AlignVerticalCenters,
		UD_TTip_AlignRight,
		UD_TTip_AlignTop,
		UD_TTip_AlignHorizontalCenters,
		UD_TTip_AlignBottom,
		UD_TTip_SizeToControlWidth,
		UD_TTip_SizeToGrid,
		UD_TTip_SizeToControlHeight,
		UD_TTip_SizeToControl,
		UD_TTip_HorizSpaceMakeEqual,
		UD_TTip_HorizSpaceIncrease,
		UD_TTip_HorizSpaceDecrease,
		UD_TTip_HorizSpaceConcatenate,
		UD_TTip_VertSpaceMakeEqual,
		UD_TTip_VertSpaceIncrease,
		UD_TTip_VertSpaceDecrease,
		UD_TTip_VertSpaceConcatenate,
		UD_TTip_CenterHorizontally,
		UD_TTip_CenterVertically,
		UD_TTip_BringToFront,
		UD_TTip_SendToBack,
		UD_TTip_FormatBold,
		UD_TTip_FormatItalic,
		UD_TTip_FormatUnderline,
		UD_TTip_FormatAlignLeft,
		UD_TTip_FormatCenter,
		UD_TTip_FormatAlignRight,
		UD_TTip_FormatFontName,
		UD_TTip_FormatFontSize,
		UD_TTip_FormatForeColor,
		UD_TTip_FormatBackColor,
		UD_TTip_FormatJustify,
		UD_FormCaption,
		/// <summary>
		/// Although its prefix is VS_, it sits among the UD_ members and takes value 112 from its
		/// position like any other member. The prefix plays no part in the numbering.
		/// </summary>
		VS_XtraReportsToolboxCategoryName,
		UD_XtraReportsToolboxCategoryName,
		UD_XtraReportsPointerItemCaption,

		// XRDesignControl verbs
		Verb_EditBands,
		Verb_EditGroupFields,
		Verb_Import,
		Verb_Save,
		Verb_About,
		Verb_RTFClear,
		Verb_RTFLoad,
		Verb_FormatString,
		Verb_SummaryWizard,
		Verb_ReportWizard,
		Verb_Insert,
		Verb_Delete,
		Verb_Bind,
		Verb_EditText,

		// FormatStringEditorForm
		FSForm_Lbl_Category,
		FSForm_Lbl_Prefix,
		FSForm_Lbl_Suffix,
		FSForm_Lbl_CustomGeneral,
		FSForm_GrBox_Sample,
		FSForm_Tab_StandardTypes,
		FSForm_Tab_Custom,
		FSForm_Msg_BadSymbol,
		FSForm_Btn_Delete,

		// BindingControlWithForm
		BCForm_Lbl_Property,
		BCForm_Lbl_Binding,

		// StyleSelectionForm
		SSForm_Caption,
		SSForm_Btn_Close,
		SSForm_Msg_NoStyleSelected,
		SSForm_Msg_MoreThanOneStyle,
		SSForm_Msg_SelectedStylesText,
		SSForm_Msg_StyleSheetError,
		SSForm_Msg_InvalidFileFormat,
		SSForm_Msg_StyleNamePreviewPostfix,
		SSForm_Msg_FileFilter,
		SSForm_TTip_AddStyle,
		SSForm_TTip_RemoveStyle,
		SSForm_TTip_ClearStyles,
		SSForm_TTip_PurgeStyles,
		SSForm_TTip_SaveStyles,
		SSForm_TTip_LoadStyles,

		// FindAndReplaceForm
		FindForm_Msg_FinishedSearching,
		FindForm_Msg_TotalFound,

		// RepTabCtl
		RepTabCtl_HtmlView,
		RepTabCtl_Preview,
		RepTabCtl_Designer,

		// Design strings
		PanelDesignMsg,
		MultiColumnDesignMsg1,
		MultiColumnDesignMsg2,

		// Group captions.
		UD_Group_File,
		UD_Group_Edit,
		UD_Group_View,
		UD_Group_Format,
		UD_Group_Font,
		UD_Group_Justify,
		UD_Group_Align,
		UD_Group_MakeSameSize,
		UD_Group_HorizontalSpacing,
		UD_Group_VerticalSpacing,
		UD_Group_CenterInForm,
		UD_Group_Order,
		UD_Group_ToolbarsList,
		UD_Group_DockPanelsList,

		// Item captions
		UD_Capt_MainMenuName,
		UD_Capt_ToolbarName,
		UD_Capt_LayoutToolbarName,
		UD_Capt_FormattingToolbarName,
		UD_Capt_StatusBarName,
		UD_Capt_NewReport,
		UD_Capt_NewWizardReport,
		UD_Capt_OpenFile,
		UD_Capt_SaveFile,
		UD_Capt_SaveFileAs,
		UD_Capt_Exit,
		UD_Capt_Cut,
		UD_Capt_Copy,
		UD_Capt_Paste,
		UD_Capt_Delete,
		UD_Capt_SelectAll,
		UD_Capt_Undo,
		UD_Capt_Redo,
		UD_Capt_ForegroundColor,
		UD_Capt_BackGroundColor,
		UD_Capt_FontBold,
		UD_Capt_FontItalic,
		UD_Capt_FontUnderline,
		UD_Capt_JustifyLeft,
		UD_Capt_JustifyCenter,
		UD_Capt_JustifyRight,
		UD_Capt_JustifyJustify,
		UD_Capt_AlignLefts,
		UD_Capt_AlignCenters,
		UD_Capt_AlignRights,
		UD_Capt_AlignTops,
		UD_Capt_AlignMiddles,
		UD_Capt_AlignBottoms,
		UD_Capt_AlignToGrid,
		UD_Capt_MakeSameSizeWidth,
		UD_Capt_MakeSameSizeSizeToGrid,
		UD_Capt_MakeSameSizeHeight,
		UD_Capt_MakeSameSizeBoth,
		UD_Capt_SpacingMakeEqual,
		UD_Capt_SpacingIncrease,
		UD_Capt_SpacingDecrease,
		UD_Capt_SpacingRemove,
		UD_Capt_CenterInFormHorizontally,
		UD_Capt_CenterInFormVertically,
		UD_Capt_OrderBringToFront,
		UD_Capt_OrderSendToBack,

		// Hint messages
		UD_Hint_NewReport,
		UD_Hint_NewWizardReport,
		UD_Hint_OpenFile,
		UD_Hint_SaveFile,
		UD_Hint_SaveFileAs,
		UD_Hint_Exit,
		UD_Hint_Cut,
		UD_Hint_Copy,
		UD_Hint_Paste,
		UD_Hint_Delete,
		UD_Hint_SelectAll,
		UD_Hint_Undo,
		UD_Hint_Redo,
		UD_Hint_ForegroundColor,
		UD_Hint_BackGroundColor,
		UD_Hint_FontBold,
		UD_Hint_FontItalic,
		UD_Hint_FontUnderline,
		UD_Hint_JustifyLeft,
		UD_Hint_JustifyCenter,
		UD_Hint_JustifyRight,
		UD_Hint_JustifyJustify,
		UD_Hint_AlignLefts,
		UD_Hint_AlignCenters,
		UD_Hint_AlignRights,
		UD_Hint_AlignTops,
		UD_Hint_AlignMiddles,
		UD_Hint_AlignBottoms,
		UD_Hint_AlignToGrid,
		UD_Hint_MakeSameSizeWidth,
		UD_Hint_MakeSameSizeSizeToGrid,
		UD_Hint_MakeSameSizeHeight,
		UD_Hint_MakeSameSizeBoth,
		UD_Hint_SpacingMakeEqual,
		UD_Hint_SpacingIncrease,
		UD_Hint_SpacingDecrease,
		UD_Hint_SpacingRemove,
		UD_Hint_CenterInFormHorizontally,
		UD_Hint_CenterInFormVertically,
		UD_Hint_OrderBringToFront,
		UD_Hint_OrderSendToBack,
		UD_Hint_ViewBars,
		UD_Hint_ViewDockPanels,
		UD_Hint_ViewTabs,

		// Visual tool windows
		UD_Title_FieldList,
		UD_Title_ReportExplorer,
		UD_Title_PropertyGrid,
		UD_Title_ToolBox,

		// STags
		STag_Name_Text,
		STag_Name_DataBinding,
		STag_Name_FormatString,
		STag_Name_ForeColor,
		STag_Name_BackColor,
		STag_Name_Font,
		STag_Name_LineDirection,
		STag_Name_LineStyle,
		STag_Name_LineWidth,
		STag_Name_CanGrow,
		STag_Name_CanShrink,
		STag_Name_Multiline,
		STag_Name_Summary,
		STag_Name_Symbology,
		STag_Name_Module,
		STag_Name_ShowText,
		STag_Name_SegmentWidth,
		STag_Name_Checked,
		STag_Name_Image,
		STag_Name_ImageUrl,
		STag_Name_ImageSizing,
		STag_Name_ReportSource,
		STag_Name_PreviewRowCount,
		STag_Name_ShrinkSubReportIconArea,
		STag_Name_PageInfo,
		STag_Name_StartPageNumber,
		STag_Name_Format,
		STag_Name_KeepTogether,
		STag_Name_Bands,
		STag_Name_Height,
		STag_Name_RepeatEveryPage,
		STag_Name_PrintAtBottom,
		STag_Name_GroupFields,
		STag_Name_SortFields,
		STag_Name_GroupUnion,
		STag_Name_Level,
		STag_Name_ColumnMode,
		STag_Name_ColumnCount,
		STag_Name_ColumnWidth,
		STag_Name_ColumnSpacing,
		STag_Name_Direction,
		STag_Name_Watermark,
		STag_Name_ReportUnit,
		STag_Name_DataSource,
		STag_Name_DataMember,
		/// <summary>
		/// This is the final member. With 317 members in all, it holds 316, the highest value, and
		/// the trailing comma after it is allowed by the language.
		/// </summary>
		STag_Name_DataAdapter,
	}
	#endregion
}
