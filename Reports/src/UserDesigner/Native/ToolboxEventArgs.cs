namespace DevExpress.XtraReports.UserDesigner.Native {
	/// <summary>
	/// Signature of toolbox events; the argument is named tea.
	/// </summary>
	public delegate void ToolboxEventHandler(object sender, ToolboxEventArgs tea);
	public class ToolboxEventArgs : System.EventArgs {
	}
}
