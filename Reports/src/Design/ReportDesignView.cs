/*
 * Draws and hit-tests the report on one control. GetBandLayouts recomputes, on every call, a
 * vertical stack of band rectangles in 96-dpi pixels. Painting, hit testing, control bounds and
 * field drops all derive their positions from that stack, so they always agree. The view repaints
 * on any selection or component change. Mouse input sets the host's selection, right click opens
 * the selection menu, and a dropped field string is converted to band units and handed to the
 * host's MenuCommandHandler before the field drop menu opens.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// The design view of a report: its bands stacked in print order, each under a caption strip,
	/// with every control drawn at its bounds. A click selects, a double click runs the control
	/// designer's default action.
	/// </summary>
	public class ReportDesignView : Control {
		/// <summary>
		/// Pixel height of every band caption strip, excluded from the band's own area.
		/// </summary>
		const int CaptionHeight = 18;
		IDesignerHost designerHost;
		ISelectionService selectionService;

		public ReportDesignView(IDesignerHost designerHost) {
			this.designerHost = designerHost;
			// Double-buffered and redrawn on resize, because every paint redraws the whole report.
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			BackColor = SystemColors.AppWorkspace;
			AllowDrop = true;
			selectionService = (ISelectionService)designerHost.GetService(typeof(ISelectionService));
			// Any selection change or component change repaints the whole view; no layout is
			// cached, so nothing else needs updating.
			selectionService.SelectionChanged += new EventHandler(OnInvalidate);
			((IComponentChangeService)designerHost.GetService(typeof(IComponentChangeService))).ComponentChanged += new ComponentChangedEventHandler(OnComponentChanged);
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				selectionService.SelectionChanged -= new EventHandler(OnInvalidate);
				IComponentChangeService changeService = (IComponentChangeService)designerHost.GetService(typeof(IComponentChangeService));
				// The change service is looked up again here and checked for null before
				// unsubscribing.
				if(changeService != null)
					changeService.ComponentChanged -= new ComponentChangedEventHandler(OnComponentChanged);
			}
			base.Dispose(disposing);
		}
		void OnInvalidate(object sender, EventArgs e) {
			Invalidate();
		}
		void OnComponentChanged(object sender, ComponentChangedEventArgs e) {
			Invalidate();
		}
		XtraReport Report { get { return (XtraReport)designerHost.RootComponent; } }
		static int ToPixels(float value, XRControl control) {
			// Scales a length from the control's Dpi to 96 and rounds. With a Dpi of 100, for
			// example, 250 becomes 240 pixels.
			return (int)Math.Round(GraphicsUnitConverter.Convert(value, control.Dpi, 96f));
		}
		/// <summary>
		/// A band's caption strip and its area, in the view's pixels.
		/// </summary>
		internal class BandLayout {
			public Band Band;
			public Rectangle Caption;
			public Rectangle Area;
		}
		/// <summary>
		/// Starts at the top of the view; each layout pushes top down by its caption and, for plain
		/// bands, its area height.
		/// </summary>
		internal ArrayList GetBandLayouts() {
			ArrayList layouts = new ArrayList();
			int top = 0;
			AddBandLayouts(layouts, Report, 0, ref top);
			return layouts;
		}
		void AddBandLayouts(ArrayList layouts, XtraReportBase report, int indent, ref int top) {
			// Every band has the root report's width, in the root report's units, whatever the
			// nesting depth.
			int width = ToPixels(Report.Width, Report);
			// Bands are laid out in the order of the sorted array, which gives their top-to-bottom
			// order in the view.
			foreach(Band band in report.Bands.ToSortedArray()) {
				BandLayout layout = new BandLayout();
				layout.Band = band;
				layout.Caption = new Rectangle(indent, top, width, CaptionHeight);
				top += CaptionHeight;
				// A nested report gets only a caption, with its Area left empty. Its own bands
				// follow it, indented 10 more pixels. The nested layouts enter the list before
				// their parent's layout.
				if(band is XtraReportBase)
					AddBandLayouts(layouts, (XtraReportBase)band, indent + 10, ref top);
				else {
					// Heights of 40 and 60 pixels, for example, stack as caption 0 to 18, area 18
					// to 58, caption 58 to 76 and area 76 to 136.
					layout.Area = new Rectangle(indent, top, width, ToPixels(band.Height, band));
					top += layout.Area.Height;
				}
				layouts.Add(layout);
			}
		}
		/// <summary>
		/// The control's bounds in the view's pixels.
		/// </summary>
		public Rectangle GetControlBounds(XRControl control) {
			if(!(control is Band))
				return GetBounds(control, control.Parent != null ? GetControlBounds(control.Parent).Location : Point.Empty);
			foreach(BandLayout layout in GetBandLayouts()) {
				// A band maps to its area. A nested report's area is empty, and a band not found
				// in the layouts gives Rectangle.Empty.
				if(layout.Band == control)
					return layout.Area;
			}
			return Rectangle.Empty;
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Graphics graphics = e.Graphics;
			IGraphics gr = new GdiGraphics(graphics);
			foreach(BandLayout layout in GetBandLayouts()) {
				graphics.FillRectangle(SystemBrushes.Control, layout.Caption);
				graphics.DrawRectangle(SystemPens.ControlDark, layout.Caption);
				// Looks up the resource named "Cmd_" plus the band kind, so every band kind needs
				// a ReportStringId of that name or Enum.Parse throws.
				string caption = ReportLocalizer.GetString((ReportStringId)Enum.Parse(typeof(ReportStringId), "Cmd_" + layout.Band.BandKind));
				graphics.DrawString(caption, Font, SystemBrushes.ControlText, layout.Caption.X + 4, layout.Caption.Y + 2);
				// Nested reports have a caption only, so they get no white area and no controls
				// drawn.
				if(layout.Area.IsEmpty)
					continue;
				graphics.FillRectangle(Brushes.White, layout.Area);
				DrawControls(graphics, gr, layout.Band, layout.Area.Location);
			}
			using(Pen pen = new Pen(Color.Blue, 2)) {
				// Selection outlines are drawn after all bands, so they sit on top of every
				// control.
				foreach(object component in selectionService.GetSelectedComponents()) {
					if(component is XRControl && !(component is Band))
						graphics.DrawRectangle(pen, GetControlBounds((XRControl)component));
				}
			}
		}
		/// <summary>
		/// A control's bounds in pixels, placed from its parent's location.
		/// </summary>
		static Rectangle GetBounds(XRControl control, Point origin) {
			// Each of the four values is converted separately with the control's own Dpi.
			return new Rectangle(origin.X + ToPixels(control.Left, control), origin.Y + ToPixels(control.Top, control), ToPixels(control.Width, control), ToPixels(control.Height, control));
		}
		void DrawControls(Graphics graphics, IGraphics gr, XRControl parent, Point origin) {
			foreach(XRControl control in parent.Controls) {
				Rectangle bounds = GetBounds(control, origin);
				// Controls are drawn in collection order, so a later sibling covers an earlier
				// one. Children are drawn after their parent, inside its location.
				control.Draw(gr, bounds);
				using(Pen pen = new Pen(Color.Silver)) {
					pen.DashStyle = DashStyle.Dot;
					graphics.DrawRectangle(pen, bounds);
				}
				DrawControls(graphics, gr, control, bounds.Location);
			}
		}
		/// <summary>
		/// The innermost control at the point; else the band there; else the report.
		/// </summary>
		internal XRControl GetControlAt(Point point) {
			foreach(BandLayout layout in GetBandLayouts()) {
				// A hit in a caption is tested against the band's area origin as well; a hit
				// outside every layout selects the report.
				if(layout.Caption.Contains(point) || layout.Area.Contains(point))
					return GetControlAt(layout.Band, layout.Area.Location, point);
			}
			return Report;
		}
		XRControl GetControlAt(XRControl parent, Point origin, Point point) {
			// Walks from last to first so the control drawn on top wins, then recurses into it.
			// With no child hit, the parent itself is returned.
			for(int i = parent.Controls.Count - 1; i >= 0; i--) {
				Rectangle bounds = GetBounds(parent.Controls[i], origin);
				if(bounds.Contains(point))
					return GetControlAt(parent.Controls[i], bounds.Location, point);
			}
			return parent;
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			Focus();
			// Replaces the whole selection with the single hit control, which may be a band or the
			// report.
			selectionService.SetSelectedComponents(new object[] { GetControlAt(e.Location) }, SelectionTypes.Replace);
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			if(e.Button == MouseButtons.Right)
				XtraContextMenus.SelectionMenu.Show(this, PointToScreen(e.Location), designerHost);
		}
		protected override void OnDragOver(DragEventArgs e) {
			base.OnDragOver(e);
			// A drop is allowed only for string data over a band with no control under the point,
			// since GetControlAt returns the innermost control hit.
			e.Effect = e.Data.GetDataPresent(typeof(string)) && GetControlAt(PointToClient(new Point(e.X, e.Y))) is Band ? DragDropEffects.Copy : DragDropEffects.None;
		}
		protected override void OnDragDrop(DragEventArgs e) {
			base.OnDragDrop(e);
			DropField((string)e.Data.GetData(typeof(string)), PointToClient(new Point(e.X, e.Y)));
		}
		/// <summary>
		/// A field dropped on a band: the field drop menu shows there, and the bind-field command
		/// chosen from it places a control bound to the field at the point.
		/// </summary>
		internal void DropField(string dataMember, Point point) {
			foreach(BandLayout layout in GetBandLayouts()) {
				if(!layout.Area.Contains(point))
					continue;
				float dpi = layout.Band.Dpi;
				// The offset inside the area is converted from view pixels to the band's units. At
				// a band Dpi of 100, for example, a point 48 pixels in becomes 50.
				PointF location = new PointF(GraphicsUnitConverter.Convert(point.X - layout.Area.X, 96f, dpi), GraphicsUnitConverter.Convert(point.Y - layout.Area.Y, 96f, dpi));
				((MenuCommandHandler)designerHost.GetService(typeof(MenuCommandHandler))).BeginFieldDrop(layout.Band, location, dataMember);
				XtraContextMenus.FieldDropMenu.Show(this, PointToScreen(point), designerHost);
			}
		}
		protected override void OnMouseDoubleClick(MouseEventArgs e) {
			base.OnMouseDoubleClick(e);
			// Runs the default action of the hit control's designer; text control designers open
			// their in-place editor.
			IDesigner designer = designerHost.GetDesigner(GetControlAt(e.Location));
			if(designer != null)
				designer.DoDefaultAction();
		}
	}
}
