/*
 * XRControlEvents subtype that only adds expandable display in property grids.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {	
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class XRControlScripts : XRControlEvents {
		internal XRControlScripts(XRControl control) : base(control) {
		}
	}
}
