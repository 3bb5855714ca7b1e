/*
 * Turns a DataSet into three code statements, and turns such statements back into a DataSet. The
 * statements create the DataSet, set its name and read its XML schema from a string literal.
 * Deserialize recognizes each statement by its shape rather than its position. It still needs the
 * creation statement to come first, since the other two act on the instance it makes.
 */
using System;
using System.CodeDom;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.IO;

namespace DevExpress.XtraReports.UserDesigner.Native {
	/// <summary>
	/// Writes a DataSet as the statements that rebuild it (its creation, its name and its XML
	/// schema read back), and reads those statements into a DataSet.
	/// </summary>
	public class DataSetSerializer : CodeDomSerializer {
		public override object Serialize(IDesignerSerializationManager manager, object value) {
			DataSet dataSet = (DataSet)value;
			// Uses the name the manager knows for the object, falling back to DataSetName when the
			// manager has none.
			CodeExpression target = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), manager.GetName(value) ?? dataSet.DataSetName);
			StringWriter schema = new StringWriter();
			dataSet.WriteXmlSchema(schema);
			CodeStatementCollection statements = new CodeStatementCollection();
			statements.Add(new CodeAssignStatement(target, new CodeObjectCreateExpression(typeof(DataSet))));
			statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(target, "DataSetName"), new CodePrimitiveExpression(dataSet.DataSetName)));
			// Adding a bare expression wraps it in a CodeExpressionStatement, which is the shape
			// Deserialize looks for.
			statements.Add(new CodeMethodInvokeExpression(target, "ReadXmlSchema",
				new CodeObjectCreateExpression(typeof(StringReader), new CodePrimitiveExpression(schema.ToString()))));
			return statements;
		}
		public override object Deserialize(IDesignerSerializationManager manager, object codeObject) {
			DataSet dataSet = null;
			foreach(CodeStatement statement in (CodeStatementCollection)codeObject) {
				CodeAssignStatement assign = statement as CodeAssignStatement;
				CodeExpressionStatement expression = statement as CodeExpressionStatement;
				if(assign != null && assign.Right is CodeObjectCreateExpression) {
					string name = ((CodeFieldReferenceExpression)assign.Left).FieldName;
					// Created through the manager under the field's name, and added to the
					// container as well.
					dataSet = (DataSet)manager.CreateInstance(typeof(DataSet), null, name, true);
				} else if(assign != null && assign.Left is CodePropertyReferenceExpression)
					dataSet.DataSetName = (string)((CodePrimitiveExpression)assign.Right).Value;
				else if(expression != null && expression.Expression is CodeMethodInvokeExpression) {
					CodeObjectCreateExpression reader = (CodeObjectCreateExpression)((CodeMethodInvokeExpression)expression.Expression).Parameters[0];
					dataSet.ReadXmlSchema(new StringReader((string)((CodePrimitiveExpression)reader.Parameters[0]).Value));
				}
			}
			return dataSet;
		}
	}
}
