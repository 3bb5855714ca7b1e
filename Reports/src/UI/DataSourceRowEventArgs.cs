/*
 * Event payload carrying a current row and a row count; both are fixed at construction and not
 * range-checked here.
 */
using System;

namespace DevExpress.XtraReports.UI {
	public class DataSourceRowEventArgs : EventArgs {
		private int currentRow;
		private int rowCount;

		public int CurrentRow { get { return currentRow; } }
		public int RowCount { get { return rowCount; } }

		public DataSourceRowEventArgs(int currentRow, int rowCount) { 
			this.currentRow = currentRow;
			this.rowCount = rowCount;
		}
	}
}
