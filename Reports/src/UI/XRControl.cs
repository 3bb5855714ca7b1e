/*
 * Models a tree of report elements. Each element stores its geometry and padding in the units of
 * the outermost report above it, and renders either onto a graphics surface or as an absolutely
 * placed HTML table. Parent links are set only by the child collection's insert and remove hooks.
 * Each change of root report unit converts the whole subtree. Rendering starts from TakeSnapshot,
 * which builds view data bottom-up, and then calls the virtual drawing or HTML methods with that
 * snapshot.
 */
using DevExpress.XtraReports.Design;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export.Web;

namespace DevExpress.XtraReports.UI {
	/// <summary>
	/// The base of every report control and band: its bounds are held in its Dpi, which is the
	/// root report's (100 outside a report), and they convert whenever that Dpi changes.
	/// </summary>
	[ToolboxItem(true)]
	[Designer(typeof(XRControlDesigner)), ToolboxBitmap(typeof(ResFinder), "Bitmaps256.XRControl.bmp")]
	public class XRControl : Component {
		/// <summary>
		/// Set only through SetParent, so it stays in step with the collection the control is in.
		/// </summary>
		XRControl parent;
		XRControlCollection controls;
		/// <summary>
		/// Stored in the current Dpi's units; the 100 by 25 defaults are taken at Dpi 100, the
		/// value used outside a report.
		/// </summary>
		float left, top, width = 100f, height = 25f;
		/// <summary>
		/// Also in Dpi units; because it is an int, each conversion drops its fraction.
		/// </summary>
		int padding;
		Font font = BrickStyle.DefaultFont;
		Color foreColor = Color.Black;
		Color backColor = Color.Transparent;
		string text = string.Empty;
		TextAlignment textAlignment = TextAlignment.TopLeft;
		bool wordWrap = true;
		bool canGrow;
		XRBindingCollection dataBindings = new XRBindingCollection();
		XRControlScripts scripts;

