/*
 * Holds four script strings for an XRLabel's summary events: calculated, get-result, reset and
 * row-changed. Each is a plain stored string that starts empty, matching its DefaultValue("")
 * attribute, so an untouched script counts as the default value. The attributes show each string
 * in property grids with a ScriptEditor and pass EventScript the XRLabel type and the event name.
 * NotifyParentProperty(true) makes an edit notify the owning property as well.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.UI {
	public class XRLabelScripts : XRControlScripts {
		/// <summary>
		/// Starting at string.Empty rather than null keeps the getters in line with the declared
		/// empty default.
		/// </summary>
		string summaryCalculated = string.Empty;
		string summaryGetResult = string.Empty;
		string summaryReset = string.Empty;
		string summaryRowChanged = string.Empty;

		internal XRLabelScripts(XRControl control) : base(control) {
		}

		[DefaultValue(""), Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
		EventScript(typeof(XRLabel), "SummaryCalculated"),
		Editor(typeof(ScriptEditor), typeof(UITypeEditor)),
		NotifyParentProperty(true)]
		public string OnSummaryCalculated {
			get { return summaryCalculated; }
			set { summaryCalculated = value; }
		}

		[DefaultValue(""), Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
		EventScript(typeof(XRLabel), "SummaryGetResult"),
		Editor(typeof(ScriptEditor), typeof(UITypeEditor)),
		NotifyParentProperty(true)]
		public string OnSummaryGetResult {
			get { return summaryGetResult; }
			set { summaryGetResult = value; }
		}

		[DefaultValue(""), Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
		EventScript(typeof(XRLabel), "SummaryReset"),
		Editor(typeof(ScriptEditor), typeof(UITypeEditor)),
		NotifyParentProperty(true)]
		public string OnSummaryReset {
			get { return summaryReset; }
			set { summaryReset = value; }
		}

		[DefaultValue(""), Browsable(true), EditorBrowsable(EditorBrowsableState.Always),
		EventScript(typeof(XRLabel), "SummaryRowChanged"),
		Editor(typeof(ScriptEditor), typeof(UITypeEditor)),
		NotifyParentProperty(true)]
		public string OnSummaryRowChanged {
			get { return summaryRowChanged; }
			set { summaryRowChanged = value; }
		}
	}
}
