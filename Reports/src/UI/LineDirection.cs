/*
 * A Serializable enum of four line directions numbered 0 to 3, with Slant first.
 */
using System;
namespace DevExpress.XtraReports.UI {
	[
	Serializable()
	]
	public enum LineDirection {
		Slant,
		BackSlant, 
		Horizontal,
		Vertical
	}
}
