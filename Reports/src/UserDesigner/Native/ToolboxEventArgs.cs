namespace DevExpress.XtraReports.UserDesigner.Native {
	/// <summary>
	/// Signature of toolbox events.
	/// </summary>
	public delegate void ToolboxEventHandler(object sender, ToolboxEventArgs e);
	public class ToolboxEventArgs : System.EventArgs {
	}
}
