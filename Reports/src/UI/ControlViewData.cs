/*
 * Snapshots a control's text and bounds, along with its children's snapshots, so export can shift
 * and grow the copy while the control itself stays untouched. GetState reads the control and
 * PutState writes it back. Clone copies a snapshot deeply. ContentHeight measures how tall the
 * text needs to be at the snapshot's width. Disposal reaches down through the child snapshots.
 */
using System;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	/// <summary>
	/// A snapshot of a control: what it shows and where, taken by GetState and put back by
	/// PutState. Layout moves and grows the snapshot, never the control.
	/// </summary>
	public class ControlViewData : IDisposable {
		XRControl control;
		ControlViewData[] childrenData;
		string text;
		RectangleF bounds;

		/// <summary>
		/// A snapshot with no children.
		/// </summary>
		public ControlViewData(XRControl control) : this(control, new ControlViewData[0]) {
		}
		protected ControlViewData(XRControl control, ControlViewData[] childrenData) {
			this.control = control;
			this.childrenData = childrenData;
		}
		/// <summary>
		/// The copy constructor clones each child, so changing a copy's children never touches the
		/// original's.
		/// </summary>
		protected ControlViewData(ControlViewData data) {
			control = data.control;
			text = data.text;
			bounds = data.bounds;
			childrenData = Array.ConvertAll(data.childrenData, child => child.Clone());
		}
		public XRControl Control { get { return control; } }
		public string Text { get { return text; } }
		public float Top { get { return bounds.Top; } }
		public float Bottom { get { return bounds.Bottom; } }
		public ControlViewData[] ChildrenData { get { return childrenData; } }
		internal RectangleF Bounds { get { return bounds; } set { bounds = value; } }
		/// <summary>
		/// Each edge is converted from the control's Dpi to 96 dpi and then rounded. For example, a
		/// left edge of 150 at 300 dpi becomes 48px.
		/// </summary>
		internal Rectangle PixelBounds {
			get {
				float dpi = control.Dpi;
				return Rectangle.Round(RectangleF.FromLTRB(GraphicsUnitConverter.Convert(bounds.Left, dpi, 96f), GraphicsUnitConverter.Convert(bounds.Top, dpi, 96f),
					GraphicsUnitConverter.Convert(bounds.Right, dpi, 96f), GraphicsUnitConverter.Convert(bounds.Bottom, dpi, 96f)));
			}
		}
		/// <summary>
		/// Measured again on every read, never cached.
		/// </summary>
		internal int ContentHeight { get { return CalculateHeight(); } }
		/// <summary>
		/// Disposes only the children, since this snapshot itself holds no resources.
		/// </summary>
		public virtual void Dispose() {
			foreach(ControlViewData childData in childrenData)
				childData.Dispose();
		}
		protected internal virtual ControlViewData Clone() {
			return new ControlViewData(this);
		}
		protected internal virtual void GetState() {
			text = control.Text;
			bounds = control.BoundsF;
		}
		protected internal virtual void PutState() {
			control.Text = text;
			control.BoundsF = bounds;
		}
		/// <summary>
		/// The height, in the control's Dpi, that the text takes at the snapshot's width.
		/// </summary>
		protected virtual int CalculateHeight() {
			// A 1×1 bitmap supplies a Graphics to measure with. The padding is taken off both
			// sides before converting to screen dpi. Without word wrap, the text is measured on
			// one line with no width limit. The height is converted back to the control's Dpi,
			// rounded up, and padding is added on top and bottom.
			using(Bitmap bitmap = new Bitmap(1, 1))
			using(Graphics graphics = Graphics.FromImage(bitmap)) {
				float dpi = control.Dpi;
				int width = (int)GraphicsUnitConverter.Convert(bounds.Width - 2 * control.Padding, dpi, graphics.DpiX);
				SizeF size = control.WordWrap ? graphics.MeasureString(text, control.Font, width) : graphics.MeasureString(text, control.Font);
				return (int)Math.Ceiling(GraphicsUnitConverter.Convert(size.Height, graphics.DpiY, dpi)) + 2 * control.Padding;
			}
		}
	}
}
