/*
 * Flags kinds combine bitwise; for example, ComponentChanging | ComponentChanged is 3. No member
 * is 0.
 */
using System;
namespace DevExpress.XtraReports.UserDesigner.Native {
	[Flags]
	public enum UndoActionKind {
		ComponentChanging = 1,
		ComponentChanged = 2,
		ComponentRemoved = 4,
		ComponentAdded = 8			
	}
}
