/*
 * Provides a report control that acts as a container: it accepts child controls and hides its
 * inherited text and font properties from the property grid, editor and designer serialization.
 * The constructor sets a default size scaled to the control's Dpi. CreateViewData wraps the
 * children's data in a PanelViewData, and GetHtmlControl later reads that data's ChildrenData to
 * place the children in its own cell. When the panel is being designed and is empty, it draws a
 * localized hint message instead of leaving a blank area.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.XtraReports;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Serialization;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Export.Web;

namespace DevExpress.XtraReports.UI {
	[
	XRDesigner("DevExpress.XtraReports.Design.XRPanelDesigner,DevExpress.XtraReports.v6.1"),
	ToolboxBitmap(typeof(ResFinder), "Bitmaps256.XRPanel.bmp"),
	Designer("DevExpress.XtraReports.Design._XRPanelDesigner,DevExpress.XtraReports.v6.1.Design")
	]
	public class XRPanel : XRControl {
		/// <summary>
		/// Base sizes that the constructor converts from a 100-unit scale to the current Dpi.
		/// </summary>
		static int defaultHeight = 75, defaultWidth = 300;

		[Description("Overrides the XRControl.CanHaveChildren property.")]
		public override bool CanHaveChildren {
			get { return true; }
		}
		#region Hidings
		/// <summary>
		/// Each hidden member only forwards to the base, so existing values still work but are
		/// neither shown nor serialized.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public new Font Font {
			get { return base.Font; }
			set { base.Font = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color ForeColor {
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}

		[Browsable(false), Bindable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text {
			get { return base.Text; }
			set { base.Text = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override TextAlignment TextAlignment {
			get { return base.TextAlignment; }
			set { base.TextAlignment = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool WordWrap {
			get { return base.WordWrap; }
			set { base.WordWrap = value; }
		}
		#endregion Hidings
		[Browsable(true), Description("Overrides the XRControl.CanGrow property.")]
		public override bool CanGrow {
			get { return base.CanGrow; }
			set { base.CanGrow = value; }
		}
		public XRPanel() {
			// For example, at a Dpi of 100 the panel starts at 300 by 75.
			Width = GraphicsUnitConverter.Convert(defaultWidth, 100f, Dpi);
			Height = GraphicsUnitConverter.Convert(defaultHeight, 100f, Dpi);
		}
		protected override System.Web.UI.Control GetHtmlControl(IScriptContainer scriptContainer, Rectangle bounds, Rectangle clipBounds, ControlViewData data) {
			// If the base result is not an HtmlPSControl, the cast yields null, no children are
			// added and null is returned.
			HtmlPSControl control = base.GetHtmlControl(scriptContainer, bounds, clipBounds, data) as HtmlPSControl;
			if(control != null) {
				// Children go into ContentCell so they are nested inside the panel's own HTML.
				AddChildrenHtmlControl(scriptContainer, data.ChildrenData, control.ContentCell);
			}
			return control;
		}
		protected override ControlViewData CreateViewData(ControlViewData[] childrenData) {
			return new PanelViewData(this, childrenData);
		}
		protected override void DrawContent(IGraphics gr, RectangleF bounds, ControlViewData data) {
			base.DrawContent(gr, bounds, data);
			// The hint is drawn only at design time and only while the panel holds no child
			// controls.
			if(DesignMode && Controls.Count == 0) {
				// Padding is applied so the centered hint stays within the usable interior.
				RectangleF rect = ApplyPadding(ClientRectangleOf(bounds, data), gr.PageUnit);
				gr.DrawString(ReportLocalizer.GetString(ReportStringId.PanelDesignMsg),
					BrickStyle.DefaultFont, GetBrush(Color.Black), rect, RootReport.GetStringFormat(TextAlignment.MiddleCenter, true, this.Font));
			}
		}
	}
}
