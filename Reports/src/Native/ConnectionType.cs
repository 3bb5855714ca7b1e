/*
 * Lists two connection kinds, Sql and OleDB. Having no explicit values, they are 0 and 1, so Sql
 * is also default(ConnectionType).
 */
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Drawing.Printing;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;
using DevExpress.Utils;
namespace DevExpress.XtraReports.Native {
	public enum ConnectionType  {
		Sql,
		OleDB,
	}
}
