using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// A text box laid over a control in the design view: Enter or leaving it sets the control's
	/// text through its property descriptor, Escape drops the edit.
	/// </summary>
	public class InplaceEditorTextBase : TextBox {
		IDesignerHost designerHost;
		XRControl control;
		bool selectAll;
		bool closed;

		public InplaceEditorTextBase(IDesignerHost designerHost, XRControl control, string text, bool selectAll) {
			this.designerHost = designerHost;
			this.control = control;
			this.selectAll = selectAll;
			Text = text;
			BorderStyle = BorderStyle.FixedSingle;
		}
		public void Show(Control parent, Rectangle bounds) {
			Bounds = bounds;
			parent.Controls.Add(this);
			Focus();
			if(selectAll)
				SelectAll();
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if(e.KeyCode == Keys.Enter && !Multiline || e.KeyCode == Keys.Enter && e.Control)
				Close(true);
			else if(e.KeyCode == Keys.Escape)
				Close(false);
		}
		protected override void OnLeave(EventArgs e) {
			base.OnLeave(e);
			Close(true);
		}
		public void Close(bool commit) {
			if(closed)
				return;
			closed = true;
			if(commit && Text != control.Text) {
				using(DesignerTransaction transaction = designerHost.CreateTransaction("Edit text"))
					TypeDescriptor.GetProperties(control)["Text"].SetValue(control, Text);
			}
			if(Parent != null)
				Parent.Controls.Remove(this);
			Dispose();
		}
	}
	/// <summary>
	/// The in-place editor of a label's text, which may take several lines (Ctrl+Enter ends it).
	/// </summary>
	public class InplaceTextBox : InplaceEditorTextBase {
		public InplaceTextBox(IDesignerHost designerHost, XRControl control, string text, bool selectAll) : base(designerHost, control, text, selectAll) {
			Multiline = true;
		}
	}
}
