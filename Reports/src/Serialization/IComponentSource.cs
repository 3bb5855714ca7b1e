/*
 * An internal interface whose single method receives a ComponentContainer to fill.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
namespace DevExpress.XtraReports.Serialization {
	interface IComponentSource {
		void FillContainer(ComponentContainer container);
	}
}
