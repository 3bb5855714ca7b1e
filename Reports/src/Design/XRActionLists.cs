/*
 * Builds the smart-tag panels that the report designer shows for controls, bands and reports. Each
 * action list wraps the component its designer edits. Its properties read values straight from
 * that component and send changes through the inherited SetPropertyValue, sometimes aimed at a
 * nested or related object rather than the component itself. GetSortedActionItems then turns
 * selected properties into panel entries, in the order they are added, each paired with a
 * localized caption key. Near the end, XRLabelDesigner registers the lists a label shows and gives
 * a newly dropped label its starting text.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;
namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// Panel for a zip-code control. It adds SegmentWidth to the Text and TextBinding entries,
	/// which come from the text action list base class rather than from this class.
	/// </summary>
	public class XRZipCodeDesignerActionList : XRControlTextDesignerActionList {
		/// <summary>
		/// The getter casts Component to XRZipCode, so this list is only valid for designers of
		/// that control type.
		/// </summary>
		public int SegmentWidth {
			get { return ((XRZipCode)Component).SegmentWidth; }
			set { SetPropertyValue("SegmentWidth", value); }
		}
		public XRZipCodeDesignerActionList(XRZipCodeDesigner designer)
			: base(designer) {
		}
		/// <summary>
		/// Each string passed to CreatePropertyItem names a property reachable on this list, not on
		/// the control. A misspelled name would not be caught by the compiler.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("Text", ReportStringId.STag_Name_Text));
			items.Add(CreatePropertyItem("TextBinding", ReportStringId.STag_Name_DataBinding));
			items.Add(CreatePropertyItem("SegmentWidth", ReportStringId.STag_Name_SegmentWidth));
			return items;
		}
	}
	/// <summary>
	/// Checkbox panel that edits the checked value directly and through a data binding.
	/// </summary>
	public class XRCheckBoxDesignerActionList : XRControlBaseDesignerActionList {
		public bool Checked {
			get { return ((XRCheckBox)Component).Checked; }
			set { SetPropertyValue("Checked", value); }
		}
		/// <summary>
		/// The binding is read and written under the name CheckState, not Checked, so the binding
		/// entry and the Checked entry refer to different control properties.
		/// </summary>
		public DesignBinding CheckedBinding {
			get { return ControlDesigner.GetDesignBinding("CheckState"); }
			set { ControlDesigner.SetBinding("CheckState", value); }
		}
		public XRCheckBoxDesignerActionList(XRCheckBoxDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("Checked", ReportStringId.STag_Name_Checked));
			items.Add(CreatePropertyItem("CheckedBinding", ReportStringId.STag_Name_DataBinding));
			return items;
		}
	}
	/// <summary>
	/// One of three picture-box lists. This one covers the image object and its binding; the other
	/// two cover the image URL and the sizing mode.
	/// </summary>
	public class XRPictureBoxDesignerActionList1 : XRControlBaseDesignerActionList {
		public Image Image {
			get { return ((XRPictureBox)Component).Image; }
			set { SetPropertyValue("Image", value); }
		}
		/// <summary>
		/// The value binding and the direct Image property share the property name Image on the
		/// control.
		/// </summary>
		public DesignBinding ImageBinding {
			get { return ControlDesigner.GetDesignBinding("Image"); }
			set { ControlDesigner.SetBinding("Image", value); }
		}
		public XRPictureBoxDesignerActionList1(XRPictureBoxDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("Image", ReportStringId.STag_Name_Image));
			items.Add(CreatePropertyItem("ImageBinding", ReportStringId.STag_Name_DataBinding));
			return items;
		}
	}
	/// <summary>
	/// Picture-box list for loading the image from a location given as a string.
	/// </summary>
	public class XRPictureBoxDesignerActionList2 : XRControlBaseDesignerActionList {
		/// <summary>
		/// ImageFileNameEditor lets the panel pick the value as a file name rather than typing the
		/// string by hand.
		/// </summary>
		[Editor(typeof(ImageFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageUrl {
			get { return ((XRPictureBox)Component).ImageUrl; }
			set { SetPropertyValue("ImageUrl", value); }
		}
		public DesignBinding ImageUrlBinding {
			get { return ControlDesigner.GetDesignBinding("ImageUrl"); }
			set { ControlDesigner.SetBinding("ImageUrl", value); }
		}
		public XRPictureBoxDesignerActionList2(XRPictureBoxDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("ImageUrl", ReportStringId.STag_Name_ImageUrl));
			items.Add(CreatePropertyItem("ImageUrlBinding", ReportStringId.STag_Name_DataBinding));
			return items;
		}
	}
	/// <summary>
	/// Sizing list, kept apart from the image lists so it can appear as its own group.
	/// </summary>
	public class XRPictureBoxDesignerActionList3 : XRControlBaseDesignerActionList {
		public ImageSizeMode Sizing {
			get { return ((XRPictureBox)Component).Sizing; }
			set { SetPropertyValue("Sizing", value); }
		}
		public XRPictureBoxDesignerActionList3(XRPictureBoxDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("Sizing", ReportStringId.STag_Name_ImageSizing));
			return items;
		}
	}
	/// <summary>
	/// Rich-text panel that offers only a data binding for the Rtf content, with no direct text
	/// entry.
	/// </summary>
	public class XRRichTextBoxDesignerActionList : XRControlBaseDesignerActionList {
		/// <summary>
		/// RefreshProperties.All makes the property grid re-query every property after this one
		/// changes, so values that depend on the binding are shown current.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		public DesignBinding RtfBinding {
			get { return ControlDesigner.GetDesignBinding("Rtf"); }
			set { ControlDesigner.SetBinding("Rtf", value); }
		}
		public XRRichTextBoxDesignerActionList(XRControlDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("RtfBinding", ReportStringId.STag_Name_DataBinding));
			return items;
		}
	}
	/// <summary>
	/// Subreport panel with the report to embed and the number of preview rows.
	/// </summary>
	public class XRSubReportDesignerActionList1 : XRControlBaseDesignerActionList {
		/// <summary>
		/// The editor and converter are named by type-name strings. The framework resolves these by
		/// name when the panel needs them, so this assembly does not have to reference them at
		/// compile time.
		/// </summary>
		[
		Editor("DevExpress.XtraReports.Design.ReportSourceEditor,DevExpress.XtraReports.v6.1", typeof(UITypeEditor)),
		TypeConverter(typeof(ReportSourceConverter))
		]
		public XtraReport ReportSource {
			get { return ((Subreport)Component).ReportSource; }
			set { SetPropertyValue("ReportSource", value); }
		}
		/// <summary>
		/// RowCount is not a subreport property. It reads PreviewRowCount from the designer and
		/// writes it there by passing the designer as the target object, so this value belongs to
		/// the design session, not to the saved control.
		/// </summary>
		public int RowCount {
			// The cast assumes the designer handed to the constructor is a SubreportDesigner, even
			// though the parameter type is only XRControlDesigner.
			get { return ((SubreportDesigner)designer).PreviewRowCount; }
			set { SetPropertyValue(designer, "PreviewRowCount", value); }
		}
		public XRSubReportDesignerActionList1(XRControlDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("ReportSource", ReportStringId.STag_Name_ReportSource));
			items.Add(CreatePropertyItem("RowCount", ReportStringId.STag_Name_PreviewRowCount));
			return items;
		}
	}
	/// <summary>
	/// Second subreport list, for a setting that is stored on the report that owns the subreport.
	/// </summary>
	public class XRSubReportDesignerActionList2 : XRControlBaseDesignerActionList {
		/// <summary>
		/// Both read and write go to RootReport. Changing the value from any one subreport
		/// therefore changes it for every subreport in the same root report.
		/// </summary>
		public bool ShrinkSubReportIconArea {
			get { return ((Subreport)Component).RootReport.ShrinkSubReportIconArea; }
			set { SetPropertyValue(((Subreport)Component).RootReport, "ShrinkSubReportIconArea", value); }
		}
		public XRSubReportDesignerActionList2(XRControlDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("ShrinkSubReportIconArea", ReportStringId.STag_Name_ShrinkSubReportIconArea));
			return items;
		}
	}
	/// <summary>
	/// Page-info panel with what the field shows, the first page number and the format.
	/// </summary>
	public class XRPageInfoDesignerActionList : XRControlBaseDesignerActionList {
		public PageInfo PageInfo {
			get { return ((XRPageInfo)Component).PageInfo; }
			set { SetPropertyValue("PageInfo", value); }
		}
		/// <summary>
		/// The panel caption PageNumber maps to the control's StartPageNumber. Setting it to 5, for
		/// example, writes 5 into StartPageNumber.
		/// </summary>
		public int PageNumber {
			get { return ((XRPageInfo)Component).StartPageNumber; }
			set { SetPropertyValue("StartPageNumber", value); }
		}
		/// <summary>
		/// FormatStringEditor is loaded by name, like the other string-named editors in this file.
		/// </summary>
		[Editor("DevExpress.XtraReports.Design.FormatStringEditor,DevExpress.XtraReports.v6.1", typeof(UITypeEditor))]
		public string Format {
			get { return ((XRPageInfo)Component).Format; }
			set { SetPropertyValue("Format", value); }
		}
		public XRPageInfoDesignerActionList(XRControlDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("PageInfo", ReportStringId.STag_Name_PageInfo));
			items.Add(CreatePropertyItem("PageNumber", ReportStringId.STag_Name_StartPageNumber));
			items.Add(CreatePropertyItem("Format", ReportStringId.STag_Name_Format));
			return items;
		}
	}
	/// <summary>
	/// Single-entry band list, for keeping a band's content together.
	/// </summary>
	public class BandDesignerActionList1 : XRComponentDesignerActionList {
		public bool KeepTogether {
			get { return ((Band)Component).KeepTogether; }
			set { SetPropertyValue("KeepTogether", value); }
		}
		public BandDesignerActionList1(BandDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("KeepTogether", ReportStringId.STag_Name_KeepTogether));
			return items;
		}
	}
	/// <summary>
	/// Band list for editing the report's band collection and this band's height.
	/// </summary>
	public class BandDesignerActionList2 : XRComponentDesignerActionList {
		/// <summary>
		/// Bands has no setter. The editor changes the collection it gets back, which is the
		/// collection of the band's Report, not one owned by the band.
		/// </summary>
		[Editor("DevExpress.XtraReports.Design.BandCollectionEditor,DevExpress.XtraReports.v6.1", typeof(UITypeEditor))]
		public BandCollection Bands { get { return ((Band)Component).Report.Bands; } }
		public int Height {
			get { return ((Band)Component).Height; }
			set { SetPropertyValue("Height", value); }
		}
		public BandDesignerActionList2(BandDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("Bands", ReportStringId.STag_Name_Bands));
			items.Add(CreatePropertyItem("Height", ReportStringId.STag_Name_Height));
			return items;
		}
	}
	/// <summary>
	/// Group band list. Only RepeatEveryPage needs the GroupBand cast; KeepTogether uses the plain
	/// Band cast.
	/// </summary>
	public class GroupBandDesignerActionList : XRComponentDesignerActionList {
		public bool KeepTogether {
			get { return ((Band)Component).KeepTogether; }
			set { SetPropertyValue("KeepTogether", value); }
		}
		public bool RepeatEveryPage {
			get { return ((GroupBand)Component).RepeatEveryPage; }
			set { SetPropertyValue("RepeatEveryPage", value); }
		}
		public GroupBandDesignerActionList(BandDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("KeepTogether", ReportStringId.STag_Name_KeepTogether));
			items.Add(CreatePropertyItem("RepeatEveryPage", ReportStringId.STag_Name_RepeatEveryPage));
			return items;
		}
	}
	/// <summary>
	/// Group-footer list that extends the group band list instead of rebuilding it.
	/// </summary>
	public class GroupFooterBandDesignerActionList : GroupBandDesignerActionList {
		public bool PrintAtBottom {
			get { return ((GroupFooterBand)Component).PrintAtBottom; }
			set { SetPropertyValue("PrintAtBottom", value); }
		}
		public GroupFooterBandDesignerActionList(BandDesigner designer)
			: base(designer) {
		}
		/// <summary>
		/// Calling base first keeps the order KeepTogether, RepeatEveryPage, PrintAtBottom. Adding
		/// PrintAtBottom before calling base would move it to the top.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = base.GetSortedActionItems();
			items.Add(CreatePropertyItem("PrintAtBottom", ReportStringId.STag_Name_PrintAtBottom));
			return items;
		}
	}
	/// <summary>
	/// Report-footer list declares KeepTogether again rather than inheriting it, because it does
	/// not derive from the group band list and so has no RepeatEveryPage.
	/// </summary>
	public class ReportFooterBandDesignerActionList : XRComponentDesignerActionList {
		public bool KeepTogether {
			get { return ((Band)Component).KeepTogether; }
			set { SetPropertyValue("KeepTogether", value); }
		}
		public bool PrintAtBottom {
			get { return ((ReportFooterBand)Component).PrintAtBottom; }
			set { SetPropertyValue("PrintAtBottom", value); }
		}
		public ReportFooterBandDesignerActionList(BandDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("KeepTogether", ReportStringId.STag_Name_KeepTogether));
			items.Add(CreatePropertyItem("PrintAtBottom", ReportStringId.STag_Name_PrintAtBottom));
			return items;
		}
	}
	/// <summary>
	/// Group-header panel with the group fields, how groups are kept together, and the nesting
	/// level.
	/// </summary>
	public class GroupHeaderBandDesignerActionList : XRComponentDesignerActionList {
		public GroupUnion GroupUnion {
			get { return ((GroupHeaderBand)Component).GroupUnion; }
			set { SetPropertyValue("GroupUnion", value); }
		}
		/// <summary>
		/// Read-only, like Bands: the collection is edited in place, so no setter is needed.
		/// </summary>
		public GroupFieldCollection GroupFields {
			get { return ((GroupHeaderBand)Component).GroupFields; }
		}
		public int Level {
			get { return ((GroupHeaderBand)Component).Level; }
			set { SetPropertyValue("Level", value); }
		}
		public GroupHeaderBandDesignerActionList(BandDesigner designer)
			: base(designer) {
		}
		/// <summary>
		/// The panel order (fields, union, level) differs from the order the properties are
		/// declared in. Only the order of the Add calls matters.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("GroupFields", ReportStringId.STag_Name_GroupFields));
			items.Add(CreatePropertyItem("GroupUnion", ReportStringId.STag_Name_GroupUnion));
			items.Add(CreatePropertyItem("Level", ReportStringId.STag_Name_Level));
			return items;
		}
	}
	/// <summary>
	/// Detail-band list with the report's bands, the band height and the detail sort fields.
	/// </summary>
	public class DetailBandDesignerActionList1 : XRComponentDesignerActionList {
		[Editor("DevExpress.XtraReports.Design.BandCollectionEditor,DevExpress.XtraReports.v6.1", typeof(UITypeEditor))]
		public BandCollection Bands { get { return ((Band)Component).Report.Bands; } }
		public int Height {
			get { return ((Band)Component).Height; }
			set { SetPropertyValue("Height", value); }
		}
		public GroupFieldCollection SortFields {
			get { return ((DetailBand)Component).SortFields; }
		}
		public DetailBandDesignerActionList1(BandDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("Bands", ReportStringId.STag_Name_Bands));
			items.Add(CreatePropertyItem("Height", ReportStringId.STag_Name_Height));
			items.Add(CreatePropertyItem("SortFields", ReportStringId.STag_Name_SortFields));
			return items;
		}
	}
	/// <summary>
	/// Detail-band list for multi-column layout. Every value lives on the band's MultiColumn
	/// object, not on the band.
	/// </summary>
	public class DetailBandDesignerActionList2 : XRComponentDesignerActionList {
		/// <summary>
		/// Private accessor that fetches MultiColumn from the band on each use. It is not listed in
		/// the panel and is passed as the target object in each setter.
		/// </summary>
		MultiColumn MultiColumn { get { return ((DetailBand)Component).MultiColumn; } }
		/// <summary>
		/// Each setter names the MultiColumn property ("Mode", "ColumnCount" and so on). Those
		/// names differ from some of the panel names, for example ColumnMode maps to Mode.
		/// </summary>
		public MultiColumnMode ColumnMode {
			get { return MultiColumn.Mode; }
			set { SetPropertyValue(MultiColumn, "Mode", value); }
		}
		/// <summary>
		/// ColumnCount and ColumnWidth both request a full refresh, so all displayed values are
		/// read again after either one changes.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		public int ColumnCount {
			get { return MultiColumn.ColumnCount; }
			set { SetPropertyValue(MultiColumn, "ColumnCount", value); }
		}
		[RefreshProperties(RefreshProperties.All)]
		public float ColumnWidth {
			get { return MultiColumn.ColumnWidth; }
			set { SetPropertyValue(MultiColumn, "ColumnWidth", value); }
		}
		public float ColumnSpacing {
			get { return MultiColumn.ColumnSpacing; }
			set { SetPropertyValue(MultiColumn, "ColumnSpacing", value); }
		}
		public ColumnDirection Direction {
			get { return MultiColumn.Direction; }
			set { SetPropertyValue(MultiColumn, "Direction", value); }
		}
		public DetailBandDesignerActionList2(BandDesigner designer)
			: base(designer) {
		}
		/// <summary>
		/// Panel order follows the Add calls: mode, count, width, spacing, direction.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("ColumnMode", ReportStringId.STag_Name_ColumnMode));
			items.Add(CreatePropertyItem("ColumnCount", ReportStringId.STag_Name_ColumnCount));
			items.Add(CreatePropertyItem("ColumnWidth", ReportStringId.STag_Name_ColumnWidth));
			items.Add(CreatePropertyItem("ColumnSpacing", ReportStringId.STag_Name_ColumnSpacing));
			items.Add(CreatePropertyItem("Direction", ReportStringId.STag_Name_Direction));
			return items;
		}
	}
	/// <summary>
	/// Report-level list with only the band collection. The root report list builds on it.
	/// </summary>
	public class ReportBaseDesignerActionList1 : XRComponentDesignerActionList {
		[Editor("DevExpress.XtraReports.Design.BandCollectionEditor,DevExpress.XtraReports.v6.1", typeof(UITypeEditor))]
		public BandCollection Bands { get { return ((XtraReportBase)Component).Bands; } }
		public ReportBaseDesignerActionList1(XRComponentDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			items.Add(CreatePropertyItem("Bands", ReportStringId.STag_Name_Bands));
			return items;
		}
	}
	/// <summary>
	/// Root report list. Bands comes from the base list, and Watermark and the measurement unit are
	/// appended after it.
	/// </summary>
	public class RootReportDesignerActionList : ReportBaseDesignerActionList1 {
		public ReportUnit ReportUnit {
			get { return ((XtraReport)Component).ReportUnit; }
			set { SetPropertyValue("ReportUnit", value); }
		}
		/// <summary>
		/// Watermark is read-only. XRWatermarkEditor changes the watermark object that the getter
		/// returns.
		/// </summary>
		[Editor(typeof(XRWatermarkEditor), typeof(UITypeEditor))]
		public XRWatermark Watermark { get { return ((XtraReport)Component).Watermark; } }
		public RootReportDesignerActionList(XRComponentDesigner designer)
			: base(designer) {
		}
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = base.GetSortedActionItems();
			items.Add(CreatePropertyItem("Watermark", ReportStringId.STag_Name_Watermark));
			items.Add(CreatePropertyItem("ReportUnit", ReportStringId.STag_Name_ReportUnit));
			return items;
		}
	}
	/// <summary>
	/// Data-binding list for a report. It exposes two pairs of properties that read and write the
	/// same DataSource and DataAdapter values, differing only in their editor and converter
	/// attributes.
	/// </summary>
	public class ReportBaseDesignerActionList2 : XRComponentDesignerActionList {
		/// <summary>
		/// Private cast helper shared by all getters. It is not a panel entry.
		/// </summary>
		XtraReportBase Report { get { return (XtraReportBase)Component; } }
		[
		Editor(typeof(DataMemberListEditor), typeof(UITypeEditor)),
		TypeConverter(typeof(DataMemberTypeConverter))
		]
		public string DataMember {
			get { return Report.DataMember; }
			set { SetPropertyValue("DataMember", value); }
		}
		/// <summary>
		/// DataSourceVS and DataSource both write to the report's DataSource. Only the editor
		/// differs, and it is named by a type string from the design assembly.
		/// </summary>
		[
		TypeConverter("DevExpress.XtraReports.Design.DataSourceConverter,DevExpress.XtraReports.v6.1"),
		Editor("DevExpress.XtraReports.Design.DataSourceEditorVS,DevExpress.XtraReports.v6.1.Design", typeof(UITypeEditor)),
		RefreshProperties(RefreshProperties.All)
		]
		public object DataSourceVS {
			get { return Report.DataSource; }
			set { SetPropertyValue("DataSource", value); }
		}
		[
		TypeConverter(typeof(DevExpress.XtraReports.Design.DataAdapterConverter)),
		Editor("DevExpress.XtraReports.Design.DataAdapterEditorVS,DevExpress.XtraReports.v6.1.Design", typeof(UITypeEditor))
		]
		public object DataAdapterVS {
			get { return Report.DataAdapter; }
			set { SetPropertyValue("DataAdapter", value); }
		}
		[
		TypeConverter("DevExpress.XtraReports.Design.DataSourceConverter,DevExpress.XtraReports.v6.1"),
		Editor("DevExpress.XtraReports.Design.DataSourceEditor,DevExpress.XtraReports.v6.1", typeof(UITypeEditor)),
		RefreshProperties(RefreshProperties.All)
		]
		public object DataSource {
			get { return Report.DataSource; }
			set { SetPropertyValue("DataSource", value); }
		}
		[
		TypeConverter(typeof(DevExpress.XtraReports.Design.DataAdapterConverter)),
		Editor("DevExpress.XtraReports.Design.DataAdapterEditor,DevExpress.XtraReports.v6.1", typeof(UITypeEditor))
		]
		public object DataAdapter {
			get { return Report.DataAdapter; }
			set { SetPropertyValue("DataAdapter", value); }
		}
		public ReportBaseDesignerActionList2(XRComponentDesigner designer)
			: base(designer) {
		}
		/// <summary>
		/// The host is looked up on every call, so the branch reflects the environment the panel is
		/// built in.
		/// </summary>
		public override DesignerActionItemCollection GetSortedActionItems() {
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			// The Visual Studio host and the end-user designer bind the same DataSource and
			// DataAdapter through different property names. Each pair carries its own editor, so
			// the branch decides which editor the panel opens. DataMember is shared by both
			// branches.
			// In the end-user designer, the items named DataSource and DataAdapter use editors
			// from the runtime assembly. Elsewhere, the VS-suffixed properties use editors from
			// the design assembly.
			if(ReportDesigner.IsEndUserDesigner((IDesignerHost)GetService(typeof(IDesignerHost)))) {
				items.Add(CreatePropertyItem("DataSource", ReportStringId.STag_Name_DataSource));
				items.Add(CreatePropertyItem("DataMember", ReportStringId.STag_Name_DataMember));
				items.Add(CreatePropertyItem("DataAdapter", ReportStringId.STag_Name_DataAdapter));
			} else {
				items.Add(CreatePropertyItem("DataSourceVS", ReportStringId.STag_Name_DataSource));
				items.Add(CreatePropertyItem("DataMember", ReportStringId.STag_Name_DataMember));
				items.Add(CreatePropertyItem("DataAdapterVS", ReportStringId.STag_Name_DataAdapter));
			}
			return items;
		}
	}
	/// <summary>
	/// Designer for labels. It provides in-place text editing, a starting caption, and the label's
	/// smart-tag lists.
	/// </summary>
	public class XRLabelDesigner : XRTextControlDesigner {
		/// <summary>
		/// Cast with as, so this property is null if the designer is attached to something other
		/// than an XRLabel.
		/// </summary>
		protected XRLabel XRLabel { get { return Component as XRLabel; } }
		public XRLabelDesigner()
			: base() {
		}
		/// <summary>
		/// In-place editing opens an InplaceTextBox tied to the designer host and this label, with
		/// the starting text and a flag saying whether that text begins selected.
		/// </summary>
		protected override InplaceEditorTextBase GetInplaceEditor(string text, bool selectAll) {
			return new InplaceTextBox(fDesignerHost, XRLabel, text, selectAll);
		}
		/// <summary>
		/// The base call runs first so that any default values are applied before the text is
		/// checked. A text set by those defaults is then kept.
		/// </summary>
		public override void InitializeNewComponent(IDictionary defaultValues) {
			base.InitializeNewComponent(defaultValues);
			// Only a null or empty text is replaced. A label sited as label1 with no text would
			// display label1.
			if(XRLabel.Text == null || XRLabel.Text == string.Empty) {
				XRLabel.Text = Component.Site.Name;
			}
		}
		/// <summary>
		/// The three lists are added in this order, so the two label lists come before the style
		/// list.
		/// </summary>
		protected override void RegisterActionLists(DesignerActionListCollection list) {
			list.Add(new XRLabelDesignerActionList1(this));
			list.Add(new XRLabelDesignerActionList2(this));
			list.Add(new XRControlStyleDesignerActionList(this));
		}
	}
}
