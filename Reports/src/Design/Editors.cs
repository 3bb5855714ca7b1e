using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// Picks an image file's name.
	/// </summary>
	public class ImageFileNameEditor : FileNameEditor {
		protected override void InitializeDialog(OpenFileDialog openFileDialog) {
			base.InitializeDialog(openFileDialog);
			openFileDialog.Filter = "Image files|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico;*.emf;*.wmf|All files|*.*";
		}
	}
	/// <summary>
	/// Offers the reports in the design container.
	/// </summary>
	public class ReportSourceConverter : ReferenceConverter {
		public ReportSourceConverter() : base(typeof(XtraReport)) {
		}
	}
	/// <summary>
	/// Offers the data adapters in the design container.
	/// </summary>
	public class DataAdapterConverter : ReferenceConverter {
		public DataAdapterConverter() : base(typeof(IDataAdapter)) {
		}
	}
	/// <summary>
	/// Offers the data members of the edited object's data source.
	/// </summary>
	public class DataMemberTypeConverter : StringConverter {
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			return true;
		}
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			return new StandardValuesCollection(GetDataMembers(context));
		}
		/// <summary>
		/// The lists under the "DataSource" of the context's instance, by their full paths.
		/// </summary>
		internal static ArrayList GetDataMembers(ITypeDescriptorContext context) {
			ArrayList members = new ArrayList();
			PropertyDescriptor dataSourceProperty = context != null && context.Instance != null ? TypeDescriptor.GetProperties(context.Instance)["DataSource"] : null;
			object dataSource = dataSourceProperty != null ? dataSourceProperty.GetValue(context.Instance) : null;
			if(dataSource != null)
				AddDataMembers(members, dataSource, string.Empty, 0);
			return members;
		}
		static void AddDataMembers(ArrayList members, object dataSource, string dataMember, int depth) {
			foreach(PropertyDescriptor property in DataMemberHelper.GetItemProperties(dataSource, dataMember)) {
				if(!typeof(IList).IsAssignableFrom(property.PropertyType) && !typeof(IListSource).IsAssignableFrom(property.PropertyType))
					continue;
				string member = dataMember.Length > 0 ? dataMember + "." + property.Name : property.Name;
				members.Add(member);
				if(depth < 3)
					AddDataMembers(members, dataSource, member, depth + 1);
			}
		}
	}
	/// <summary>
	/// Drops down the data members of the edited object's data source.
	/// </summary>
	public class DataMemberListEditor : UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.DropDown;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IWindowsFormsEditorService editorService = provider != null ? (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) : null;
			if(editorService == null)
				return value;
			ListBox listBox = new ListBox();
			listBox.Items.AddRange(DataMemberTypeConverter.GetDataMembers(context).ToArray());
			listBox.SelectedItem = value;
			listBox.Click += delegate { editorService.CloseDropDown(); };
			editorService.DropDownControl(listBox);
			return listBox.SelectedItem != null ? listBox.SelectedItem : value;
		}
	}
	/// <summary>
	/// Edits the watermark's text as multiline text.
	/// </summary>
	public class XRWatermarkEditor : UITypeEditor {
		MultilineStringEditor editor = new MultilineStringEditor();

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return editor.GetEditStyle(context);
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			XRWatermark watermark = (XRWatermark)value;
			watermark.Text = (string)editor.EditValue(context, provider, watermark.Text);
			return watermark;
		}
	}
	/// <summary>
	/// Shows a design binding as its data member, "(none)" when it is unbound.
	/// </summary>
	public class DesignBindingConverter : TypeConverter {
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			DesignBinding binding = value as DesignBinding;
			if(destinationType == typeof(string) && binding != null)
				return binding.IsNull ? "(none)" : binding.DataMember;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
