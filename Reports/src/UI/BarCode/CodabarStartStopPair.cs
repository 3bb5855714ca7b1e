using DevExpress.XtraPrinting;
namespace DevExpress.XtraReports.UI.BarCode {
	/// <summary>
	/// Specifies the type of the Codabar start/stop pair.
	/// </summary>
	public enum CodabarStartStopPair {
		/// <summary>
		/// Indicates that no Codabar start/stop is specified.
		/// </summary>
		None = 0,
		/// <summary>
		/// Indicates that the "A" Codabar start/stop pair is specified.
		/// </summary>
		AT = 1,
		/// <summary>
		/// Indicates that the "B" Codabar start/stop pair is specified.
		/// </summary>
		BN = 2,
		/// <summary>
		/// Indicates that the "C" Codabar start/stop pair is specified.
		/// </summary>
		CStar = 3,
		/// <summary>
		/// Indicates that the "D" Codabar start/stop pair is specified.
		/// </summary>
		DE = 4
	}
}
