/*
 * Defines a drill-down property descriptor whose behavior comes entirely from its pivot base
 * class.
 */
using DevExpress.Data.PivotGrid;
namespace DevExpress.Data.PivotGrid {
	public class PivotDrillDownPropertyDescriptor : PivotPropertyDescriptorBase {
		/// <summary>
		/// Internal, so only this assembly can create instances.
		/// </summary>
		internal PivotDrillDownPropertyDescriptor(PivotDataController dataController, DataColumnInfo columnInfo) : base(dataController, columnInfo) {
		}
	}
}