		public XRControl() {
			// Created through a virtual call in the constructor, so an override of CreateControls
			// runs before the derived class's own constructor body.
			controls = CreateControls();
		}
		protected virtual XRControlCollection CreateControls() {
			return new XRControlCollection(this);
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public XRControl Parent { get { return parent; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XRControlCollection Controls { get { return controls; } }
		[Browsable(false)]
		public virtual bool CanHaveChildren { get { return false; } }
		[Browsable(false)]
		public XtraReport RootReport {
			get {
				XtraReport report = null;
				// Walks to the top of the parent chain and keeps the last report it meets, so a
				// report nested inside another yields the outermost one.
				for(XRControl control = this; control != null; control = control.parent) {
					if(control is XtraReport)
						report = (XtraReport)control;
				}
				return report;
			}
		}
		/// <summary>
		/// 100 for hundredths of an inch, 254 for tenths of a millimeter.
		/// </summary>
		[Browsable(false)]
		public float Dpi {
			get {
				XtraReport report = RootReport;
				return report != null ? XtraReport.GetDpi(report.ReportUnit) : 100f;
			}
		}
		internal void SetParent(XRControl value) {
			// Dpi is read before and after the parent changes because it depends on the root
			// report. A control moved from outside a report (100) into one at 254 has its bounds
			// converted, while a move between reports of the same unit converts nothing.
			float oldDpi = Dpi;
			parent = value;
			if(oldDpi != Dpi)
				SyncDpi(oldDpi, Dpi);
		}
		protected internal virtual void SyncDpi(float fromDpi, float toDpi) {
			// Runs after the new parent is in place and converts the whole subtree with the same
			// pair of values, since every descendant shares the root and so the same Dpi.
			left = GraphicsUnitConverter.Convert(left, fromDpi, toDpi);
			top = GraphicsUnitConverter.Convert(top, fromDpi, toDpi);
			width = GraphicsUnitConverter.Convert(width, fromDpi, toDpi);
			height = GraphicsUnitConverter.Convert(height, fromDpi, toDpi);
			// Truncated by the cast: a converted value of 5.08 is stored as 5.
			padding = (int)GraphicsUnitConverter.Convert(padding, fromDpi, toDpi);
			foreach(XRControl control in controls)
				control.SyncDpi(fromDpi, toDpi);
		}
		public float Left { get { return left; } set { left = value; } }
		public float Top { get { return top; } set { top = value; } }
		public float Width { get { return width; } set { width = value; } }
		public float Height { get { return height; } set { height = value; } }
		[Browsable(false)]
		public RectangleF BoundsF {
			get { return new RectangleF(left, top, width, height); }
			// Sets the fields without any Dpi conversion, so the rectangle must already be in the
			// control's Dpi.
			set {
				left = value.Left;
				top = value.Top;
				width = value.Width;
				height = value.Height;
			}
		}
		public int Padding { get { return padding; } set { padding = value; } }
		public Font Font { get { return font; } set { font = value; } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; } }
		public Color BackColor { get { return backColor; } set { backColor = value; } }
		[Bindable(true)]
		public virtual string Text { get { return text; } set { text = value; } }
		public virtual TextAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; } }
		public virtual bool WordWrap { get { return wordWrap; } set { wordWrap = value; } }
		public virtual bool CanGrow { get { return canGrow; } set { canGrow = value; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XRBindingCollection DataBindings { get { return dataBindings; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XRControlScripts Scripts {
			get {
				if(scripts == null)
					scripts = CreateScripts();
				return scripts;
			}
		}
		protected virtual XRControlScripts CreateScripts() {
			return new XRControlScripts(this);
		}
		protected RectangleF ApplyPadding(RectangleF rect, GraphicsUnit unit) {
			// The padding is held in the control's Dpi and is converted to the target unit's
			// resolution, then taken off every side; Inflate with a negative value shrinks, so a
			// width of 100 with padding 5 becomes 90.
			float value = GraphicsUnitConverter.Convert(padding, Dpi, GraphicsUnitConverter.GetDpi(unit));
			rect.Inflate(-value, -value);
			return rect;
		}
		protected RectangleF ClientRectangleOf(RectangleF bounds, ControlViewData data) {
			return bounds;
		}
		protected Brush GetBrush(Color color) {
			return new SolidBrush(color);
		}
		#region view data, drawing and HTML
		/// <summary>
		/// The control's snapshot: its children's first, then its own, with its state read.
		/// </summary>
		internal ControlViewData TakeSnapshot() {
			// Children are snapshotted recursively, in collection order, before the parent's data
			// is created, so CreateViewData receives their finished data; the base implementation
			// ignores it.
			ControlViewData[] childrenData = new ControlViewData[controls.Count];
			for(int i = 0; i < childrenData.Length; i++)
				childrenData[i] = controls[i].TakeSnapshot();
			ControlViewData data = CreateViewData(childrenData);
			data.GetState();
			return data;
		}
		/// <summary>
		/// Draws the control at the given bounds, which are in the graphics' page unit.
		/// </summary>
		internal void Draw(IGraphics gr, RectangleF bounds) {
			// The snapshot lives only for this call and is disposed after drawing.
			using(ControlViewData data = TakeSnapshot())
				DrawContent(gr, bounds, data);
		}
		internal System.Web.UI.Control CreateHtmlControl(IScriptContainer scriptContainer, Rectangle bounds, ControlViewData data) {
			// The same rectangle is passed as both bounds and clip bounds.
			return GetHtmlControl(scriptContainer, bounds, bounds, data);
		}
		protected virtual ControlViewData CreateViewData(ControlViewData[] childrenData) {
			return new ControlViewData(this);
		}
		protected virtual void DrawContent(IGraphics gr, RectangleF bounds, ControlViewData data) {
			// The background is filled even when there is no text; text is drawn only when the
			// snapshot's text is non-empty.
			gr.FillRectangle(GetBrush(BackColor), bounds);
			if(!string.IsNullOrEmpty(data.Text)) {
				RectangleF rect = ApplyPadding(ClientRectangleOf(bounds, data), gr.PageUnit);
				// RootReport is dereferenced here, so drawing text expects the control to sit
				// inside a report.
				gr.DrawString(data.Text, Font, GetBrush(ForeColor), rect, RootReport.GetStringFormat(TextAlignment, WordWrap, Font));
			}
		}
		/// <summary>
		/// The control as an absolutely placed HTML table; bounds are in pixels, relative to the
		/// container.
		/// </summary>
		protected virtual System.Web.UI.Control GetHtmlControl(IScriptContainer scriptContainer, Rectangle bounds, Rectangle clipBounds, ControlViewData data) {
			HtmlPSControl control = new HtmlPSControl();
			// Position and size come straight from the pixel bounds, so they are relative to the
			// containing HTML element; overflow is hidden so text that does not fit is clipped to
			// the box.
			control.Style["position"] = "absolute";
			control.Style["left"] = bounds.Left + "px";
			control.Style["top"] = bounds.Top + "px";
			control.Style["width"] = bounds.Width + "px";
			control.Style["height"] = bounds.Height + "px";
			control.Style["overflow"] = "hidden";
			control.BackColor = BackColor;
			control.ForeColor = ForeColor;
			control.Font.Name = Font.Name;
			// Rounded to whole points with Math.Round's default to-even rule: 10.5 points becomes
			// 10 and 11.5 becomes 12.
			control.Font.Size = FontUnit.Point((int)Math.Round(Font.SizeInPoints));
			control.Font.Bold = Font.Bold;
			control.Font.Italic = Font.Italic;
			control.Font.Underline = Font.Underline;
			// The alignment value is read as rows of three. The remainder picks the column and the
			// quotient the row, each plus one so that NotSet, zero in both web enums, is never
			// produced; a value of 5 gives 5 % 3 + 1 = 3 and 5 / 3 + 1 = 2.
			int alignment = (int)TextAlignment;
			control.ContentCell.HorizontalAlign = (HorizontalAlign)(alignment % 3 + 1);
			control.ContentCell.VerticalAlign = (VerticalAlign)(alignment / 3 + 1);
			control.ContentCell.Style["position"] = "relative";
			// Padding goes from the control's Dpi to 96, the CSS pixels per inch, and the cast
			// drops the fraction.
			control.ContentCell.Style["padding"] = (int)GraphicsUnitConverter.Convert(padding, Dpi, 96f) + "px";
			// Encoded so that markup characters in the text show as text instead of being parsed
			// as HTML.
			control.ContentCell.Text = HttpUtility.HtmlEncode(data.Text);
			return control;
		}
		protected void AddChildrenHtmlControl(IScriptContainer scriptContainer, ControlViewData[] childrenData, System.Web.UI.Control container) {
			// Each child is placed at its own pixel bounds inside the container, using the data
			// already captured in the snapshot rather than a new one.
			foreach(ControlViewData childData in childrenData)
				container.Controls.Add(childData.Control.CreateHtmlControl(scriptContainer, childData.PixelBounds, childData));
		}
		#endregion
	}
	public class XRControlCollection : CollectionBase {
		XRControl owner;

		public XRControlCollection(XRControl owner) {
			this.owner = owner;
		}
		public XRControl this[int index] { get { return (XRControl)List[index]; } }
		public int Add(XRControl control) {
			return List.Add(control);
		}
		public void Insert(int index, XRControl control) {
			List.Insert(index, control);
		}
		public void Remove(XRControl control) {
			List.Remove(control);
		}
		protected override void OnInsertComplete(int index, object value) {
			((XRControl)value).SetParent(owner);
		}
		protected override void OnRemoveComplete(int index, object value) {
			((XRControl)value).SetParent(null);
		}
	}
	/// <summary>
	/// Binds a control's property to a data member of a data source.
	/// </summary>
	public class XRBinding {
		string propertyName;
		object dataSource;
		string dataMember;

		public XRBinding(string propertyName, object dataSource, string dataMember) {
			this.propertyName = propertyName;
			this.dataSource = dataSource;
			this.dataMember = dataMember;
		}
		public string PropertyName { get { return propertyName; } }
		public object DataSource { get { return dataSource; } }
		public string DataMember { get { return dataMember; } }
	}
	public class XRBindingCollection : CollectionBase {
		/// <summary>
		/// The binding of the given property, or null.
		/// </summary>
		public XRBinding this[string propertyName] {
			get {
				// Searches in insertion order, and Add accepts duplicates, so when two bindings
				// share a property name the first one wins.
				foreach(XRBinding binding in List) {
					if(binding.PropertyName == propertyName)
						return binding;
				}
				return null;
			}
		}
		public int Add(XRBinding binding) {
			return List.Add(binding);
		}
		public void Remove(XRBinding binding) {
			List.Remove(binding);
		}
	}
	/// <summary>
	/// Holds the control it was created for; only code in this assembly can create one.
	/// </summary>
	public class XRControlEvents {
		XRControl control;

		internal XRControlEvents(XRControl control) {
			this.control = control;
		}
		protected XRControl Control { get { return control; } }
	}
}
