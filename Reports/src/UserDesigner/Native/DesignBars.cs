/*
 * Builds and drives the designer's toolbars. Each button carries a command ID; color buttons also
 * carry a palette popup. Clicking or picking runs the matching command through the design panel's
 * command handler. A configurator creates the bars, looks up localized captions and hints by name,
 * and registers every command item with the bar manager by its ID. The font service follows the
 * selection, shows or hides font controls, loads them from the chosen control's font, and checks
 * font name and size input before running commands.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	/// <summary>
	/// A bar button that runs a designer command.
	/// </summary>
	public class CommandBarItem : BarButtonItem, ISupportCommand {
		CommandID commandID;

		public CommandBarItem(CommandID commandID) {
			this.commandID = commandID;
		}
		public CommandID CommandID { get { return commandID; } }
	}
	/// <summary>
	/// A color button: a color picked in its popup runs its command with that color.
	/// </summary>
	public class CommandColorBarItem : CommandBarItem {
		ColorPopupControlContainer colorPopupControlContainer = new ColorPopupControlContainer();

		public CommandColorBarItem(CommandID commandID) : base(commandID) {
			DropDownControl = colorPopupControlContainer;
			colorPopupControlContainer.ColorPicked += delegate {
				XRDesignBarManager manager = Manager as XRDesignBarManager;
				// The handler is found through the design panel, whose GetService returns null
				// while no report is open, so a color picked then runs nothing.
				MenuCommandHandler handler = manager != null && manager.XRDesignPanel != null ? (MenuCommandHandler)manager.XRDesignPanel.GetService(typeof(MenuCommandHandler)) : null;
				if(handler != null)
					handler.ExecuteCommand(CommandID, new object[] { colorPopupControlContainer.ResultColor });
			};
		}
		public ColorPopupControlContainer ColorPopupControlContainer { get { return colorPopupControlContainer; } }
	}
	/// <summary>
	/// A palette of colors; ResultColor is the color picked last, shown in ColorRectangle of
	/// the button's image.
	/// </summary>
	public class ColorPopupControlContainer : FlowLayoutPanel {
		static readonly Color[] colors = { Color.Black, Color.White, Color.Gray, Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Purple, Color.Transparent };
		Rectangle colorRectangle;
		Color resultColor;

		public event EventHandler ColorPicked;

		public ColorPopupControlContainer() {
			// Sized for five columns and two rows of 22 pixels, one cell per entry of the ten
			// colors.
			Size = new Size(5 * 22, 2 * 22);
			foreach(Color color in colors) {
				// The button is declared inside the loop, so each click handler reads its own
				// button's color.
				Button button = new Button();
				button.Size = new Size(20, 20);
				button.BackColor = color;
				button.Click += delegate { PickColor(button.BackColor); };
				Controls.Add(button);
			}
		}
		public Rectangle ColorRectangle { get { return colorRectangle; } set { colorRectangle = value; } }
		public Color ResultColor { get { return resultColor; } set { resultColor = value; } }
		public void PickColor(Color color) {
			// ResultColor is set before the event is raised so handlers read the new value.
			resultColor = color;
			if(ColorPicked != null)
				ColorPicked(this, EventArgs.Empty);
		}
	}
	public class CommandBarItemHashTable : Hashtable {
		/// <summary>
		/// Returns null for an ID that was never added, as Hashtable does for a missing key.
		/// </summary>
		public CommandBarItem this[CommandID commandID] { get { return (CommandBarItem)base[commandID]; } }
	}
	/// <summary>
	/// A combo box whose list puts the items used last first.
	/// </summary>
	public class RecentlyUsedItemsComboBox : RepositoryItemComboBox {
		public void RememberRecentItem(object item) {
			// Removing first means an item chosen again moves to the top instead of appearing
			// twice; the two changes are bracketed by BeginInit and EndInit.
			BeginInit();
			Items.Remove(item);
			Items.Insert(0, item);
			EndInit();
		}
	}
	/// <summary>
	/// The commands of the designer's toolbars.
	/// </summary>
	public class Helper {
		/// <summary>
		/// Configure uses MenuCommands, which inherits these same static IDs from StandardCommands,
		/// so its items share IDs with these lists.
		/// </summary>
		public static readonly CommandID[] Commands = { StandardCommands.Cut, StandardCommands.Copy, StandardCommands.Paste, StandardCommands.Delete };
		public static readonly CommandID[] FormattingCommands = { Design.Commands.FormattingCommands.Bold, Design.Commands.FormattingCommands.Italic, Design.Commands.FormattingCommands.Underline,
			Design.Commands.FormattingCommands.ForeColor, Design.Commands.FormattingCommands.BackColor };
		public static readonly CommandID[] AdditionalCommands = { StandardCommands.AlignToGrid, StandardCommands.BringToFront, StandardCommands.SendToBack };

		public static void SubscribeMenuCommandEvents(XRDesignPanel designPanel, EventHandler handler, CommandID[] commands) {
			foreach(CommandID commandID in commands) {
				// FindMenuCommand goes through the current design surface, so subscribing while no
				// report is open does nothing. To unsubscribe, pass the same handler and command
				// list while the same report is open, so the same command objects are reached.
				MenuCommand command = designPanel.FindMenuCommand(commandID);
				if(command != null)
					command.CommandChanged += handler;
			}
		}
		public static void UnSubscribeMenuCommandEvents(XRDesignPanel designPanel, EventHandler handler, CommandID[] commands) {
			foreach(CommandID commandID in commands) {
				MenuCommand command = designPanel.FindMenuCommand(commandID);
				if(command != null)
					command.CommandChanged -= handler;
			}
		}
	}
	/// <summary>
	/// Follows the design surface's selection to keep font controls in step with the selected
	/// controls, and runs the font name and size commands.
	/// </summary>
	public abstract class FontServiceBase : IDisposable {
		IServiceProvider serviceProvider;
		ISelectionService selectionService;

		protected FontServiceBase(IServiceProvider serviceProvider) {
			this.serviceProvider = serviceProvider;
			selectionService = (ISelectionService)serviceProvider.GetService(typeof(ISelectionService));
			if(selectionService != null)
				selectionService.SelectionChanged += new EventHandler(OnSelectionChanged);
		}
		public virtual void Dispose() {
			// A new delegate for the same method and instance compares equal, so this removes the
			// subscription made in the constructor.
			if(selectionService != null)
				selectionService.SelectionChanged -= new EventHandler(OnSelectionChanged);
			selectionService = null;
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			// The primary selection is kept when it is a non-band control; otherwise the first
			// non-band control in the selection's order replaces it. With a band as primary and
			// two labels selected, the first label's font fills the controls.
			XRControl primary = selectionService.PrimarySelection as XRControl;
			bool hasControls = false;
			foreach(object component in selectionService.GetSelectedComponents()) {
				if(component is XRControl && !(component is Band)) {
					hasControls = true;
					if(primary == null || primary is Band)
						primary = (XRControl)component;
				}
			}
			// Visibility is updated on every change. The font controls are loaded only when a
			// non-band control is selected, which also guarantees primary is not null.
			SetFontControlsVisibility(hasControls);
			if(hasControls)
				UpdateFontControls(primary.Font);
		}
		protected abstract void SetFontControlsVisibility(bool enabled);
		protected abstract void ResetFontControls();
		public abstract void UpdateFontControls(Font font);
		void ExecuteCommand(CommandID commandID, object value) {
			MenuCommandHandler handler = (MenuCommandHandler)serviceProvider.GetService(typeof(MenuCommandHandler));
			if(handler != null)
				handler.ExecuteCommand(commandID, new object[] { value });
		}
		protected void ExecuteFontNameCommand(string fontName) {
			// An empty name is ignored; the name is expected to be non-null.
			if(fontName.Length > 0)
				ExecuteCommand(Design.Commands.FormattingCommands.FontName, fontName);
		}
		protected void ExecuteFontSizeCommand(string fontSize) {
			float size;
			// Parsed with the current culture; text that does not parse, or gives zero or less, is
			// ignored. With a period as decimal separator, "10.5" runs the command with 10.5,
			// while "0" and "abc" run nothing.
			if(float.TryParse(fontSize, out size) && size > 0)
				ExecuteCommand(Design.Commands.FormattingCommands.FontSize, size);
		}
		/// <summary>
		/// The first of regular, bold, italic and bold italic that the family has.
		/// </summary>
		public static FontStyle GetFirstAvailableFontStyle(FontFamily family) {
			foreach(FontStyle style in new FontStyle[] { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Bold | FontStyle.Italic }) {
				if(family.IsStyleAvailable(style))
					return style;
			}
			// Reached when the family has none of the four styles.
			return FontStyle.Regular;
		}
	}
	/// <summary>
	/// Builds the designer's default bars: the main, formatting and layout toolbars and the status
	/// bar, each item a command's.
	/// </summary>
	public class DesignBarManagerConfigurator {
		XRDesignBarManager manager;

		public DesignBarManagerConfigurator(XRDesignBarManager manager) {
			this.manager = manager;
		}
		DesignBar AddBar(ReportStringId caption, BarDockStyle dockStyle) {
			DesignBar bar = new DesignBar();
			bar.Text = ReportLocalizer.GetString(caption);
			bar.DockStyle = dockStyle;
			manager.Bars.Add(bar);
			return bar;
		}
		void AddItem(Bar bar, CommandBarItem item, string name, int imageIndex) {
			// Captions and hints are found by building ReportStringId member names: "Cut" needs
			// UD_Capt_Cut and UD_Hint_Cut, and Enum.Parse throws for a name without such a member.
			item.Caption = ReportLocalizer.GetString((ReportStringId)Enum.Parse(typeof(ReportStringId), "UD_Capt_" + name));
			item.Hint = ReportLocalizer.GetString((ReportStringId)Enum.Parse(typeof(ReportStringId), "UD_Hint_" + name));
			item.ImageIndex = imageIndex;
			bar.AddItem(item);
			// Registered under its command ID so the manager can find the item by that ID later.
			manager.AddCommandBarItem(item.CommandID, item);
		}
		BarEditItem AddEditItem(Bar bar, RepositoryItemComboBox box, ReportStringId hint, int width) {
			BarEditItem item = new BarEditItem();
			item.Edit = box;
			item.Hint = ReportLocalizer.GetString(hint);
			item.Width = width;
			// The combo's repository item is registered with the manager as well as attached to
			// the bar item.
			manager.RepositoryItems.Add(box);
			bar.AddItem(item);
			return item;
		}
		CommandBarItem StyleItem(CommandID commandID) {
			CommandBarItem item = new CommandBarItem(commandID);
			// The Check style lets the bold, italic and underline buttons show a pressed state.
			item.ButtonStyle = BarButtonStyle.Check;
			return item;
		}
		/// <summary>
		/// Image indexes follow the strips as the manager loads them: formatting (bold, italic,
		/// underline, fore and back color), main (cut, copy, paste, delete), layout.
		/// </summary>
		public void Configure() {
			// All bars and items are built between BeginInit and EndInit as one initialization of
			// the manager.
			manager.BeginInit();
			manager.Toolbar = AddBar(ReportStringId.UD_Capt_ToolbarName, BarDockStyle.Top);
			AddItem(manager.Toolbar, new CommandBarItem(MenuCommands.Cut), "Cut", 5);
			AddItem(manager.Toolbar, new CommandBarItem(MenuCommands.Copy), "Copy", 6);
			AddItem(manager.Toolbar, new CommandBarItem(MenuCommands.Paste), "Paste", 7);
			AddItem(manager.Toolbar, new CommandBarItem(MenuCommands.Delete), "Delete", 8);
			manager.FormattingToolbar = AddBar(ReportStringId.UD_Capt_FormattingToolbarName, BarDockStyle.Top);
			// The font name box keeps recently used names first; the size box is a plain combo.
			manager.FontNameBox = new RecentlyUsedItemsComboBox();
			manager.FontNameEdit = AddEditItem(manager.FormattingToolbar, manager.FontNameBox, ReportStringId.UD_TTip_FormatFontName, 140);
			manager.FontSizeBox = new RepositoryItemComboBox();
			manager.FontSizeEdit = AddEditItem(manager.FormattingToolbar, manager.FontSizeBox, ReportStringId.UD_TTip_FormatFontSize, 50);
			AddItem(manager.FormattingToolbar, StyleItem(FormattingCommands.Bold), "FontBold", 0);
			AddItem(manager.FormattingToolbar, StyleItem(FormattingCommands.Italic), "FontItalic", 1);
			AddItem(manager.FormattingToolbar, StyleItem(FormattingCommands.Underline), "FontUnderline", 2);
			AddItem(manager.FormattingToolbar, new CommandColorBarItem(FormattingCommands.ForeColor), "ForegroundColor", 3);
			AddItem(manager.FormattingToolbar, new CommandColorBarItem(FormattingCommands.BackColor), "BackGroundColor", 4);
			manager.LayoutToolbar = AddBar(ReportStringId.UD_Capt_LayoutToolbarName, BarDockStyle.Top);
			AddItem(manager.LayoutToolbar, new CommandBarItem(MenuCommands.AlignToGrid), "AlignToGrid", 9);
			AddItem(manager.LayoutToolbar, new CommandBarItem(MenuCommands.BringToFront), "OrderBringToFront", 10);
			AddItem(manager.LayoutToolbar, new CommandBarItem(MenuCommands.SendToBack), "OrderSendToBack", 11);
			Bar statusBar = AddBar(ReportStringId.UD_Capt_StatusBarName, BarDockStyle.Bottom);
			// The status bar's only item, a static text item the manager keeps as HintStaticItem.
			manager.HintStaticItem = new BarStaticItem();
			statusBar.AddItem(manager.HintStaticItem);
			manager.EndInit();
		}
	}
}
