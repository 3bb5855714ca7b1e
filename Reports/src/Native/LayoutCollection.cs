using System.Collections;
using DevExpress.XtraReports.UI;


namespace DevExpress.XtraReports.Native {
	class LayoutCollection: CollectionBase {
		DevExpress.XtraReports.UI.ControlViewData data;
		//
		// Description:
		//	pred is the predecessor of data control below if in the vertical direction, the top edge of the data >= bottom edge 
		//	of the pred
		// 
		static bool IsPredecessor(DevExpress.XtraReports.UI.ControlViewData pred, DevExpress.XtraReports.UI.ControlViewData data) 
		{
			// Touching edges count, so a control ending exactly where data starts is a
			// predecessor.
			return data.Top >= pred.Bottom;
		}
		public ControlViewData this[int index] {
			get {
				return  (ControlViewData)this.InnerList[index];
			}
		}
		/// <summary>
		/// With index 0 nothing is scanned and the collection stays empty.
		/// </summary>
		public LayoutCollection(ArrayList list, int index) {
			data = (ControlViewData)list[index];
			//
			// Description:
			//	find all the immediate predecessors
			//
			//	descending order
			//
			for(int i = index - 1;i >= 0;i--) {
				ControlViewData pred = (ControlViewData)list[i];
				//
				//	pred is a predecessor of data and no predecessor found so far lies between them
				//
				if(IsImmediatePredecessor(pred))
					InnerList.Add(pred);
			}
		}
		bool IsImmediatePredecessor(ControlViewData pred) {
			if(!IsPredecessor(pred, data))
				return false;
			foreach(ControlViewData viewdata in this) {
				// A candidate lying wholly above a control already collected is skipped, since
				// that control sits between it and data.
				if(IsPredecessor(pred, viewdata))
					return false;
			}
			return true;
		}
	}
}
