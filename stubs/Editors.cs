// Stand-in for the editors library of the same maker (which can't be had here): the combo box
// repository item of bar edit items, built on the Windows Forms ComboBox.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
	public class ListBoxDrawItemEventArgs : EventArgs {
		Graphics graphics;
		AppearanceObject appearance;
		Rectangle bounds;
		object item;
		DrawItemState state;
		bool handled;

		public ListBoxDrawItemEventArgs(Graphics graphics, AppearanceObject appearance, Rectangle bounds, object item, DrawItemState state) {
			this.graphics = graphics;
			this.appearance = appearance;
			this.bounds = bounds;
			this.item = item;
			this.state = state;
		}
		public Graphics Graphics { get { return graphics; } }
		public AppearanceObject Appearance { get { return appearance; } }
		public Rectangle Bounds { get { return bounds; } }
		public object Item { get { return item; } }
		public DrawItemState State { get { return state; } }
		public bool Handled { get { return handled; } set { handled = value; } }
	}
}
namespace DevExpress.XtraEditors.Repository {
	using DevExpress.XtraEditors;

	public class RepositoryItemCollection : CollectionBase {
		public int Add(RepositoryItemComboBox item) {
			return List.Add(item);
		}
	}
	/// <summary>
	/// The settings of a combo box: its list, and DrawItem to draw the list's items.
	/// </summary>
	public class RepositoryItemComboBox {
		ArrayList items = new ArrayList();
		bool enabled = true;
		AppearanceObject appearance = new AppearanceObject();
		int lockCount;
		ArrayList comboBoxes = new ArrayList();

		public event ListBoxDrawItemEventHandler DrawItem;

		public ArrayList Items { get { return items; } }
		public bool Enabled { get { return enabled; } set { enabled = value; } }
		public AppearanceObject Appearance { get { return appearance; } }
		public void BeginInit() {
			lockCount++;
		}
		public void EndInit() {
			if(--lockCount == 0)
				UpdateComboBoxes();
		}
		/// <summary>
		/// Shows the list in a combo box that draws its items through DrawItem.
		/// </summary>
		public void Attach(ComboBox comboBox) {
			comboBoxes.Add(comboBox);
			comboBox.DrawMode = DrawMode.OwnerDrawFixed;
			comboBox.DrawItem += delegate(object sender, DrawItemEventArgs e) {
				if(e.Index >= 0)
					DrawListItem(e.Graphics, e.Bounds, comboBox.Items[e.Index], e.State);
			};
			UpdateComboBox(comboBox);
		}
		void UpdateComboBoxes() {
			foreach(ComboBox comboBox in comboBoxes)
				UpdateComboBox(comboBox);
		}
		void UpdateComboBox(ComboBox comboBox) {
			comboBox.Items.Clear();
			comboBox.Items.AddRange(items.ToArray());
		}
		/// <summary>
		/// Draws an item of the list: DrawItem first, the item's text if no handler drew it.
		/// </summary>
		public void DrawListItem(Graphics graphics, Rectangle bounds, object item, DrawItemState state) {
			ListBoxDrawItemEventArgs e = new ListBoxDrawItemEventArgs(graphics, appearance, bounds, item, state);
			if(DrawItem != null)
				DrawItem(this, e);
			if(!e.Handled) {
				using(Brush brush = new SolidBrush(appearance.ForeColor))
					graphics.DrawString(item.ToString(), appearance.Font, brush, bounds);
			}
		}
	}
}
