/*
 * Requires a parameterless Undo and a parameterless Redo method.
 */
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.UserDesigner.Native {
	public interface IUndoAction
	{
		void Undo();
		void Redo();
	}
}
