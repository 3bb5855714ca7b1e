namespace DevExpress.XtraReports.UI.BarCode {
	/// <summary>
	/// Specifies the type of the MSI checksum.
	/// </summary>
	public enum MSICheckSum {
		/// <summary>
		/// Indicates that the MSI checksum is not used.
		/// </summary>
		None = 0,
		/// <summary>
		/// Indicates that the modulo 10 algorithm is used to calculate the MSI checksum.
		/// </summary>
		Modulo10 = 1,
		/// <summary>
		/// Indicates that the double modulo 10 algorithm is used to calculate the MSI checksum.
		/// </summary>
		DoubleModulo10 = 2
	}
}
