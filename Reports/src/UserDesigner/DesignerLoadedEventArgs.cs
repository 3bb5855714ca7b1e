/*
 * Event payload giving handlers the IDesignerHost passed to its constructor, exposed read-only
 * with no setter.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UserDesigner {
	public class DesignerLoadedEventArgs : EventArgs {
		private IDesignerHost designerHost;

		public DesignerLoadedEventArgs(IDesignerHost designerHost) {
			this.designerHost = designerHost;
		}

		public IDesignerHost DesignerHost { get { return designerHost; } }
	}
}
