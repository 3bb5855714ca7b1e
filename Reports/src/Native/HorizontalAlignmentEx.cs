/*
 * Internal alignment values start at 1, so default(HorizontalAlignmentEx) is 0 and matches no
 * member.
 */
namespace DevExpress.XtraReports.Native {
	internal enum HorizontalAlignmentEx {
		Left = 1,
		Right = 2,
		Center = 3,
		Justify = 4
	}
}
