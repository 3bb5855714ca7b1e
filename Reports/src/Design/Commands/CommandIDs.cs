/*
 * Command identifiers for the report designer, grouped into one class per menu area. Each class
 * owns a GUID and numbers its commands from 1, so a command is known by the pair: equal numbers in
 * different classes never clash. MenuCommandHandler registers handlers under these IDs and
 * executes by them, and the command service looks commands up by the same pairs.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	/// <summary>
	/// Commands that add bands, or a control bound to a dropped field.
	/// </summary>
	public class BandCommands {
		/// <summary>
		/// Shared by every band command below; changing it changes the identity of all of them.
		/// </summary>
		static readonly Guid group = new Guid("b0b2e126-6af5-4b84-af2c-5e1fa3034fe6");
		/// <summary>
		/// The nine insert commands follow the band print order, top margin to bottom margin.
		/// MenuCommandHandler pairs them by position with its band kinds and band types.
		/// </summary>
		public static readonly CommandID InsertTopMarginBand = new CommandID(group, 1);
		public static readonly CommandID InsertReportHeaderBand = new CommandID(group, 2);
		public static readonly CommandID InsertPageHeaderBand = new CommandID(group, 3);
		public static readonly CommandID InsertGroupHeaderBand = new CommandID(group, 4);
		public static readonly CommandID InsertDetailBand = new CommandID(group, 5);
		public static readonly CommandID InsertGroupFooterBand = new CommandID(group, 6);
		public static readonly CommandID InsertReportFooterBand = new CommandID(group, 7);
		public static readonly CommandID InsertPageFooterBand = new CommandID(group, 8);
		public static readonly CommandID InsertBottomMarginBand = new CommandID(group, 9);
		/// <summary>
		/// The six bind commands are matched by position, in MenuCommandHandler, to the control
		/// type they create and the property they bind. For example, number 11 makes a picture box
		/// bound on Image.
		/// </summary>
		public static readonly CommandID BindFieldToXRLabel = new CommandID(group, 10);
		public static readonly CommandID BindFieldToXRPictureBox = new CommandID(group, 11);
		public static readonly CommandID BindFieldToXRRichTextBox = new CommandID(group, 12);
		public static readonly CommandID BindFieldToXRCheckBox = new CommandID(group, 13);
		public static readonly CommandID BindFieldToXRBarCode = new CommandID(group, 14);
		public static readonly CommandID BindFieldToXRZipCode = new CommandID(group, 15);
	}
	public class TableCommands {
		/// <summary>
		/// A separate group, so numbers 1 to 8 here do not collide with the band commands' 1 to 8.
		/// </summary>
		static readonly Guid group = new Guid("f38b73d6-03b8-4d8e-82c5-79f54606c93a");
		/// <summary>
		/// Row, column and cell edits of a table; none of these is registered by
		/// MenuCommandHandler.
		/// </summary>
		public static readonly CommandID InsertRowAbove = new CommandID(group, 1);
		public static readonly CommandID InsertRowBelow = new CommandID(group, 2);
		public static readonly CommandID InsertColumnToLeft = new CommandID(group, 3);
		public static readonly CommandID InsertColumnToRight = new CommandID(group, 4);
		public static readonly CommandID InsertCell = new CommandID(group, 5);
		public static readonly CommandID DeleteRow = new CommandID(group, 6);
		public static readonly CommandID DeleteColumn = new CommandID(group, 7);
		public static readonly CommandID DeleteCell = new CommandID(group, 8);
	}
	public class ReportCommands {
		/// <summary>
		/// A group holding only the detail report insert. When run with a string parameter, that
		/// string becomes the detail report's data member.
		/// </summary>
		static readonly Guid group = new Guid("62f6b352-4411-4944-9a7a-94f23380c74d");
		public static readonly CommandID InsertDetailReport = new CommandID(group, 1);
	}
	public class XRRichTextBoxCommands {
		/// <summary>
		/// Rich text box commands, enabled by MenuCommandHandler only while a rich text box is
		/// selected.
		/// </summary>
		static readonly Guid group = new Guid("a7c3d991-eba6-499f-9a94-ed4e825a3a65");
		public static readonly CommandID Clear = new CommandID(group, 1);
		public static readonly CommandID LoadFile = new CommandID(group, 2);
	}
	/// <summary>
	/// Commands of the host's windows.
	/// </summary>
	public class WrappedCommands {
		/// <summary>
		/// Commands that open the host's windows; no handler for them is registered here.
		/// </summary>
		static readonly Guid group = new Guid("2703e176-7df8-422d-a12d-091d8ee7e5b2");
		public static readonly CommandID ViewCode = new CommandID(group, 1);
		public static readonly CommandID PropertiesWindow = new CommandID(group, 2);
	}
	public class FormattingCommands {
		/// <summary>
		/// Formatting commands act on every selected control. The color commands take a Color
		/// parameter; font name takes a string; font size takes a value convertible to float.
		/// </summary>
		static readonly Guid group = new Guid("5422b512-7491-4c45-915e-8b6bc4f0a7d5");
		public static readonly CommandID Bold = new CommandID(group, 1);
		public static readonly CommandID Italic = new CommandID(group, 2);
		public static readonly CommandID Underline = new CommandID(group, 3);
		public static readonly CommandID ForeColor = new CommandID(group, 4);
		public static readonly CommandID BackColor = new CommandID(group, 5);
		public static readonly CommandID FontName = new CommandID(group, 6);
		/// <summary>
		/// The size is passed to the handler as the command parameter and converted with
		/// Convert.ToSingle, so any numeric type works.
		/// </summary>
		public static readonly CommandID FontSize = new CommandID(group, 7);
		/// <summary>
		/// The sizes the font size box offers.
		/// </summary>
		public static readonly byte[] FontSizeSet = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
	}
}
