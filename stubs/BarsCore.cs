// Stand-in for the bars framework's core (a library of the same maker that can't be had here):
// the bar manager, its bars, items and popup menus, the dock-window controls and the dock
// panels, built on Windows Forms. Bars show as ToolStrips on the manager's Form, popup menus as
// context menus; only what the parts use is here.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars {
	public enum BarItemVisibility { Always, Never }
	public enum BarButtonStyle { Default, Check }
	public enum BarDockStyle { Top, Bottom }
	public class ItemClickEventArgs : EventArgs {
		BarItem item;

		public ItemClickEventArgs(BarItem item) {
			this.item = item;
		}
		public BarItem Item { get { return item; } }
	}
	public class HighlightedLinkChangedEventArgs : EventArgs {
		BarItemLink link;

		public HighlightedLinkChangedEventArgs(BarItemLink link) {
			this.link = link;
		}
		public BarItemLink Link { get { return link; } }
	}
	/// <summary>
	/// The look of a control, inherited from its parent's look when it has one.
	/// </summary>
	public class UserLookAndFeel {
		UserLookAndFeel parentLookAndFeel;

		public UserLookAndFeel ParentLookAndFeel { get { return parentLookAndFeel; } set { parentLookAndFeel = value; } }
	}
	public class BarAndDockingController : Component {
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();

		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
	}
	/// <summary>
	/// Owns the bars and items of a form: each bar shows as a ToolStrip on Form.
	/// </summary>
	public class BarManager : Component, ISupportInitialize {
		object images, largeImages;
		BarAndDockingController controller;
		Control form;
		BarItems items;
		Bars bars;
		RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
		int lockCount;
		BarItemLink highlightedLink;

		public BarManager() {
			items = new BarItems(this);
			bars = new Bars(this);
		}
		public object Images { get { return images; } set { images = value; } }
		public object LargeImages { get { return largeImages; } set { largeImages = value; } }
		public BarAndDockingController Controller { get { return controller; } set { controller = value; } }
		public BarItems Items { get { return items; } }
		public Bars Bars { get { return bars; } }
		public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
		/// <summary>
		/// The control the bars are shown on; its Disposed and, for a form, FormClosed reach
		/// OnFormDisposed and OnFormClosed.
		/// </summary>
		public Control Form {
			get { return form; }
			set {
				if(form == value)
					return;
				if(form != null) {
					form.Disposed -= new EventHandler(OnFormDisposed);
					if(form is Form)
						((Form)form).FormClosed -= new FormClosedEventHandler(OnFormClosed);
				}
				form = value;
				if(form != null) {
					form.Disposed += new EventHandler(OnFormDisposed);
					if(form is Form)
						((Form)form).FormClosed += new FormClosedEventHandler(OnFormClosed);
				}
				UpdateBars();
			}
		}
		protected virtual void OnFormDisposed(object sender, EventArgs e) {
			Form = null;
		}
		protected virtual void OnFormClosed(object sender, EventArgs e) {
		}
		public void BeginInit() {
			lockCount++;
		}
		public virtual void EndInit() {
			lockCount--;
			UpdateBars();
		}
		public void BeginUpdate() {
			lockCount++;
		}
		public void EndUpdate() {
			lockCount--;
			UpdateBars();
		}
		internal bool IsLocked { get { return lockCount > 0; } }
		/// <summary>
		/// Rebuilds every bar's ToolStrip on the form.
		/// </summary>
		internal void UpdateBars() {
			if(IsLocked)
				return;
			foreach(Bar bar in bars)
				bar.UpdateToolStrip(form);
		}
		public Image GetImage(int index) {
			ImageCollection collection = images as ImageCollection;
			ImageList imageList = images as ImageList;
			if(collection != null && index >= 0 && index < collection.Images.Count)
				return collection.Images[index];
			if(imageList != null && index >= 0 && index < imageList.Images.Count)
				return imageList.Images[index];
			return null;
		}
		protected internal virtual void RaiseItemClick(ItemClickEventArgs e) {
		}
		/// <summary>
		/// The link under the mouse.
		/// </summary>
		public BarItemLink HighlightedLink {
			get { return highlightedLink; }
			internal set {
				if(highlightedLink == value)
					return;
				highlightedLink = value;
				RaiseHighlightedLinkChanged(new HighlightedLinkChangedEventArgs(value));
			}
		}
		protected internal virtual void RaiseHighlightedLinkChanged(HighlightedLinkChangedEventArgs e) {
		}
		public void SaveLayoutToXml(string xmlFile) {
			SaveLayoutCore(new XtraSerializer(), xmlFile);
		}
		public void RestoreLayoutFromXml(string xmlFile) {
			RestoreLayoutCore(new XtraSerializer(), xmlFile);
		}
		protected virtual bool SaveLayoutCore(XtraSerializer serializer, object path) {
			return serializer.SerializeObjects(bars, (string)path);
		}
		protected virtual void RestoreLayoutCore(XtraSerializer serializer, object path) {
			serializer.DeserializeObjects(bars, (string)path);
			UpdateBars();
		}
	}
	public class BarItems : CollectionBase {
		BarManager manager;

		public BarItems(BarManager manager) {
			this.manager = manager;
		}
		public int Add(BarItem item) {
			return List.Add(item);
		}
		public void Remove(BarItem item) {
			List.Remove(item);
		}
		protected override void OnInsertComplete(int index, object value) {
			((BarItem)value).Manager = manager;
		}
		/// <summary>
		/// An item taken from the manager leaves every bar and menu it was linked to.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value) {
			((BarItem)value).RemoveLinks();
		}
		protected override void OnClear() {
			foreach(BarItem item in List)
				item.RemoveLinks();
		}
	}
	public class Bars : CollectionBase {
		BarManager manager;

		public Bars(BarManager manager) {
			this.manager = manager;
		}
		public int Add(Bar bar) {
			return List.Add(bar);
		}
		protected override void OnInsertComplete(int index, object value) {
			((Bar)value).Manager = manager;
		}
		protected override void OnClear() {
			foreach(Bar bar in List)
				bar.UpdateToolStrip(null);
		}
	}
	/// <summary>
	/// Something that holds item links: a bar, a popup menu, a sub-menu item.
	/// </summary>
	public interface BarLinksHolder {
		BarItemLinkCollection ItemLinks { get; }
		BarItemLink AddItem(BarItem item);
	}
	public class BarItemLinkCollection : CollectionBase {
		public BarItemLink this[int index] { get { return (BarItemLink)List[index]; } }
		internal int Add(BarItemLink link) {
			return List.Add(link);
		}
		internal void Remove(BarItemLink link) {
			List.Remove(link);
		}
		protected override void OnRemoveComplete(int index, object value) {
			((BarItemLink)value).Item.Links.Remove(value);
		}
		protected override void OnClear() {
			foreach(BarItemLink link in List)
				link.Item.Links.Remove(link);
		}
	}
	public class BarItemLink {
		BarItem item;
		BarLinksHolder holder;
		bool beginGroup;

		internal BarItemLink(BarItem item, BarLinksHolder holder) {
			this.item = item;
			this.holder = holder;
		}
		public BarItem Item { get { return item; } }
		internal BarLinksHolder Holder { get { return holder; } }
		public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; } }
		internal ToolStripItem ToolStripItem;
		/// <summary>
		/// Makes the Windows Forms item of the link: a click on it clicks the item, hovering it
		/// highlights the link.
		/// </summary>
		internal ToolStripItem CreateToolStripItem(bool inMenu) {
			ToolStripItem stripItem = item.CreateToolStripItem(this, inMenu);
			stripItem.MouseEnter += delegate { if(item.Manager != null) item.Manager.HighlightedLink = this; };
			stripItem.MouseLeave += delegate { if(item.Manager != null && item.Manager.HighlightedLink == this) item.Manager.HighlightedLink = null; };
			ToolStripItem = stripItem;
			item.UpdateToolStripItem(stripItem);
			return stripItem;
		}
		internal static void AddToolStripItems(ToolStripItemCollection stripItems, BarItemLinkCollection links, bool inMenu) {
			foreach(BarItemLink link in links) {
				if(link.Item.Visibility == BarItemVisibility.Never)
					continue;
				if(link.BeginGroup && stripItems.Count > 0)
					stripItems.Add(new ToolStripSeparator());
				stripItems.Add(link.CreateToolStripItem(inMenu));
			}
		}
	}
	public class BarItem : Component {
		BarManager manager;
		string caption = string.Empty;
		string hint = string.Empty;
		int imageIndex = -1;
		bool enabled = true;
		BarItemVisibility visibility;
		internal ArrayList Links = new ArrayList();

		public BarManager Manager { get { return manager; } set { manager = value; } }
		public string Caption { get { return caption; } set { caption = value; Changed(); } }
		public string Hint { get { return hint; } set { hint = value; } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; } }
		public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
		public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Changed(); } }
		/// <summary>
		/// Refreshes the Windows Forms items that show this item.
		/// </summary>
		protected void Changed() {
			foreach(BarItemLink link in Links) {
				if(link.ToolStripItem != null)
					UpdateToolStripItem(link.ToolStripItem);
			}
		}
		internal virtual ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu) {
			ToolStripItem stripItem = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			stripItem.Click += delegate { if(enabled) OnClick(link); };
			return stripItem;
		}
		internal virtual void UpdateToolStripItem(ToolStripItem stripItem) {
			stripItem.Text = caption;
			stripItem.ToolTipText = hint;
			stripItem.Enabled = enabled;
			stripItem.Visible = visibility != BarItemVisibility.Never;
			if(manager != null)
				stripItem.Image = manager.GetImage(imageIndex);
		}
		internal void RemoveLinks() {
			foreach(BarItemLink link in (BarItemLink[])Links.ToArray(typeof(BarItemLink)))
				link.Holder.ItemLinks.Remove(link);
		}
		/// <summary>
		/// A click on one of the item's links; it raises the manager's item click.
		/// </summary>
		protected virtual void OnClick(BarItemLink link) {
			if(manager != null)
				manager.RaiseItemClick(new ItemClickEventArgs(this));
		}
		public void PerformClick() {
			if(enabled)
				OnClick(Links.Count > 0 ? (BarItemLink)Links[0] : null);
		}
		/// <summary>
		/// Links the item to a holder; an item that no manager holds yet joins the holder's.
		/// </summary>
		internal BarItemLink CreateLink(BarLinksHolder holder, BarManager holderManager) {
			if(manager == null && holderManager != null)
				holderManager.Items.Add(this);
			BarItemLink link = new BarItemLink(this, holder);
			Links.Add(link);
			holder.ItemLinks.Add(link);
			return link;
		}
	}
	public class BarButtonItem : BarItem {
		BarButtonStyle buttonStyle;
		bool down;
		Control dropDownControl;

		/// <summary>
		/// A control the button drops down, beside the button itself.
		/// </summary>
		public Control DropDownControl { get { return dropDownControl; } set { dropDownControl = value; } }
		internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu) {
			if(dropDownControl == null)
				return base.CreateToolStripItem(link, inMenu);
			ToolStripSplitButton button = new ToolStripSplitButton();
			button.ButtonClick += delegate { if(Enabled) OnClick(link); };
			button.DropDownItems.Add(new ToolStripControlHost(dropDownControl));
			return button;
		}
		public BarButtonStyle ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; } }
		public bool Down { get { return down; } set { down = value; Changed(); } }
		internal override void UpdateToolStripItem(ToolStripItem stripItem) {
			base.UpdateToolStripItem(stripItem);
			if(stripItem is ToolStripButton)
				((ToolStripButton)stripItem).Checked = down;
		}
	}
	public class BarStaticItem : BarItem {
		internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu) {
			return new ToolStripStatusLabel();
		}
	}
	/// <summary>
	/// An item with an editor, shown as a combo box for a combo-box repository item.
	/// </summary>
	public class BarEditItem : BarItem {
		object editValue;
		RepositoryItemComboBox edit;
		int width = 100;

		public event EventHandler EditValueChanged;

		public object EditValue {
			get { return editValue; }
			set {
				if(Equals(editValue, value))
					return;
				editValue = value;
				Changed();
				if(EditValueChanged != null)
					EditValueChanged(this, EventArgs.Empty);
			}
		}
		public RepositoryItemComboBox Edit { get { return edit; } set { edit = value; } }
		public int Width { get { return width; } set { width = value; } }
		internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu) {
			ToolStripComboBox comboBox = new ToolStripComboBox();
			comboBox.Width = width;
			if(edit != null)
				edit.Attach(comboBox.ComboBox);
			comboBox.SelectedIndexChanged += delegate { EditValue = comboBox.SelectedItem; };
			comboBox.KeyDown += delegate(object sender, KeyEventArgs e) { if(e.KeyCode == Keys.Enter) EditValue = comboBox.Text; };
			return comboBox;
		}
		internal override void UpdateToolStripItem(ToolStripItem stripItem) {
			stripItem.Enabled = Enabled;
			stripItem.Visible = Visibility != BarItemVisibility.Never;
			if(editValue != null && stripItem.Text != editValue.ToString())
				stripItem.Text = editValue.ToString();
		}
	}
	/// <summary>
	/// A sub-menu: it raises Popup when it opens, then shows its links.
	/// </summary>
	public class BarSubItem : BarItem, BarLinksHolder {
		BarItemLinkCollection itemLinks = new BarItemLinkCollection();

		public event EventHandler Popup;

		public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
		public BarItemLink AddItem(BarItem item) {
			return item.CreateLink(this, Manager);
		}
		internal override ToolStripItem CreateToolStripItem(BarItemLink link, bool inMenu) {
			ToolStripDropDownItem stripItem = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			stripItem.DropDownItems.Add(new ToolStripMenuItem());
			stripItem.DropDownOpening += delegate {
				if(Popup != null)
					Popup(this, EventArgs.Empty);
				stripItem.DropDownItems.Clear();
				BarItemLink.AddToolStripItems(stripItem.DropDownItems, itemLinks, true);
			};
			return stripItem;
		}
	}
	/// <summary>
	/// A toolbar of links, shown as a ToolStrip on its manager's form.
	/// </summary>
	public class Bar : BarLinksHolder {
		BarManager manager;
		BarItemLinkCollection itemLinks = new BarItemLinkCollection();
		string text = string.Empty;
		bool visible = true;
		BarDockStyle dockStyle;
		ToolStrip toolStrip;

		public BarManager Manager { get { return manager; } set { manager = value; } }
		public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
		[XtraSerializableProperty]
		public virtual string Text { get { return text; } set { text = value; } }
		[XtraSerializableProperty]
		public bool Visible { get { return visible; } set { visible = value; } }
		[XtraSerializableProperty]
		public BarDockStyle DockStyle { get { return dockStyle; } set { dockStyle = value; } }
		public ToolStrip ToolStrip { get { return toolStrip; } }
		public BarItemLink AddItem(BarItem item) {
			return item.CreateLink(this, manager);
		}
		internal void UpdateToolStrip(Control form) {
			if(toolStrip != null) {
				toolStrip.Dispose();
				toolStrip = null;
			}
			if(form == null)
				return;
			toolStrip = dockStyle == BarDockStyle.Bottom ? new StatusStrip() : new ToolStrip();
			toolStrip.Text = text;
			toolStrip.Visible = visible;
			BarItemLink.AddToolStripItems(toolStrip.Items, itemLinks, false);
			form.Controls.Add(toolStrip);
		}
	}
	/// <summary>
	/// A context menu of links.
	/// </summary>
	public class PopupMenu : Component, BarLinksHolder {
		BarManager manager;
		BarItemLinkCollection itemLinks = new BarItemLinkCollection();
		ContextMenuStrip contextMenuStrip;

		public BarManager Manager { get { return manager; } set { manager = value; } }
		public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
		/// <summary>
		/// The menu shown last.
		/// </summary>
		public ContextMenuStrip ContextMenuStrip { get { return contextMenuStrip; } }
		public BarItemLink AddItem(BarItem item) {
			return item.CreateLink(this, manager);
		}
		/// <summary>
		/// Shows the visible links at the screen point.
		/// </summary>
		public void ShowPopup(Point point) {
			if(contextMenuStrip != null)
				contextMenuStrip.Dispose();
			contextMenuStrip = new ContextMenuStrip();
			BarItemLink.AddToolStripItems(contextMenuStrip.Items, itemLinks, true);
			contextMenuStrip.Show(point);
		}
	}
}
namespace DevExpress.XtraBars.Forms {
	/// <summary>
	/// The form a floating dock window lives in.
	/// </summary>
	public class ControlForm : Form {
	}
}
namespace DevExpress.XtraBars.Controls {
	public class CustomControl : Control {
	}
}
namespace DevExpress.XtraBars.Objects {
	/// <summary>
	/// A docked window that holds bars.
	/// </summary>
	public class BarDockWindow : Control {
	}
}
namespace DevExpress.XtraBars.Docking {
	public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
	/// <summary>
	/// Docks panels on its form.
	/// </summary>
	public class DockManager : Component {
		Control form;

		public Control Form { get { return form; } set { form = value; } }
	}
	/// <summary>
	/// A panel docked on its dock manager's form as its DockingStyle says.
	/// </summary>
	public class DockPanel : Panel {
		public DockPanel() {
		}
		public DockPanel(DockManager dockManager, DockingStyle dock) {
			Dock = dock == DockingStyle.Float ? DockStyle.None : (DockStyle)Enum.Parse(typeof(DockStyle), dock.ToString());
			Width = 200;
			if(dockManager.Form != null)
				dockManager.Form.Controls.Add(this);
		}
	}
}
