namespace DevExpress.XtraReports.UI.BarCode {
	/// <summary>
	/// Specifies the Code 128 barcode's character set.
	/// </summary>
	public enum Code128Charset {
		/// <summary>
		/// Indicates that the character set "A" is used to encode the Code 128 barcode.
		/// </summary>
		CharsetA = 103,
		/// <summary>
		/// Indicates that the character set "B" is used to encode the Code 128 barcode.
		/// </summary>
		CharsetB = 104,
		/// <summary>
		/// Indicates that the character set "C" is used to encode the Code 128 barcode.
		/// </summary>
		CharsetC = 105,
		/// <summary>
		/// Indicates that the character set is chosen automatically, based on the XRBarCode.Text property's value.
		/// </summary>
		CharsetAuto = 0
	}
}
