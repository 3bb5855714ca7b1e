/*
 * Pairs writing and reading of properties through an XRSerializer, and adds a read-only
 * non-generic IList property.
 */
using System.Collections;
namespace DevExpress.XtraReports.Serialization {
	public interface IXRSerializable {
		void SerializeProperties(XRSerializer serializer);
		void DeserializeProperties(XRSerializer serializer);
		IList SerializableObjects { get; }
	}
}
