/*
 * Owns the report designer's menu commands for one designer host. The constructor registers one
 * handler per command with the host's command service and keeps the commands so Dispose can remove
 * them. On every selection change it recomputes which commands are enabled. ExecuteCommand lends a
 * parameter array to a single invocation. A field drop is held in three fields from BeginFieldDrop
 * until a bind-field command consumes it. Edits are made through property descriptors,
 * component-change notices and designer transactions, so the host can track and undo them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	/// <summary>
	/// Registers with the command service every command whose effect the report model can carry,
	/// and keeps their state in step with the selection. Changes go through the designer host, so
	/// the design surface sees them.
	/// </summary>
	public class MenuCommandHandler : IDisposable {
		/// <summary>
		/// bandCommands, bandKinds and bandTypes are parallel arrays: index i of each describes the
		/// same band, so all three must keep the same order and length.
		/// </summary>
		static readonly CommandID[] bandCommands = { BandCommands.InsertTopMarginBand, BandCommands.InsertReportHeaderBand, BandCommands.InsertPageHeaderBand,
			BandCommands.InsertGroupHeaderBand, BandCommands.InsertDetailBand, BandCommands.InsertGroupFooterBand, BandCommands.InsertReportFooterBand,
			BandCommands.InsertPageFooterBand, BandCommands.InsertBottomMarginBand };
		static readonly BandKind[] bandKinds = { BandKind.TopMargin, BandKind.ReportHeader, BandKind.PageHeader, BandKind.GroupHeader,
			BandKind.Detail, BandKind.GroupFooter, BandKind.ReportFooter, BandKind.PageFooter, BandKind.BottomMargin };
		static readonly Type[] bandTypes = { typeof(TopMarginBand), typeof(ReportHeaderBand), typeof(PageHeaderBand), typeof(GroupHeaderBand),
			typeof(DetailBand), typeof(GroupFooterBand), typeof(ReportFooterBand), typeof(PageFooterBand), typeof(BottomMarginBand) };
		/// <summary>
		/// bindCommands, bindTypes and bindProperties are parallel as well. Index 3, for example,
		/// creates an XRCheckBox and binds its CheckState.
		/// </summary>
		static readonly CommandID[] bindCommands = { BandCommands.BindFieldToXRLabel, BandCommands.BindFieldToXRPictureBox, BandCommands.BindFieldToXRRichTextBox,
			BandCommands.BindFieldToXRCheckBox, BandCommands.BindFieldToXRBarCode, BandCommands.BindFieldToXRZipCode };
		static readonly Type[] bindTypes = { typeof(XRLabel), typeof(XRPictureBox), typeof(XRRichTextBox), typeof(XRCheckBox), typeof(XRBarCode), typeof(XRZipCode) };
		static readonly string[] bindProperties = { "Text", "Image", "Rtf", "CheckState", "Text", "Text" };
		/// <summary>
		/// Commands enabled only while at least one non-band control is selected.
		/// </summary>
		static readonly CommandID[] selectionCommands = { FormattingCommands.Bold, FormattingCommands.Italic, FormattingCommands.Underline,
			FormattingCommands.ForeColor, FormattingCommands.BackColor, FormattingCommands.FontName, FormattingCommands.FontSize,
			MenuCommands.Delete, MenuCommands.BringToFront, MenuCommands.SendToBack };

		IDesignerHost host;
		IMenuCommandService menuCommandService;
		ISelectionService selectionService;
		/// <summary>
		/// Every registered MenuCommand, kept so Dispose can remove each one from the command
		/// service.
		/// </summary>
		ArrayList commands = new ArrayList();
		/// <summary>
		/// Set only for the duration of one ExecuteCommand call; null at all other times.
		/// </summary>
		object[] parameters;
		/// <summary>
		/// Non-null only between BeginFieldDrop and the next BindField; while set, the bind-field
		/// commands are enabled.
		/// </summary>
		Band dropBand;
		/// <summary>
		/// The drop point in the band's own units, already converted from view pixels by the
		/// caller.
		/// </summary>
		PointF dropLocation;
		string dropDataMember;

		public MenuCommandHandler(IDesignerHost host) {
			this.host = host;
			menuCommandService = (IMenuCommandService)host.GetService(typeof(IMenuCommandService));
			selectionService = (ISelectionService)host.GetService(typeof(ISelectionService));
			// The three style toggles share one handler that differs only in the FontStyle flag it
			// adds or removes.
			Add(FormattingCommands.Bold, delegate { ToggleFontStyle(FontStyle.Bold); });
			Add(FormattingCommands.Italic, delegate { ToggleFontStyle(FontStyle.Italic); });
			Add(FormattingCommands.Underline, delegate { ToggleFontStyle(FontStyle.Underline); });
			// A parameter that is not a Color makes the command do nothing, with no transaction
			// opened.
			Add(FormattingCommands.ForeColor, delegate { if(Parameter is Color) ChangeControls(typeof(XRControl), "ForeColor", control => Parameter); });
			Add(FormattingCommands.BackColor, delegate { if(Parameter is Color) ChangeControls(typeof(XRControl), "BackColor", control => Parameter); });
			Add(FormattingCommands.FontName, delegate { ChangeControls(typeof(XRControl), "Font", control => new Font((string)Parameter, control.Font.Size, control.Font.Style)); });
			// Keeps each control's family and style and replaces only the size, so a mixed
			// selection keeps its mixed fonts.
			Add(FormattingCommands.FontSize, delegate { ChangeControls(typeof(XRControl), "Font", control => new Font(control.Font.FontFamily, Convert.ToSingle(Parameter), control.Font.Style)); });
			Add(MenuCommands.Delete, delegate { DeleteSelection(); });
			Add(MenuCommands.BringToFront, delegate { Reorder(true); });
			Add(MenuCommands.SendToBack, delegate { Reorder(false); });
			for(int i = 0; i < bandCommands.Length; i++) {
				// Copied into a variable declared inside the loop body, so each delegate captures
				// its own type. Capturing i instead would leave every delegate reading 9 when run,
				// which is past the end of bandTypes.
				Type bandType = bandTypes[i];
				Add(bandCommands[i], delegate { InsertBand((Band)host.CreateComponent(bandType)); });
			}
			Add(ReportCommands.InsertDetailReport, delegate { InsertDetailReport(); });
			Add(XRRichTextBoxCommands.Clear, delegate { ChangeControls(typeof(XRRichTextBox), "Rtf", control => string.Empty); });
			Add(XRRichTextBoxCommands.LoadFile, delegate { LoadRtf(); });
			for(int i = 0; i < bindCommands.Length; i++) {
				// Same per-iteration copy as for the band types; without it every bind command
				// would read index 6.
				int index = i;
				Add(bindCommands[i], delegate { BindField(bindTypes[index], bindProperties[index]); });
			}
			// Status must track the selection from now on, and Dispose removes this same handler.
			selectionService.SelectionChanged += new EventHandler(OnSelectionChanged);
			// Runs after all Add calls, because SetStatus looks up each command and expects it to
			// be registered already.
			UpdateCommandStatus();
		}
		/// <summary>
		/// Registers the command with the service and also records it in commands, so Dispose can
		/// undo the registration.
		/// </summary>
		void Add(CommandID commandID, EventHandler handler) {
			MenuCommand command = new MenuCommand(handler, commandID);
			menuCommandService.AddCommand(command);
			commands.Add(command);
		}
		public void Dispose() {
			// A newly built delegate with the same target and method compares equal, so this
			// removes the subscription made in the constructor.
			selectionService.SelectionChanged -= new EventHandler(OnSelectionChanged);
			foreach(MenuCommand command in commands)
				menuCommandService.RemoveCommand(command);
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			UpdateCommandStatus();
		}
		/// <summary>
		/// Only the first parameter is ever used. A null or empty array reads as null.
		/// </summary>
		object Parameter { get { return parameters != null && parameters.Length > 0 ? parameters[0] : null; } }
		/// <summary>
		/// The selected controls (not bands, not the report), those of the given type only.
		/// </summary>
		ArrayList GetSelectedControls(Type type) {
			ArrayList controls = new ArrayList();
			foreach(object component in selectionService.GetSelectedComponents()) {
				// Bands pass the XRControl type test too, so they are excluded explicitly.
				if(type.IsInstanceOfType(component) && !(component is Band))
					controls.Add(component);
			}
			return controls;
		}
		/// <summary>
		/// The report or detail report that holds the selection.
		/// </summary>
		XtraReportBase TargetReport {
			get {
				// Walks up the parent chain from the primary selection to the first report, so a
				// selection inside a detail report targets that detail report. With no XRControl
				// selected, it falls back to the root report.
				XRControl control = selectionService.PrimarySelection as XRControl;
				while(control != null && !(control is XtraReportBase))
					control = control.Parent;
				return control != null ? (XtraReportBase)control : host.RootComponent as XtraReportBase;
			}
		}
		void SetStatus(CommandID commandID, bool supported, bool enabled) {
			MenuCommand command = menuCommandService.FindCommand(commandID);
			// Supported and Enabled are set together so a command can be both hidden and disabled,
			// as the rich text and bind commands are.
			command.Supported = supported;
			command.Enabled = enabled;
		}
		/// <summary>
		/// Enables each command as the selection allows: a band kind a report holds once can't be
		/// added again; the rich text commands are there for a selected rich text box, the field
		/// commands while a field drop waits.
		/// </summary>
		public void UpdateCommandStatus() {
			// Recomputed from scratch on each call, so the order of calls does not matter.
			bool hasControls = GetSelectedControls(typeof(XRControl)).Count > 0;
			foreach(CommandID commandID in selectionCommands)
				SetStatus(commandID, true, hasControls);
			XtraReportBase report = TargetReport;
			for(int i = 0; i < bandCommands.Length; i++) {
				// Group headers and footers may repeat. Any other kind is offered only while the
				// report has no band of that kind: with a page header present, for example,
				// InsertPageHeaderBand is disabled.
				bool repeatable = bandKinds[i] == BandKind.GroupHeader || bandKinds[i] == BandKind.GroupFooter;
				SetStatus(bandCommands[i], true, report != null && (repeatable || report.Bands[bandKinds[i]] == null));
			}
			bool hasRichText = GetSelectedControls(typeof(XRRichTextBox)).Count > 0;
			SetStatus(XRRichTextBoxCommands.Clear, hasRichText, hasRichText);
			SetStatus(XRRichTextBoxCommands.LoadFile, hasRichText, hasRichText);
			// Supported and enabled only while a drop waits, so these commands show up only for a
			// pending drop.
			foreach(CommandID commandID in bindCommands)
				SetStatus(commandID, dropBand != null, dropBand != null);
		}
		/// <summary>
		/// Runs a command with its parameters.
		/// </summary>
		public void ExecuteCommand(CommandID commandID, object[] parameters) {
			MenuCommand command = menuCommandService.FindCommand(commandID);
			// An unregistered command ID is ignored silently.
			if(command == null)
				return;
			// The finally block clears the parameters even when the handler throws, so a later
			// call from the menu never sees stale parameters.
			this.parameters = parameters;
			try {
				command.Invoke();
			} finally {
				this.parameters = null;
			}
		}
		/// <summary>
		/// A field dropped at a point of a band waits for a bind-field command.
		/// </summary>
		internal void BeginFieldDrop(Band band, PointF location, string dataMember) {
			dropBand = band;
			dropLocation = location;
			dropDataMember = dataMember;
			UpdateCommandStatus();
		}
		void ChangeControls(Type type, string propertyName, Func<XRControl, object> getValue) {
			// All controls change inside one transaction, named after the property, so a
			// multi-control edit undoes in one step. An empty selection commits an empty
			// transaction.
			using(DesignerTransaction transaction = host.CreateTransaction(propertyName)) {
				foreach(XRControl control in GetSelectedControls(type))
					TypeDescriptor.GetProperties(control)[propertyName].SetValue(control, getValue(control));
				transaction.Commit();
			}
		}
		void ToggleFontStyle(FontStyle style) {
			XRControl primary = selectionService.PrimarySelection as XRControl;
			// The primary selection alone decides the direction. If it is bold, Bold removes bold
			// from every selected control, including ones that were not bold; with no XRControl
			// primary, the style is added.
			bool add = primary == null || (primary.Font.Style & style) == 0;
			ChangeControls(typeof(XRControl), "Font", control => new Font(control.Font, add ? control.Font.Style | style : control.Font.Style & ~style));
		}
		void ChangeChildren(XRControl parent, Action change) {
			IComponentChangeService changeService = (IComponentChangeService)host.GetService(typeof(IComponentChangeService));
			// The Controls property is named in both the changing and changed notices, even when
			// the change is to a report's Bands.
			PropertyDescriptor property = TypeDescriptor.GetProperties(parent)["Controls"];
			// Changing must be raised before the edit and Changed after it, so the host records
			// the state on both sides of the change.
			changeService.OnComponentChanging(parent, property);
			change();
			changeService.OnComponentChanged(parent, property, null, null);
		}
		void DeleteSelection() {
			using(DesignerTransaction transaction = host.CreateTransaction("Delete")) {
				// The selection is read once, before the loop, so removing controls does not alter
				// the list being walked.
				foreach(XRControl control in GetSelectedControls(typeof(XRControl))) {
					if(control.Parent != null)
						ChangeChildren(control.Parent, () => control.Parent.Controls.Remove(control));
					Destroy(control);
				}
				transaction.Commit();
			}
		}
		void Destroy(XRControl control) {
			// Children are destroyed first, then the control itself.
			foreach(XRControl child in control.Controls)
				Destroy(child);
			host.DestroyComponent(control);
		}
		void Reorder(bool toFront) {
			foreach(XRControl control in GetSelectedControls(typeof(XRControl))) {
				// Assumes a selected control has a parent.
				XRControl parent = control.Parent;
				ChangeChildren(parent, delegate {
					parent.Controls.Remove(control);
					// After the Remove, Count is the last position. Later children are drawn on
					// top and hit first in ReportDesignView, so the end of the list is the front.
					parent.Controls.Insert(toFront ? parent.Controls.Count : 0, control);
				});
			}
		}
		void InsertBand(Band band) {
			XtraReportBase report = TargetReport;
			// The new band goes to the report holding the selection, then becomes the selection
			// itself.
			ChangeChildren(report, () => report.Bands.Add(band));
			selectionService.SetSelectedComponents(new object[] { band });
		}
		void InsertDetailReport() {
			DetailReportBand detailReport = (DetailReportBand)host.CreateComponent(typeof(DetailReportBand));
			// A string parameter binds the detail report to the target report's data source, with
			// that string as its data member. Otherwise the detail report is inserted unbound.
			if(Parameter is string) {
				detailReport.DataSource = TargetReport.DataSource;
				detailReport.DataMember = (string)Parameter;
			}
			InsertBand(detailReport);
		}
		void LoadRtf() {
			string path = Parameter as string;
			// Without a path parameter the user is asked for a file; cancelling returns before any
			// change.
			if(path == null) {
				using(OpenFileDialog dialog = new OpenFileDialog()) {
					dialog.Filter = "Rich Text Format|*.rtf|All files|*.*";
					if(dialog.ShowDialog() != DialogResult.OK)
						return;
					path = dialog.FileName;
				}
			}
			// The whole file is read as text and assigned as the Rtf of every selected rich text
			// box. A read failure throws before any change is made.
			string rtf = File.ReadAllText(path);
			ChangeControls(typeof(XRRichTextBox), "Rtf", control => rtf);
		}
		/// <summary>
		/// Makes a control of the type through its toolbox item, places it at the drop point and
		/// binds its main property to the dropped field.
		/// </summary>
		void BindField(Type type, string propertyName) {
			using(DesignerTransaction transaction = host.CreateTransaction("Bind field")) {
				// Creating through a ToolboxItem with the host makes the control a sited component
				// with its own designer, which GetDesigner below relies on. Only the first created
				// component is used.
				XRControl control = (XRControl)new ToolboxItem(type).CreateComponents(host, new Hashtable())[0];
				control.Left = dropLocation.X;
				control.Top = dropLocation.Y;
				Band band = dropBand;
				// Copied to a local so the lambda reads a fixed band rather than the field.
				ChangeChildren(band, () => band.Controls.Add(control));
				((XRControlDesigner)host.GetDesigner(control)).SetBinding(propertyName, new DesignBinding(((XtraReport)host.RootComponent).DataSource, dropDataMember));
				transaction.Commit();
				// Selected only after the commit, so the selection change sees the finished
				// control.
				selectionService.SetSelectedComponents(new object[] { control });
			}
			// Clearing the drop hides the bind commands again until the next field drop.
			dropBand = null;
			UpdateCommandStatus();
		}
	}
}
