/*
 * Holds a snapshot of a chart control's image, which is taken in GetState. A cloned snapshot gets
 * its own copy of the image. Dispose releases the held image after the base cleanup.
 */
using System.Drawing;
using System.Drawing.Imaging;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Native {
	public class ChartViewData : ControlViewData {
		Image image;
		public Image Image { get { return image; } }
		public XRChart Control { get { return (XRChart)base.Control; } }

		public ChartViewData(XRControl control) : base(control) {
		}
		protected ChartViewData(ChartViewData data) : base(data) {
			image = (Image)data.image.Clone();
		}
		public override void Dispose() {
			base.Dispose();
			// The field is set to null after disposal, so a second Dispose call skips the image.
			if(image != null) {
				image.Dispose();
				image = null;
			}
		}
		protected internal override ControlViewData Clone() { 
			return new ChartViewData(this); 
		}
		protected internal override void GetState() {
			base.GetState();
			image = Control.Image;
		}
	}
}
