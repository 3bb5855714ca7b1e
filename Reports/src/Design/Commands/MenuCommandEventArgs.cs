/*
 * Event payload carrying one MenuCommand, which is set in the constructor and read-only after
 * that.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public class MenuCommandEventArgs : EventArgs {
		private MenuCommand menuCommand;

		public MenuCommand MenuCommand { get { return menuCommand; } }

		public MenuCommandEventArgs(MenuCommand menuCommand) {
			this.menuCommand = menuCommand;
		}
	}
}
