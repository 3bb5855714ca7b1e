/*
 * Builds the report designer's context menus and shows them. Every menu shares one static bar
 * manager, image list and look-and-feel controller. Each item carries a command ID. Show takes the
 * designer services from the caller's provider and refreshes command status. It then sets each
 * item's visibility and enabled state from the menu command service and pops the menu up. A click
 * later sends the item's command back through the services stored by that Show call.
 * XtraContextMenus builds the fixed menus once in its static constructor, and it rebuilds the
 * detail report submenu each time that submenu opens.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Localization;

namespace DevExpress.XtraReports.Design{
	[ToolboxItem(false)]
	public class XtraContextMenu:DevExpress.XtraBars.PopupMenu
	{
		/// <summary>
		/// Overrides the handlers for the attached form's closing and disposal with empty bodies,
		/// so the base handling does not run for them. The single static manager is pointed at a
		/// new form on each Show.
		/// </summary>
		[ToolboxItem(false)]
		public class PopupBarManager:DevExpress.XtraBars.BarManager
		{
			protected override void OnFormDisposed(object sender, EventArgs e)
			{
			}
			protected override void OnFormClosed(object sender, EventArgs e)
			{
			}
		}
		private static ImageList imageList;
		private static PopupBarManager barManager;
		private static BarAndDockingController controller;
		/// <summary>
		/// Runs once for the type. Every XtraContextMenu instance attaches to this one manager, so
		/// all menus add images to one list, and an item's image index is a position in that shared
		/// list.
		/// </summary>
		static XtraContextMenu() {
			imageList = new ImageList();
			barManager = new PopupBarManager();
			controller = new BarAndDockingController();
			barManager.Images = imageList;
			barManager.Controller = controller;
		}

		/// <summary>
		/// Keeps the command ID, an optional argument and the owning menu for one item. It reads
		/// the owner's services only at click time, so it uses whatever the latest Show of that
		/// menu stored.
		/// </summary>
		public class CommandMenuItemInvoker
		{
			private CommandID cmdID;
			private object param;
			private XtraContextMenu owner;
			public CommandID CommandID {
				get { return cmdID; }
				set { cmdID = value; }
			}
			public object Param {
				get { return param; }
				set { param = value; }
			}
			public XtraContextMenu Owner {
				get { return owner; }
				set { owner = value; }
			}
			/// <summary>
			/// Does nothing until Show has fetched the menu command service. With a parameter, the
			/// command goes to MenuCommandHandler with the parameter as a one-element argument
			/// array. Without one, the service's GlobalInvoke runs it with no argument.
			/// </summary>
			public void InvokeCommand() {
				if(owner.menuCommandServ == null) return;
				if(param != null)
					owner.MenuCommandHandler.ExecuteCommand(cmdID, new object[]{param});
				else 
					owner.menuCommandServ.GlobalInvoke(cmdID);
			}
		}

		/// <summary>
		/// A button item that exposes its command ID through ISupportCommand, which is how
		/// UpdateItemState finds the command whose status decides whether the item is shown and
		/// enabled.
		/// </summary>
		public class CommandMenuItem : BarButtonItem, ISupportCommand
		{
			private CommandMenuItemInvoker invoker = new CommandMenuItemInvoker();

			CommandID ISupportCommand.CommandID { 
				get { return invoker.CommandID; }
			}
			public CommandMenuItem(string text, XtraContextMenu owner, int imageIndex, CommandID cmdID) {
				Caption = text;
				ImageIndex = imageIndex;
				invoker.Owner = owner;
				invoker.CommandID = cmdID;
			}
			public CommandMenuItem(string text, XtraContextMenu owner, int imageIndex, CommandID cmdID, object param) : this(text, owner, imageIndex, cmdID){
				invoker.Param = param;
			}
			/// <summary>
			/// An image index of -1 gives the item no image.
			/// </summary>
			public CommandMenuItem(string text, XtraContextMenu owner, CommandID cmdID) : this(text, owner, -1, cmdID){
			}
			/// <summary>
			/// Runs the base click handling first, then invokes the command only if UpdateItemState
			/// left the item enabled.
			/// </summary>
			protected override void OnClick(BarItemLink link) {
				base.OnClick(link);
				if(Enabled) invoker.InvokeCommand();
			}
		}

		/// <summary>
		/// Has no click override. Its command ID serves UpdateItemState, so that command's status
		/// decides whether the whole submenu is shown and enabled.
		/// </summary>
		public class CommandMenuSubItem : BarSubItem, ISupportCommand
		{
			private CommandMenuItemInvoker invoker = new CommandMenuItemInvoker();
			
			CommandID ISupportCommand.CommandID { 
				get { return invoker.CommandID; }
			}
			public CommandMenuSubItem(string text, XtraContextMenu owner, int imageIndex, CommandID cmdID) {
				Caption = text;
				ImageIndex = imageIndex;
				invoker.Owner = owner;
				invoker.CommandID = cmdID;
			}
			public CommandMenuSubItem(string text, XtraContextMenu owner, int imageIndex, CommandID cmdID, object param) : this(text, owner, imageIndex, cmdID) {
				invoker.Param = param;
			}
			public CommandMenuSubItem(string text, XtraContextMenu owner, CommandID cmdID) : this(text, owner, -1, cmdID) {
			}
		}

		internal IDesignerHost DesignerHost { 
			get { return designerHost; }
		}
		internal MenuCommandHandler MenuCommandHandler {
			get { return menuCommandHandler; }
		}
		private IMenuCommandService menuCommandServ;
		private IDesignerHost designerHost;
		private MenuCommandHandler menuCommandHandler;
		
		/// <summary>
		/// Every instance attaches to the single static manager instead of owning one.
		/// </summary>
		public XtraContextMenu()
		{
			this.Manager = barManager;
		}
		/// <summary>
		/// Set by AddSeparator and cleared by CreateSeparator when the next item is added. That
		/// item's link then begins a new group.
		/// </summary>
		private bool separator;
		/// <summary>
		/// Returns without showing anything for a null or hidden control. Command status is
		/// refreshed before UpdateItemState reads it, so items reflect the current selection. The
		/// shared manager is then bound to the report tab control found in the provider, or to null
		/// if there is none, and the controller follows that control's look and feel before the
		/// popup opens at pos.
		/// </summary>
		public void Show(Control ctl, Point pos, IServiceProvider provider) {
			if(ctl == null || !ctl.Visible) return;
			designerHost = provider as IDesignerHost;
			menuCommandServ = provider.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
			menuCommandHandler = (MenuCommandHandler)provider.GetService(typeof(MenuCommandHandler));
			if(menuCommandHandler != null) menuCommandHandler.UpdateCommandStatus();
			UpdateItemState(ItemLinks);
			ReportTabControl reportTabControl = provider.GetService(typeof(ReportTabControl)) as ReportTabControl;
			barManager.Form = reportTabControl;
			if(reportTabControl != null)
				controller.LookAndFeel.ParentLookAndFeel = reportTabControl.LookAndFeel;
			base.ShowPopup(pos);
		}

		/// <summary>
		/// Loads a toolbar bitmap resource with magenta treated as transparent, and returns the
		/// index that Images.Add assigns to it in the shared list.
		/// </summary>
		private int AddImageToImageList(string resource) {
			Bitmap bmp = ResLoader.LoadBitmap("TlbrImages", resource, Color.Magenta);
			return imageList.Images.Add(bmp, Color.Magenta);
		}
		/// <summary>
		/// Reads the count before adding, so the return value is the new image's index. For
		/// example, with 12 images already in the shared list, the new one gets index 12.
		/// </summary>
		public int AddImageToImageList(Image img){
			int index = imageList.Images.Count;
			imageList.Images.Add(img);
			return index;
		}
		public void AddMenuItem(string text, string resource, CommandID cmdID){
			int imageIndex = AddImageToImageList(resource);
			AddItem(text, imageIndex, cmdID);
		}
		public void AddMenuItem(string text, Image image, CommandID cmdID){
			int imageIndex = AddImageToImageList(image);
			AddItem(text, imageIndex, cmdID);
		}
		/// <summary>
		/// Only sets a flag. The group break appears on the next item added, whether it is
		/// top-level or inside a submenu, and several calls in a row give a single break.
		/// </summary>
		public void AddSeparator() {
			separator = true;
		}
		private void CreateSeparator(BarItemLink link) {
			if(!separator) return;
			link.BeginGroup = true;
			separator = false;
		}
		public void AddMenuItem(string text, CommandID cmdID){
			AddItem(text, -1, cmdID);
		}
		/// <summary>
		/// Adds a top-level item, and a pending separator marks that item's link as the start of a
		/// group.
		/// </summary>
		public void AddItem(string text, int imageIndex, CommandID cmdID) {
			BarItem item = new CommandMenuItem(text, this, imageIndex, cmdID);
			CreateSeparator(AddItem(item));
		}

		/// <summary>
		/// Returns the sub item as the holder that the parentItem overloads of AddMenuItem add
		/// children into. A pending separator goes on the sub item's own link.
		/// </summary>
		public BarLinksHolder AddMenuSubItem(string text, CommandID cmdID) {
			BarSubItem subItem = new CommandMenuSubItem(text, this, -1, cmdID);
			CreateSeparator(AddItem(subItem));
			return subItem;
		}
		public void AddMenuItem(string text, BarLinksHolder parentItem, string resource, CommandID cmdID) {
			int imageIndex = AddImageToImageList(resource);
			BarItem item = new CommandMenuItem(text, this, imageIndex, cmdID);
			CreateSeparator(parentItem.AddItem(item));
		}
		public void AddMenuItem(string text, Image image, BarLinksHolder parentItem, CommandID cmdID) {
			int imageIndex = AddImageToImageList(image);
			BarItem item = new CommandMenuItem(text, this, imageIndex, cmdID);
			CreateSeparator(parentItem.AddItem(item));
		}
		/// <summary>
		/// When clicked, the param reaches the command as its single argument through
		/// MenuCommandHandler, because InvokeCommand takes that path whenever a param is set.
		/// </summary>
		public void AddMenuItem(string text, Image image, BarLinksHolder parentItem, CommandID cmdID, object param) {
			int imageIndex = AddImageToImageList(image);
			BarItem item = new CommandMenuItem(text, this, imageIndex, cmdID, param);
			CreateSeparator(parentItem.AddItem(item));
		}
		/// <summary>
		/// Walks the links recursively. A command-carrying item with a non-null ID is hidden when
		/// the service has no such command or does not support it, and it is enabled only when the
		/// command is supported and enabled. Items whose ID is null keep their state, but their
		/// children are still visited. For example, the Insert Band submenu has a null ID, so only
		/// the band items inside it are updated.
		/// </summary>
		private void UpdateItemState(BarItemLinkCollection links) {
			foreach(BarItemLink link in links) {
				if(link.Item is ISupportCommand) {
					CommandID cmdID = ((ISupportCommand)link.Item).CommandID;
					if(cmdID != null) {
						MenuCommand cmd = menuCommandServ.FindCommand(cmdID);
						link.Item.Visibility = (cmd != null && cmd.Supported) ? BarItemVisibility.Always : BarItemVisibility.Never;
						link.Item.Enabled = (cmd != null && cmd.Supported && cmd.Enabled);
					}
					if(link.Item is BarLinksHolder) 
						UpdateItemState(((BarLinksHolder)link.Item).ItemLinks);
				}
			}
		}
	}

	/// <summary>
	/// Holds the designer's fixed context menus as static instances, so they are shared by every
	/// caller in the process.
	/// </summary>
	public class XtraContextMenus
	{
		private static XtraContextMenu tableInsertMenu;
		private static XtraContextMenu tableDeleteMenu;
		private static XtraContextMenu selectionMenu;
		private static XtraContextMenu fieldDropMenu;
		private static BarSubItem insertDetailReportItem;

		public static XtraContextMenu TableInsertMenu {
			get { return tableInsertMenu; }
		}
		public static XtraContextMenu TableDeleteMenu {
			get { return tableDeleteMenu; }
		}
		public static XtraContextMenu SelectionMenu {
			get { return selectionMenu; }
		}
		public static XtraContextMenu FieldDropMenu {
			get { return fieldDropMenu; }
		}
		/// <summary>
		/// Builds the four menus once for the type, and items appear in call order. The Table
		/// Insert and Table Delete submenus reuse their first child's command as their own ID, so
		/// each whole submenu is shown or hidden with that command. The field drop menu gets one
		/// entry per bindable control type.
		/// </summary>
		static XtraContextMenus(){
			selectionMenu = new XtraContextMenu();
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_ViewCode), "ViewCode.bmp", WrappedCommands.ViewCode);
			selectionMenu.AddSeparator();
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_BringToFront), "BringToFront.bmp", MenuCommands.BringToFront);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_SendToBack), "SendToBack.bmp", MenuCommands.SendToBack);
			selectionMenu.AddSeparator();
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_AlignToGrid), "AlignToGrid.bmp", MenuCommands.AlignToGrid);
			selectionMenu.AddSeparator();
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_RtfClear), "rtfClear.bmp", XRRichTextBoxCommands.Clear);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_RtfLoad), "rtfLoadFile.bmp", XRRichTextBoxCommands.LoadFile);
			selectionMenu.AddSeparator();
			BarLinksHolder subItem = selectionMenu.AddMenuSubItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsert), TableCommands.InsertRowAbove);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertRowAbove), subItem, "InsRowAbove.bmp", TableCommands.InsertRowAbove);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertRowBelow), subItem, "InsRowBelow.bmp", TableCommands.InsertRowBelow);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertColumnToLeft), subItem, "InsColumnToLeft.bmp", TableCommands.InsertColumnToLeft);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertColumnToRight), subItem, "InsColumnToRight.bmp", TableCommands.InsertColumnToRight);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertCell), subItem, "InsCell.bmp", TableCommands.InsertCell);
			subItem = selectionMenu.AddMenuSubItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableDelete), TableCommands.DeleteRow);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableDeleteRow), subItem, "DelRows.bmp", TableCommands.DeleteRow);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableDeleteColumn), subItem, "DelColumns.bmp", TableCommands.DeleteColumn);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableDeleteCell), subItem, "DelCells.bmp", TableCommands.DeleteCell);
			selectionMenu.AddSeparator();
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_Cut), "Cut.bmp", MenuCommands.Cut);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_Copy), "Copy.bmp", MenuCommands.Copy);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_Paste), "Paste.bmp", MenuCommands.Paste);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_Delete), "Delete.bmp", MenuCommands.Delete);
			selectionMenu.AddSeparator();
			// With a null command ID, UpdateItemState leaves this submenu's own visibility and
			// enabled state as they are and updates only the band items inside it.
			subItem = selectionMenu.AddMenuSubItem(ReportLocalizer.GetString(ReportStringId.Cmd_InsertBand), null);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TopMargin), XRBitmaps.TopMarginBand,
				subItem,BandCommands.InsertTopMarginBand);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_ReportHeader), XRBitmaps.ReportHeaderBand,
				subItem, 
				BandCommands.InsertReportHeaderBand);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_PageHeader), XRBitmaps.PageHeaderBand,
				subItem, 
				BandCommands.InsertPageHeaderBand);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_GroupHeader), XRBitmaps.GroupHeaderBand,
				subItem, 
				BandCommands.InsertGroupHeaderBand);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_Detail), XRBitmaps.DetailBand,
				subItem, 
				BandCommands.InsertDetailBand);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_GroupFooter), XRBitmaps.GroupFooterBand,
				subItem, 
				BandCommands.InsertGroupFooterBand);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_ReportFooter), XRBitmaps.ReportFooterBand,
				subItem, 
				BandCommands.InsertReportFooterBand);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_PageFooter), XRBitmaps.PageFooterBand,
				subItem, 
				BandCommands.InsertPageFooterBand);
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_BottomMargin), XRBitmaps.BottomMarginBand,
				subItem, BandCommands.InsertBottomMarginBand);

			// The child added here is only initial content. The Popup handler removes it and
			// rebuilds the submenu each time the submenu opens.
			insertDetailReportItem = 
				selectionMenu.AddMenuSubItem(ReportLocalizer.GetString(ReportStringId.Cmd_InsertDetailReport), ReportCommands.InsertDetailReport) as BarSubItem;
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_InsertDetailReport), XRBitmaps.DetailReport,
				insertDetailReportItem, 
				ReportCommands.InsertDetailReport);
			insertDetailReportItem.Popup += new EventHandler(InsertDetailReport_Popup);
			selectionMenu.AddSeparator();
			selectionMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_Properties), "Properties.bmp", WrappedCommands.PropertiesWindow);
			
			tableInsertMenu = new XtraContextMenu();
			tableInsertMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertRowAbove), "InsRowAbove.bmp", TableCommands.InsertRowAbove);
			tableInsertMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertRowBelow), "InsRowBelow.bmp", TableCommands.InsertRowBelow);
			tableInsertMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertColumnToLeft), "InsColumnToLeft.bmp", TableCommands.InsertColumnToLeft);
			tableInsertMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertColumnToRight), "InsColumnToRight.bmp", TableCommands.InsertColumnToRight);
			tableInsertMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableInsertCell), "InsCell.bmp", TableCommands.InsertCell);
			tableDeleteMenu = new XtraContextMenu();
			tableDeleteMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableDeleteRow), "DelRows.bmp", TableCommands.DeleteRow);
			tableDeleteMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableDeleteColumn), "DelColumns.bmp", TableCommands.DeleteColumn);
			tableDeleteMenu.AddMenuItem(ReportLocalizer.GetString(ReportStringId.Cmd_TableDeleteCell), "DelCells.bmp", TableCommands.DeleteCell); 
			fieldDropMenu = new XtraContextMenu();
			AddBindFieldToControlMenuItem(typeof(DevExpress.XtraReports.UI.XRLabel), BandCommands.BindFieldToXRLabel);
			AddBindFieldToControlMenuItem(typeof(DevExpress.XtraReports.UI.XRPictureBox), BandCommands.BindFieldToXRPictureBox);
			AddBindFieldToControlMenuItem(typeof(DevExpress.XtraReports.UI.XRRichTextBox), BandCommands.BindFieldToXRRichTextBox);
			AddBindFieldToControlMenuItem(typeof(DevExpress.XtraReports.UI.XRCheckBox), BandCommands.BindFieldToXRCheckBox);
			AddBindFieldToControlMenuItem(typeof(DevExpress.XtraReports.UI.XRBarCode), BandCommands.BindFieldToXRBarCode);
			AddBindFieldToControlMenuItem(typeof(DevExpress.XtraReports.UI.XRZipCode), BandCommands.BindFieldToXRZipCode);
		}
	    /// <summary>
	    /// Uses the control type's name as the caption and its toolbox bitmap as the image, and
	    /// binds the entry to the given command.
	    /// </summary>
	    private static void AddBindFieldToControlMenuItem(Type type, CommandID cmdID) {
			System.Drawing.Design.ToolboxItem item = new System.Drawing.Design.ToolboxItem(type);
			if(item == null) {
				fieldDropMenu.AddMenuItem(type.Name, cmdID);
				return;
			}
			fieldDropMenu.AddMenuItem(type.Name, item.Bitmap, cmdID);
	    }
		/// <summary>
		/// First removes each child item from the manager's item collection until no links remain,
		/// then clears the links. Next it adds an unbound entry with no parameter, followed by one
		/// quoted entry per relation whose FullName becomes the command argument. For example, a
		/// relation shown as Orders gives the caption "Orders" in quotes. The separator set between
		/// them starts a group at the first relation entry. With no relations, it stays pending for
		/// the next item added through any menu.
		/// </summary>
		private static void InsertDetailReport_Popup(object sender, EventArgs e) {
			while(insertDetailReportItem.ItemLinks.Count > 0)
				insertDetailReportItem.Manager.Items.Remove(insertDetailReportItem.ItemLinks[0].Item);
			insertDetailReportItem.ItemLinks.Clear();
			
			string insertAnUnboundDetailReportString = ReportLocalizer.GetString(
				ReportStringId.Cmd_InsertUnboundDetailReport);
			selectionMenu.AddMenuItem(insertAnUnboundDetailReportString, 
				XRBitmaps.DetailReport, insertDetailReportItem,	ReportCommands.InsertDetailReport);

			selectionMenu.AddSeparator();

			ObjectNameCollection relationNames = GetRelationNames(); 
			foreach(ObjectName name in relationNames) 
				selectionMenu.AddMenuItem(String.Format("\"{0}\"", name.DisplayName), 
					XRBitmaps.DetailReport, insertDetailReportItem,	ReportCommands.InsertDetailReport, 
					name.FullName);
		}
		/// <summary>
		/// Takes the designer host stored by the latest Show of selectionMenu, so that menu must
		/// have been shown first. The relation names come from the root component's designer, cast
		/// to ReportDesigner.
		/// </summary>
		private static ObjectNameCollection GetRelationNames() {
			IDesignerHost host = selectionMenu.DesignerHost;
			ReportDesigner report = host.GetDesigner(host.RootComponent) as ReportDesigner;
			return report.GetRelationNames();
		}
	}
}
