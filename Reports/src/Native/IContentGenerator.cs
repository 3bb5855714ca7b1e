/*
 * Declares four members. They take an int index path, a document band with a row index (one
 * variant also receives a BrickList), and a data source, and the data-source member returns an
 * object.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.Data;
namespace DevExpress.XtraReports.Native {
	public interface IContentGenerator {
		void SetDataPosition(int[] indexPath);
		void Generate(DocumentBand docBand, int rowIndex, BrickList bricks);
		void GenerateWithSubreports(DocumentBand docBand, int rowIndex);
		object SetDataSource(object dataSource);
	}
}
