/*
 * Gives the designer serialization manager one shared DataSetSerializer for DataSet objects; the
 * serializer is created once, with the provider.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Data;

namespace DevExpress.XtraReports.UserDesigner.Native {

	public class DataSetSerializationProvider : IDesignerSerializationProvider {
		private object serializer;

		public DataSetSerializationProvider() {
			serializer = new DataSetSerializer();
		}

		public object GetSerializer(IDesignerSerializationManager manager, object currentSerializer, Type objectType, Type serializerType) {
			// Equals matches only the exact DataSet type, so a null type or a typed DataSet
			// subclass gets null.
			if(objectType == null || !objectType.Equals(typeof(DataSet)))
				return null;
			return serializer;
		}
	}
}
