/*
 * Bar manager for the end-user report designer that ties toolbar items to the menu commands of an
 * XRDesignPanel. EndInit fills the font combo boxes, builds a table from CommandID to bar item and
 * sets the default colors; after that, clicks on command items go to the panel, and menu command
 * change events turn the matching items on or off. Attaching a panel subscribes to its lifecycle
 * events: activation adds menu command and selection handlers, deactivation removes them, and load
 * completion creates a ToolBarFontService that keeps the font editors and style buttons in step
 * with the selected font. Initialize clears everything and rebuilds the default bars through a
 * configurator. A nested helper owner-draws font names, and DesignBar is a Bar that exposes its
 * manager as an XRDesignBarManager.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.About;
using DevExpress.Utils.Serializing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.UserDesigner {
	[ToolboxBitmap(typeof(ResFinder), "Bitmaps256.XRDesignBarManager.bmp"),
	LicenseProvider(typeof(DXXtraReportLicenseProvider)),
	Designer("DevExpress.XtraReports.Design.XRDesignBarManagerDesigner, DevExpress.XtraReports.v6.1.Design", typeof(IDesigner))
	]
	public class XRDesignBarManager : BarManager, IDesignControl {
		#region static
		/// <summary>
		/// Static drawing helpers for the font-name combo; the gdi32 declarations read a GDI font's
		/// LOGFONT so its charset can be checked.
		/// </summary>
		public class DesignBarManagerHelper {
			/// <summary>
			/// LOGFONT is a class passed with In and Out, so the native call writes straight into
			/// the managed object's fields; nSize must be the marshaled size of that object.
			/// </summary>
			[DllImport("gdi32.dll", EntryPoint = "GetObject", CharSet = CharSet.Auto)]
			public static extern int GetObject(IntPtr hObject, int nSize, [In, Out] LOGFONT lf);
			[DllImport("gdi32.dll")]
			static extern bool DeleteObject(IntPtr hObject);
			/// <summary>
			/// Compared with lfCharSet in IsSymbolFont; a font reporting this charset is treated as
			/// a symbol font.
			/// </summary>
			private static int SYMBOL_CHARSET = 2;

			/// <summary>
			/// Sequential layout with the Auto charset mirrors the native structure, so
			/// Marshal.SizeOf matches what GetObject expects; field order and types must not
			/// change.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
			[ComVisible(false)]
			public class LOGFONT {
				public int lfHeight = 0;
				public int lfWidth = 0;
				public int lfEscapement = 0;
				public int lfOrientation = 0;
				public int lfWeight = 0;
				public byte lfItalic = 0;
				public byte lfUnderline = 0;
				public byte lfStrikeOut = 0;
				public byte lfCharSet = 0;
				public byte lfOutPrecision = 0;
				public byte lfClipPrecision = 0;
				public byte lfQuality = 0;
				public byte lfPitchAndFamily = 0;
				/// <summary>
				/// The face name is marshaled as an inline fixed buffer of 32 characters, as in the
				/// native structure, not as a string pointer.
				/// </summary>
				[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
				public string lfFaceName = string.Empty;
			}

			/// <summary>
			/// Owner-draws one entry of the font-name list. A selected entry gets a highlight fill
			/// and its text brush switches to the appearance back color. The entry is then drawn in
			/// its own family, at the combo's font size. e.Handled is set only after a font was
			/// built, so otherwise the default drawing is kept.
			/// </summary>
			public static void DrawFontBoxItem(ListBoxDrawItemEventArgs e, RepositoryItemComboBox fontNameBox) {
				using(var brush = new SolidBrush(e.Appearance.ForeColor)) {
				using(var selectedBrush = new SolidBrush(SystemColors.Highlight)) { 
					if((e.State & DrawItemState.Selected) != 0) {
						e.Graphics.FillRectangle(selectedBrush, e.Bounds);
						brush.Color = e.Appearance.BackColor;
					}
					// Both start as null so that the finally block disposes only the objects that
					// were actually created.
					FontFamily fontFamily = null;
					Font font = null;
					try {
						fontFamily = new FontFamily(e.Item.ToString());
						// The style comes from FontServiceBase for this family, not from a fixed
						// Regular style.
						font = new Font(fontFamily, fontNameBox.Appearance.Font.Size, FontServiceBase.GetFirstAvailableFontStyle(fontFamily));

						if(font != null) {
							DrawFontName(e.Graphics, e.Item.ToString(), font, e.Appearance.Font, brush, e.Bounds);
							e.Handled = true;
						}
					}
					finally {
						if(font != null) font.Dispose();
						if(fontFamily != null)
							fontFamily.Dispose();
					}
				}
				}
			}
	
			/// <summary>
			/// A normal font shows its name in its own face. A symbol font shows the name twice:
			/// first in the list's normal font, then in the symbol font, shifted right by the width
			/// of the name plus "w". Example: if name+"w" measures 60 px, the second copy starts 60
			/// px to the right of bounds.X, leaving a gap of about one character.
			/// </summary>
			static void DrawFontName(Graphics gr, string name, Font font, Font normalFont, Brush brush, Rectangle bounds) {
				if(!IsSymbolFont(font)) {
					gr.DrawString(name, font, brush, bounds);
					return;
				}
				gr.DrawString(name, normalFont, brush, bounds);
				SizeF size = gr.MeasureString(name + "w", normalFont);
				RectangleF symbolBounds = bounds;
				symbolBounds.Offset(size.Width, 0);
				gr.DrawString(name, font, brush, symbolBounds);
			}
			
			/// <summary>
			/// Runs once for each drawn item, creating and releasing a GDI font handle each time.
			/// </summary>
			static bool IsSymbolFont(Font font) {
				LOGFONT logFont = new LOGFONT();
				// GetObject fills the managed LOGFONT in place. The charset it reports is the only
				// test used to decide whether a face is a symbol font. The font handle is deleted
				// once read.
				IntPtr hFont = font.ToHfont();
				GetObject(hFont, Marshal.SizeOf(logFont), logFont);
				DeleteObject(hFont);
				return logFont.lfCharSet == SYMBOL_CHARSET;
			}
		}
		#endregion
		#region inner classes
		/// <summary>
		/// Connects the toolbar's font name and size editors to FontServiceBase. User edits are
		/// sent as font commands, and UpdateFontControls writes the selection's font back into the
		/// editors. Handlers are detached around every write made by code, so that setting
		/// EditValue does not run a command again.
		/// </summary>
		internal class ToolBarFontService : FontServiceBase {
			XRDesignBarManager designBarManager;
			RepositoryItemComboBox FontSizeBox { get { return designBarManager.FontSizeBox; } }
			/// <summary>
			/// Returned by FontSizeEdit and FontNameEdit when the manager or its editor is missing,
			/// so subscribing and writing go to a detached item rather than failing on null.
			/// </summary>
			BarEditItem nullEditItem = new BarEditItem();
			BarEditItem FontSizeEdit {
				get {
					if(designBarManager == null || designBarManager.FontSizeEdit == null)
						return nullEditItem;
					return designBarManager.FontSizeEdit;
				}
			}
			RepositoryItemComboBox FontNameBox { get { return designBarManager.FontNameBox; } }
			BarEditItem FontNameEdit { get { return (designBarManager == null || designBarManager.FontNameEdit == null) ? nullEditItem : designBarManager.FontNameEdit; } }
			public XRDesignBarManager XRDesignBarManager { get { return designBarManager; } }
			/// <summary>
			/// Handlers are attached on construction and removed in Dispose, so every instance must
			/// be disposed before it is replaced.
			/// </summary>
			public ToolBarFontService(IServiceProvider serviceProvider, XRDesignBarManager designBarManager)
				: base(serviceProvider) {
				this.designBarManager = designBarManager;
				SubscribeEvents();
			}
			public override void Dispose() {
				UnsubscribeEvents();
				base.Dispose();
			}
			void SubscribeEvents() {
				this.FontNameEdit.EditValueChanged += new EventHandler(OnFontNameChanged);
				this.FontSizeEdit.EditValueChanged += new EventHandler(OnFontSizeChanged);
			}
			void UnsubscribeEvents() {
				this.FontNameEdit.EditValueChanged -= new EventHandler(OnFontNameChanged);
				this.FontSizeEdit.EditValueChanged -= new EventHandler(OnFontSizeChanged);
			}
			/// <summary>
			/// Sends the text of the new value as a font-name command. When the combo keeps a
			/// recent list, the name is also recorded there.
			/// </summary>
			void OnFontNameChanged(object sender, EventArgs e) {
				ExecuteFontNameCommand(this.FontNameEdit.EditValue.ToString());
				if(this.FontNameBox is RecentlyUsedItemsComboBox)
					((RecentlyUsedItemsComboBox)this.FontNameBox).RememberRecentItem(this.FontNameEdit.EditValue.ToString());
			}
			void OnFontSizeChanged(object sender, EventArgs e) {
				ExecuteFontSizeCommand(this.FontSizeEdit.EditValue.ToString());
			}
			/// <summary>
			/// Sets Enabled on both editors. When disabling, it first clears them with the handlers
			/// detached, so clearing sends no empty font command.
			/// </summary>
			protected override void SetFontControlsVisibility(bool enabled) {
				if(!enabled) {
					UnsubscribeEvents();
					ResetFontControls();
					SubscribeEvents();
				}
				FontNameEdit.Enabled = enabled;
				FontSizeEdit.Enabled = enabled;
			}
			protected override void ResetFontControls() {
				FontNameEdit.EditValue = "";
				FontSizeEdit.EditValue = "";
			}
			/// <summary>
			/// Detaches the handlers, blanks both editors and, for a non-null font, sets the style
			/// buttons, name and size before attaching the handlers again. A null font leaves the
			/// editors blank.
			/// </summary>
			public override void UpdateFontControls(Font font) {
				UnsubscribeEvents();
				ResetFontControls();
				if(font != null) {
					UpdateStyleButtons(font.Style);
					this.SetComboBoxText(FontNameBox, FontNameEdit, font.FontFamily.Name);
					this.SetComboBoxText(FontSizeBox, FontSizeEdit, font.Size);
					if(this.FontNameBox is RecentlyUsedItemsComboBox)
						((RecentlyUsedItemsComboBox)this.FontNameBox).RememberRecentItem(font.Name);
				}
				SubscribeEvents();
			}
			/// <summary>
			/// Only Bold, Italic and Underline have buttons here; Strikeout in the style is not
			/// shown.
			/// </summary>
			void UpdateStyleButtons(FontStyle fontStyle) {
				UpdateStyleButton(designBarManager.GetBarItemByCommand(FormattingCommands.Bold), fontStyle, FontStyle.Bold);
				UpdateStyleButton(designBarManager.GetBarItemByCommand(FormattingCommands.Italic), fontStyle, FontStyle.Italic);
				UpdateStyleButton(designBarManager.GetBarItemByCommand(FormattingCommands.Underline), fontStyle, FontStyle.Underline);
			}
			/// <summary>
			/// Turns the item into a check button and presses it when the style has that bit.
			/// Example: Bold|Underline gives Bold down, Italic up and Underline down. Commands with
			/// no bar item are skipped.
			/// </summary>
			void UpdateStyleButton(CommandBarItem item, FontStyle style, FontStyle baseStyle) {
				if(item != null) {
					item.ButtonStyle = BarButtonStyle.Check;
					item.Down = ((style & baseStyle) != 0);
				}
			}
			/// <summary>
			/// Prefers the list's own item object when it equals val, so the editor value matches a
			/// list entry; otherwise it falls back to val's text. A null or disabled combo is left
			/// untouched. InitFontControls fills the size list with bytes, and a float size never
			/// equals a byte, so a size such as 10.5f ends up as its text.
			/// </summary>
			void SetComboBoxText(RepositoryItemComboBox comboBox, BarEditItem barEditItem, object val) {
				if(comboBox == null || barEditItem == null || !comboBox.Enabled) return;
				for(int i = 0; i < comboBox.Items.Count; i++) {
					if(comboBox.Items[i].Equals(val)) {
						barEditItem.EditValue = comboBox.Items[i];
						return;
					}
				}
				barEditItem.EditValue = val.ToString();
			}
		}
		#endregion
		ImageCollection imageCollection;
		BarEditItem fontNameEdit;
		RepositoryItemComboBox fontNameBox;
		BarEditItem fontSizeEdit;
		RepositoryItemComboBox fontSizeBox;
		Bar formattingToolbar;
		Bar layoutToolbar;
		Bar toolbar;
		BarStaticItem hintStaticItem;
		/// <summary>
		/// Created when the designer host finishes loading; disposed in ClearContent or before a
		/// new one replaces it.
		/// </summary>
		ToolBarFontService fontService;
		XRDesignPanel xrDesignPanel;

		/// <summary>
		/// Maps CommandID to its bar item. It is filled by AddCommandBarItem or by
		/// InitCommandBarItemTable, and emptied by ClearContent.
		/// </summary>
		CommandBarItemHashTable commandBarItemTable = new CommandBarItemHashTable();
		internal CommandBarItemHashTable CommandBarItemTable { get { return commandBarItemTable; } }

		[Browsable(false), Description("Gets or sets the editor which is used to specify a font name.")]
		public BarEditItem FontNameEdit { get { return fontNameEdit; } set { fontNameEdit = value; } }
		[Browsable(false)]
		public RepositoryItemComboBox FontNameBox {
			get { return fontNameBox; }
			// Moves the DrawItem handler from the old repository item to the new one, so only the
			// current box is owner-drawn by this manager.
			set {
				if(fontNameBox != null) {
					fontNameBox.DrawItem -= new ListBoxDrawItemEventHandler(OnFontBoxDrawItem);
				}
				fontNameBox = value;
				if(fontNameBox != null) {
					fontNameBox.DrawItem += new ListBoxDrawItemEventHandler(OnFontBoxDrawItem);
				}
			}
		}
		[Browsable(false)]
		public BarEditItem FontSizeEdit { get { return fontSizeEdit; } set { fontSizeEdit = value; } }
		[Browsable(false)]
		public RepositoryItemComboBox FontSizeBox { get { return fontSizeBox; } set { fontSizeBox = value; } }
		[Browsable(false)]
		public Bar FormattingToolbar { get { return formattingToolbar; } set { formattingToolbar = value; } }
		[Browsable(false)]
		public Bar LayoutToolbar { get { return layoutToolbar; } set { layoutToolbar = value; } }
		[Browsable(false)]
		public Bar Toolbar { get { return toolbar; } set { toolbar = value; } }
		[Browsable(false)]
		public BarStaticItem HintStaticItem { get { return hintStaticItem; } set { hintStaticItem = value; } }
		[SRCategory(ReportStringId.CatUserDesigner)]
		[Description("Gets the source of images that can be displayed within items."), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Images Images { get { return ((ImageCollection)base.Images).Images; } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DefaultValue(null)]
		public ImageCollectionStreamer ImageStream {
			get { return ((ImageCollection)base.Images).ImageStream; }
			set { ((ImageCollection)base.Images).ImageStream = value; }
		}
		[SRCategory(ReportStringId.CatUserDesigner)]
		[Editor("DevExpress.XtraPrinting.Design.BarManagerItemsEditor,DevExpress.XtraPrinting.v6.1", typeof(UITypeEditor)), Browsable(true), Description("Provides access to the bar manager's collection of items.")]
		public new BarItems Items { get { return base.Items; } }
		[Description("Gets or sets the XRDesignPanel class instance to which the Design Bar Manager belongs."), DefaultValue(null), SRCategory(ReportStringId.CatUserDesigner)]
		public XRDesignPanel XRDesignPanel {
			get { return xrDesignPanel; }
			// Detaching the old panel also removes its menu command and selection handlers;
			// assigning null only detaches.
			set {
				if(xrDesignPanel != null) {
					UnsubscribeDesignPanelEvents();
				}
				xrDesignPanel = value;
				if(xrDesignPanel != null) {
					SubscribeDesignPanelEvents();
				}
			}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public new object LargeImages { get { return base.LargeImages; } set { base.LargeImages = value; } }
		
		/// <summary>
		/// The image strips are loaded here, so the images exist before EndInit or Initialize runs.
		/// </summary>
		public XRDesignBarManager() : base() {
			CreateImageList();
		}
		/// <summary>
		/// Order matters: InitColorItems finds its items through the command table, so
		/// InitCommandBarItemTable has to run first. Both run before base.EndInit.
		/// </summary>
		public override void EndInit() {
			InitFontControls();
			InitCommandBarItemTable();
			InitColorItems();
			base.EndInit();
		}
		/// <summary>
		/// Callers here treat a null result as meaning the command has no bar item.
		/// </summary>
		public CommandBarItem GetBarItemByCommand(CommandID commandID) {
			return commandBarItemTable[commandID];
		}
		public void SetCommandVisibility(CommandID commandID, BarItemVisibility visibility) {
			CommandBarItem barItem = GetBarItemByCommand(commandID);
			if(barItem != null) barItem.Visibility = visibility;
		}
		public void SetCommandVisibility(CommandID[] commands, BarItemVisibility visibility) {
			foreach(CommandID command in commands) {
				SetCommandVisibility(command, visibility);
			}
		}
		/// <summary>
		/// Clears bars, items and repository items, then drops the handlers, the font service and
		/// the command table. After that it attaches the panel and builds the default bars.
		/// Overrides of SetDefaultBars can replace the bar layout.
		/// </summary>
		public virtual void Initialize(XRDesignPanel designPanel) {
			ClearBarsAndItems();
			ClearContent();
			this.XRDesignPanel = designPanel;
			SetDefaultBars();
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(xrDesignPanel != null) {
					UnsubscribeDesignPanelEvents();
					xrDesignPanel = null;
				}
				ClearContent();
				if(imageCollection != null) {
					imageCollection.Dispose();
					imageCollection = null;
				}
			}
			base.Dispose(disposing);
		}
		internal void AddCommandBarItem(CommandID command, CommandBarItem item) {
			commandBarItemTable.Add(command, item);
		}
		protected virtual void SetDefaultBars() {
			DesignBarManagerConfigurator configurator = new DesignBarManagerConfigurator(this);
			configurator.Configure();
		}
		/// <summary>
		/// The base class raises ItemClick first; then any item carrying a CommandID is forwarded
		/// to the design panel.
		/// </summary>
		protected override void RaiseItemClick(ItemClickEventArgs e) {
			base.RaiseItemClick(e);
			if(e.Item is ISupportCommand) {
				ExecuteCommand(((ISupportCommand)e.Item).CommandID);
			}
		}
		/// <summary>
		/// A saved layout is restored only when CheckLayoutVersion accepts the version stored under
		/// this key, and SaveLayoutCore writes the same key and version. Layouts that fail the
		/// check are ignored, and the configured bars stay as they are.
		/// </summary>
		protected override void RestoreLayoutCore(XtraSerializer serializer, object path) {
			bool shouldRestore = BarManagerConfigurator.CheckLayoutVersion("Software\\Developer Express\\XtraReports\\XRDesignBarManager", "DesignLayoutVersion", "1.0");
			if(shouldRestore) {
				base.RestoreLayoutCore(serializer, path);
			}
		}
		protected override bool SaveLayoutCore(XtraSerializer serializer, object path) {
			BarManagerConfigurator.SaveLayoutVersion("Software\\Developer Express\\XtraReports\\XRDesignBarManager", "DesignLayoutVersion", "1.0");
			return base.SaveLayoutCore(serializer, path);
		}
		/// <summary>
		/// A new XRLabel's default ForeColor and BackColor become the initial colors of the two
		/// color items.
		/// </summary>
		void InitColorItems() {
			XRLabel label = new XRLabel();
			SetDefaultItemColor(FormattingCommands.ForeColor, label.ForeColor);
			SetDefaultItemColor(FormattingCommands.BackColor, label.BackColor);
		}
		void SetDefaultItemColor(CommandID command, Color color) {
			CommandColorBarItem item = GetBarItemByCommand(command) as CommandColorBarItem;
			if(item == null) return;
			item.ColorPopupControlContainer.ColorRectangle = new Rectangle(1, 13, 14, 3);
			item.ColorPopupControlContainer.ResultColor = color;
		}
		void ClearBarsAndItems() {
			Bars.Clear();
			Items.Clear();
			RepositoryItems.Clear();
		}
		/// <summary>
		/// Detaches handlers, disposes the font service and empties the command table. The
		/// xrDesignPanel and fontNameBox fields keep their values.
		/// </summary>
		void ClearContent() {
			if(fontNameBox != null) {
				fontNameBox.DrawItem -= new ListBoxDrawItemEventHandler(OnFontBoxDrawItem);
			}
			if(xrDesignPanel != null) {
				UnsubscribeDesignPanelEvents();
			}
			if(fontService != null) {
				fontService.Dispose();
				fontService = null;
			}
			if(commandBarItemTable != null) {
				commandBarItemTable.Clear();
			}
		}
		/// <summary>
		/// Handles the sender of a command change event; a sender that is not a MenuCommand, or a
		/// command with no bar item, is ignored.
		/// </summary>
		void UpdateBarItemByCommand(MenuCommand menuCommand) {
			if(menuCommand == null) return;
			BarItem barItem = GetBarItemByCommand(menuCommand.CommandID);
			if(barItem != null)
				SetBarItemData(barItem, menuCommand);
		}
		/// <summary>
		/// Runs when a report opens: every item that carries a CommandID gets its Enabled state
		/// from the panel's current menu command.
		/// </summary>
		void UpdateBarItems() {
			CommandID commandID;
			MenuCommand menuCommand;
			foreach(BarItem barItem in Items) {
				commandID = null;
				if(barItem is ISupportCommand) {
					commandID = ((ISupportCommand)barItem).CommandID;
				}
				if(commandID != null) {
					menuCommand = xrDesignPanel.FindMenuCommand(commandID);
					this.SetBarItemData(barItem, menuCommand);
				}
			}
		}
		void SetBarItemData(BarItem barItem, MenuCommand menuCommand) {
			// Enabled only when the command exists and is visible, supported and enabled. Example:
			// a command that is visible and supported but disabled gives a disabled item; a
			// missing command does too.
			barItem.Enabled = menuCommand != null && menuCommand.Visible && menuCommand.Supported && menuCommand.Enabled;
		}
		void OnFontBoxDrawItem(object sender, ListBoxDrawItemEventArgs e) {
			DesignBarManagerHelper.DrawFontBoxItem(e, this.fontNameBox);
		}
		/// <summary>
		/// The hint caption is cleared first, then set to the hovered item's Hint when that is not
		/// empty; when no link is highlighted, it stays blank.
		/// </summary>
		protected override void RaiseHighlightedLinkChanged(HighlightedLinkChangedEventArgs e) {
			base.RaiseHighlightedLinkChanged(e);
			if(hintStaticItem == null) return;
			hintStaticItem.Caption = "";
			if(e.Link != null && e.Link.Item.Hint != string.Empty) {
				hintStaticItem.Caption = e.Link.Item.Hint;
			}
		}
		void CreateImageList() {
			imageCollection = ImageCollectionHelper.CreateVoidImageCollection();
			base.Images = imageCollection;
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, "EndUserDesigner.FormattingImages.png", Assembly.GetExecutingAssembly());
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, "EndUserDesigner.MainToolBar.png", Assembly.GetExecutingAssembly());
			ImageCollectionHelper.AddImagesToCollectionFromResources(imageCollection, "EndUserDesigner.LayoutToolBar.png", Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// Needs both boxes. BeginInit and EndInit bracket the refill. Sizes come from
		/// FormattingCommands.FontSizeSet as bytes, and names from the installed font families.
		/// </summary>
		void InitFontControls() {
			if(FontSizeBox == null || FontNameBox == null) return;
			FontSizeBox.BeginInit();
			FontNameBox.BeginInit();
			ClearRepositoryItemComboBox(FontSizeBox);
			foreach(byte fontSize in DevExpress.XtraReports.Design.Commands.FormattingCommands.FontSizeSet) {
				FontSizeBox.Items.Add(fontSize);
			}
			ClearRepositoryItemComboBox(FontNameBox);
			foreach(FontFamily family in FontFamily.Families) {
				FontNameBox.Items.Add(family.Name);
			}
			FontNameBox.EndInit();
			FontSizeBox.EndInit();
		}
		/// <summary>
		/// Removes item 0 until the list is empty, then calls Clear.
		/// </summary>
		void ClearRepositoryItemComboBox(RepositoryItemComboBox comboBox) {
			for(int i = 0; comboBox.Items.Count != 0; ) {
				comboBox.Items.RemoveAt(i);
			}
			comboBox.Items.Clear();
		}
		#region events handling
		#region DesignPanel
		void SubscribeDesignPanelEvents() {
			xrDesignPanel.ReportStateChanged += new ReportStateEventHandler(OnReportStateChanged);
			xrDesignPanel.Disposed += new EventHandler(OnDesignPanelDisposed);
			xrDesignPanel.Activated += new EventHandler(OnDesignerActivated);
			xrDesignPanel.Deactivated += new EventHandler(OnDesignerDeactivated);
			xrDesignPanel.LoadComplete += new EventHandler(OnDesignerHostLoadComplete);
		}
		/// <summary>
		/// Also removes the menu command and selection handlers added on activation, so detaching a
		/// panel that is still active leaves none of them attached.
		/// </summary>
		void UnsubscribeDesignPanelEvents() {
			xrDesignPanel.ReportStateChanged -= new ReportStateEventHandler(OnReportStateChanged);
			xrDesignPanel.Disposed -= new EventHandler(OnDesignPanelDisposed);
			xrDesignPanel.Activated -= new EventHandler(OnDesignerActivated);
			xrDesignPanel.Deactivated -= new EventHandler(OnDesignerDeactivated);
			xrDesignPanel.LoadComplete -= new EventHandler(OnDesignerHostLoadComplete); 
			UnsubscribeMenuCommandEvents();
			UnsubscribeSelectionServiceEvents();
		}
		internal bool IsColorPopupCommand(CommandID command) {
			return object.Equals(command, FormattingCommands.ForeColor) || object.Equals(command, FormattingCommands.BackColor);
		}
		/// <summary>
		/// Detaches through the property setter, which unsubscribes everything from the disposed
		/// panel.
		/// </summary>
		void OnDesignPanelDisposed(object sender, EventArgs e) {
			this.XRDesignPanel = null;
		}
		void OnReportStateChanged(object sender, ReportStateEventArgs e) {
			if(e.ReportState == ReportState.Opened) {
				UpdateBarItems();
			}
		}
		/// <summary>
		/// ForeColor and BackColor commands are not run on item click; every other command goes to
		/// the panel.
		/// </summary>
		void ExecuteCommand(CommandID cmdID) {
			if(IsColorPopupCommand(cmdID)) return;
			xrDesignPanel.ExecuteCommand(cmdID);
		}
		/// <summary>
		/// Replaces the font service with a new one bound to the panel, but only when the panel
		/// supplies an IDesignerHost.
		/// </summary>
		void OnDesignerHostLoadComplete(object sender, EventArgs e) {
			IDesignerHost designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			if(designerHost != null) {
				if(fontService != null) fontService.Dispose();
				fontService = new ToolBarFontService(xrDesignPanel, this);
			}
		}
		/// <summary>
		/// Command and selection handlers are attached only while the designer is active and
		/// removed on deactivation.
		/// </summary>
		void OnDesignerActivated(object sender, EventArgs e) {
			SubscribeMenuCommandEvents();
			SubscribeSelectionServiceEvents();
		}
		void OnDesignerDeactivated(object sender, EventArgs e) {
			UnsubscribeMenuCommandEvents();
			UnsubscribeSelectionServiceEvents();
		}
		void SubscribeSelectionServiceEvents() {
			ISelectionService selectionService = xrDesignPanel.GetService(typeof(ISelectionService)) as ISelectionService;
			if(selectionService == null) return;
			selectionService.SelectionChanging += new EventHandler(OnSelectionChanging);
			selectionService.SelectionChanged += new EventHandler(OnSelectionChanged);
		}
		void UnsubscribeSelectionServiceEvents() {
			ISelectionService selectionService = xrDesignPanel.GetService(typeof(ISelectionService)) as ISelectionService;
			if(selectionService == null) return;
			selectionService.SelectionChanging -= new EventHandler(OnSelectionChanging);
			selectionService.SelectionChanged -= new EventHandler(OnSelectionChanged);
		}
		/// <summary>
		/// The handlers are registered for three command sets through Helper, and only when an
		/// IDesignerHost is available. Removal works with a new EventHandler because delegates
		/// compare equal by target and method.
		/// </summary>
		void SubscribeMenuCommandEvents() {
			IDesignerHost designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			if(designerHost != null) {
				Helper.SubscribeMenuCommandEvents(xrDesignPanel, new EventHandler(OnCommandChanged), Helper.Commands);
				Helper.SubscribeMenuCommandEvents(xrDesignPanel, new EventHandler(OnCommandChanged), Helper.FormattingCommands);
				Helper.SubscribeMenuCommandEvents(xrDesignPanel, new EventHandler(OnCommandChanged), Helper.AdditionalCommands);
			}
		}
		void UnsubscribeMenuCommandEvents() {
			IDesignerHost designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			if(designerHost != null) {
				Helper.UnSubscribeMenuCommandEvents(xrDesignPanel, new EventHandler(OnCommandChanged), Helper.Commands);
				Helper.UnSubscribeMenuCommandEvents(xrDesignPanel, new EventHandler(OnCommandChanged), Helper.FormattingCommands);
				Helper.UnSubscribeMenuCommandEvents(xrDesignPanel, new EventHandler(OnCommandChanged), Helper.AdditionalCommands);
			}
		}
		/// <summary>
		/// Returns null when no panel is attached, so callers that check for null skip their work.
		/// </summary>
		object GetService(Type type) {
			if(xrDesignPanel != null) {
				return xrDesignPanel.GetService(type);
			}
			return null;
		}
		void OnCommandChanged(object sender, EventArgs e) {
			UpdateBarItemByCommand(sender as MenuCommand);
		}
		/// <summary>
		/// Keeps any entries already in the table; otherwise every CommandBarItem in Items is added
		/// under its CommandID.
		/// </summary>
		void InitCommandBarItemTable() {
			if(CommandBarItemTable.Count > 0) return; 
			foreach(BarItem item in Items) {
				if(item is CommandBarItem)
					CommandBarItemTable.Add(((CommandBarItem)item).CommandID, item);
			}
		}
		/// <summary>
		/// SelectionChanging and SelectionChanged bracket BeginUpdate and EndUpdate, so item
		/// changes made while the selection changes are batched. The two calls rely on both events
		/// firing as a pair.
		/// </summary>
		void OnSelectionChanging(object sender, EventArgs e) {
			this.BeginUpdate();
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			this.EndUpdate();
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// A bar whose Text is hidden from layout serialization, so saved layouts do not store bar
	/// captions.
	/// </summary>
	[Designer("DevExpress.XtraReports.Design.BarAndItemDesigner, DevExpress.XtraReports.v6.1.Design", typeof(IDesigner)), ToolboxItem(false)]
	public class DesignBar : Bar {
		[DevExpress.Utils.Serializing.XtraSerializableProperty(XtraSerializationVisibility.Hidden)]
		public override string Text {
			get {
				return base.Text;
			}
			set {
				base.Text = value;
			}
		}
		/// <summary>
		/// Null when the bar belongs to a manager of another type.
		/// </summary>
		public XRDesignBarManager XRDesignBarManager {
			get {
				return Manager as XRDesignBarManager;
			}
		}
	}
}
