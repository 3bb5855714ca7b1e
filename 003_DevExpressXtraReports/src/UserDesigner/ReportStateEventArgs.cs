namespace DevExpress.XtraReports.UserDesigner {
	/// <summary>
	/// Signature of report state change notifications.
	/// </summary>
	public delegate void ReportStateEventHandler(object sender, ReportStateEventArgs e);
}
