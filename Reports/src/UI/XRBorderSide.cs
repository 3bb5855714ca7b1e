/*
 * A Serializable Flags enum whose sides combine bitwise. For example, Top | Bottom | Left | Right
 * equals 15, and None is 0.
 */
using System;
using System.Drawing.Design;
using System.Security.Permissions;
using DevExpress.XtraReports.Serialization;
namespace DevExpress.XtraReports.UI {
	[
	Serializable(), Flags
	]
	public enum XRBorderSide {
		None = 0, 
		Top = 1, 
		Bottom = 2, 
		Left = 4, 
		Right = 8
	}
}
