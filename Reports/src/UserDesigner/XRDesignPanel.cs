/*
 * Hosts report editing, with only one report open at a time. Opening a report creates a fresh
 * design surface and registers the services the loader and commands need. It then loads the
 * report, its data source and its nested controls into the surface's container and shows the
 * surface's view on the designer tab. Opening closes the previous report, and service and command
 * lookups return null while nothing is open. Components keep the name of their existing site or
 * get one from a type-based naming service.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.UserDesigner {
	/// <summary>
	/// The end-user report designer: a design surface of the framework's, showing the opened
	/// report in its design view.
	/// </summary>
	[ToolboxItem(true)]
	public class XRDesignPanel : UserControl, IServiceProvider {
		ReportTabControl reportTabControl = new ReportTabControl();
		DesignSurface surface;
		XtraReport report;

		public event ReportStateEventHandler ReportStateChanged;
		public event EventHandler LoadComplete;
		public event EventHandler Activated;
		public event EventHandler Deactivated;

		static XRDesignPanel() {
			// Attaching the designer through TypeDescriptor gives every DataSet on the surface
			// that designer without changing the DataSet type; the static constructor does this
			// once.
			TypeDescriptor.AddAttributes(typeof(DataSet), new DesignerAttribute(typeof(DataSetDesigner)));
		}
		public XRDesignPanel() {
			reportTabControl.Dock = DockStyle.Fill;
			Controls.Add(reportTabControl);
		}
		[Browsable(false)]
		public XtraReport Report { get { return report; } }
		[Browsable(false)]
		public ReportTabControl ReportTabControl { get { return reportTabControl; } }
		/// <summary>
		/// Loads the report into a new design surface, every band and control sited in its
		/// container, and shows its view.
		/// </summary>
		public void OpenReport(XtraReport report) {
			// Closing first raises Deactivated for the report being replaced; the new report is
			// stored before Opening so handlers can read Report.
			CloseReport();
			this.report = report;
			OnReportStateChanged(ReportState.Opening);
			ServiceContainer services = new ServiceContainer();
			surface = new DesignSurface(services);
			// The services are registered before BeginLoad because the loader asks the host for
			// INameCreationService while adding components.
			services.AddService(typeof(IMenuCommandService), new MenuCommandService(surface));
			services.AddService(typeof(INameCreationService), new XRNameCreationService());
			services.AddService(typeof(ReportTabControl), reportTabControl);
			services.AddService(typeof(XRDesignPanel), this);
			surface.BeginLoad(new ReportDesignerLoader(report));
			// Only errors that are exceptions stop the open; the first one is rethrown as the
			// inner exception.
			if(surface.LoadErrors.Count > 0) {
				foreach(object error in surface.LoadErrors) {
					if(error is Exception)
						throw new InvalidOperationException("The report could not be loaded.", (Exception)error);
				}
			}
			reportTabControl.SetView((Control)surface.View);
			// The events follow a fixed order: LoadComplete, then Opened, then Activated.
			if(LoadComplete != null)
				LoadComplete(this, EventArgs.Empty);
			OnReportStateChanged(ReportState.Opened);
			if(Activated != null)
				Activated(this, EventArgs.Empty);
		}
		public void CloseReport() {
			if(surface == null)
				return;
			// Deactivated is raised while the surface still exists, so handlers can still reach
			// its services; the view is detached before the surface is disposed.
			if(Deactivated != null)
				Deactivated(this, EventArgs.Empty);
			reportTabControl.SetView(null);
			surface.Dispose();
			surface = null;
			report = null;
		}
		void OnReportStateChanged(ReportState state) {
			if(ReportStateChanged != null)
				ReportStateChanged(this, new ReportStateEventArgs(state));
		}
		/// <summary>
		/// A service of the design surface, or null while no report is open.
		/// </summary>
		public new object GetService(Type serviceType) {
			// Also serves IServiceProvider callers, since this public method matches that
			// interface.
			return surface != null ? surface.GetService(serviceType) : null;
		}
		public MenuCommand FindMenuCommand(CommandID commandID) {
			IMenuCommandService menuCommandService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
			return menuCommandService != null ? menuCommandService.FindCommand(commandID) : null;
		}
		public void ExecuteCommand(CommandID commandID) {
			IMenuCommandService menuCommandService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
			if(menuCommandService != null)
				menuCommandService.GlobalInvoke(commandID);
		}
		protected override void Dispose(bool disposing) {
			if(disposing)
				CloseReport();
			base.Dispose(disposing);
		}
	}
	/// <summary>
	/// The tab control holding the design view.
	/// </summary>
	[ToolboxItem(false)]
	public class ReportTabControl : TabControl {
		TabPage designerPage = new TabPage(ReportLocalizer.GetString(ReportStringId.RepTabCtl_Designer));
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();

		public ReportTabControl() {
			TabPages.Add(designerPage);
		}
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		internal void SetView(Control view) {
			// The page is cleared first so it holds at most one view; passing null just empties
			// it.
			designerPage.Controls.Clear();
			if(view != null) {
				view.Dock = DockStyle.Fill;
				designerPage.Controls.Add(view);
			}
		}
	}
}
namespace DevExpress.XtraReports.UserDesigner.Native {
	/// <summary>
	/// Names components by their type, as xrLabel1, detailBand1.
	/// </summary>
	public class XRNameCreationService : INameCreationService {
		public string CreateName(IContainer container, Type dataType) {
			string name = dataType.Name;
			int i = 0;
			// The leading capitals are counted, and all but the last are lowered when more text
			// follows. XRLabel gives xrLabel and DetailBand gives detailBand, while an all-capital
			// name such as XR is lowered entirely to xr.
			while(i < name.Length && char.IsUpper(name[i]))
				i++;
			if(i > 1 && i < name.Length)
				i--;
			name = name.Substring(0, i).ToLower() + name.Substring(i);
			// Tries suffixes from 1 upward and returns the first name not in the container, so if
			// xrLabel1 is taken it gives xrLabel2; with no container the suffix is always 1.
			for(int n = 1; ; n++) {
				if(container == null || container.Components[name + n] == null)
					return name + n;
			}
		}
		public bool IsValidName(string name) {
			// A name must start with a letter or underscore and hold only letters, digits and
			// underscores; char.IsLetter also accepts non-Latin letters.
			if(string.IsNullOrEmpty(name) || !char.IsLetter(name[0]) && name[0] != '_')
				return false;
			foreach(char c in name) {
				if(!char.IsLetterOrDigit(c) && c != '_')
					return false;
			}
			return true;
		}
		public void ValidateName(string name) {
			if(!IsValidName(name))
				throw new ArgumentException("'" + name + "' is not a valid name.");
		}
	}
	/// <summary>
	/// Loads a report as the root component, with its bands, controls and data source.
	/// </summary>
	class ReportDesignerLoader : DesignerLoader {
		XtraReport report;

		public ReportDesignerLoader(XtraReport report) {
			this.report = report;
		}
		public override void BeginLoad(IDesignerLoaderHost host) {
			// The report is added first so that it becomes the host's root component.
			Add(host, report);
			IComponent dataSource = report.DataSource as IComponent;
			// A data source already sited somewhere is left in its own container.
			if(dataSource != null && dataSource.Site == null)
				Add(host, dataSource);
			// Controls are added depth first, each parent before its children.
			AddControls(host, report);
			// Loading ends by reporting the report type's full name as the base class name, with
			// success.
			host.EndLoad(report.GetType().FullName, true, null);
		}
		static void AddControls(IDesignerLoaderHost host, XRControl parent) {
			foreach(XRControl control in parent.Controls) {
				Add(host, control);
				AddControls(host, control);
			}
		}
		static void Add(IDesignerLoaderHost host, IComponent component) {
			// An existing site name is kept, and the component leaves its old container before
			// joining the host's; an unsited component gets a name from the naming service.
			string name = component.Site != null ? component.Site.Name : null;
			if(component.Site != null)
				component.Site.Container.Remove(component);
			host.Container.Add(component, name ?? ((INameCreationService)host.GetService(typeof(INameCreationService))).CreateName(host.Container, component.GetType()));
		}
		public override void Dispose() {
		}
	}
}
