/*
 * Eighteen summary functions numbered 0 to 17 in order, with Avg at 0 and Custom last at 17.
 */
namespace DevExpress.XtraReports.UI {
	public enum SummaryFunc {
		Avg,
		Count,
		Sum,
		Max,
		Min,
		Var,
		VarP,
		StdDev,
		StdDevP,
		DAvg,
		DCount,
		DSum,
		DVar,
		DVarP,
		DStdDev,
		DStdDevP,
		RecordNumber,
		Custom,
	}
}
