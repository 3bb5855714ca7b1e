using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	/// <summary>
	/// A panel's snapshot, holding its children's.
	/// </summary>
	public class PanelViewData : ControlViewData {
		public PanelViewData(XRControl control, ControlViewData[] childrenData) : base(control, childrenData) {
		}
		protected PanelViewData(PanelViewData data) : base(data) {
		}
		protected internal override ControlViewData Clone() {
			return new PanelViewData(this);
		}
		/// <summary>
		/// A panel grows to hold its lowest child.
		/// </summary>
		protected override int CalculateHeight() {
			float bottom = 0;
			foreach(ControlViewData childData in ChildrenData)
				bottom = Math.Max(bottom, childData.Bottom);
			return (int)Math.Ceiling(bottom);
		}
	}
}
