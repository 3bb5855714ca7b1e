/*
 * Event payload holding one Band, set once in the constructor.
 */
using System;

namespace DevExpress.XtraReports.UI {
	public class BandEventArgs : EventArgs {
		private Band band;

		public Band Band { get { return band; } }

		public BandEventArgs(Band band) {
			this.band = band;
		}
	}
}
