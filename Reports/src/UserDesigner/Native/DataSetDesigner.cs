/*
 * Design-time designer for DataSet components. After the base filtering, it replaces the Tables,
 * Relations and Namespace property descriptors with copies that are not browsable and are hidden
 * from designer serialization, so these properties leave both the property grid and the generated
 * code.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Data;



namespace DevExpress.XtraReports.UserDesigner.Native
{
	using System;
	
	using DevExpress.Utils;

	public class DataSetDesigner : ComponentDesigner
	{
		protected override void PreFilterProperties(System.Collections.IDictionary properties) 
		{
			base.PreFilterProperties (properties);

			// One attribute array is shared by all three replacement descriptors.
			Attribute [] attrs = new Attribute[] { BrowsableAttribute.No, DesignerSerializationVisibilityAttribute.Hidden};
			properties["Tables"] = TypeDescriptor.CreateProperty(typeof(DataSet), (PropertyDescriptor)properties["Tables"], attrs);
			properties["Relations"] = TypeDescriptor.CreateProperty(typeof(DataSet), (PropertyDescriptor)properties["Relations"], attrs);
			properties["Namespace"] = TypeDescriptor.CreateProperty(typeof(DataSet), (PropertyDescriptor)properties["Namespace"], attrs);

		}
	}
}
