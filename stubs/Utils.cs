// Stand-in for the utility library of the same maker (which can't be had here): image
// collections, appearances, layout serialization and the licence provider, built on
// System.Drawing and System.Xml.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.Utils {
	public class Images : CollectionBase {
		public Image this[int index] { get { return (Image)List[index]; } }
		public int Add(Image image) {
			return List.Add(image);
		}
	}
	/// <summary>
	/// A list of images that bars and menus show by index.
	/// </summary>
	public class ImageCollection : Component {
		Images images = new Images();

		public Images Images { get { return images; } }
		/// <summary>
		/// The images in stored form; setting it takes the images of the stored collection.
		/// </summary>
		public ImageCollectionStreamer ImageStream {
			get { return new ImageCollectionStreamer(this); }
			set {
				if(value == null || value.Collection == this)
					return;
				images.Clear();
				foreach(Image image in value.Collection.Images)
					images.Add(image);
			}
		}
	}
	/// <summary>
	/// The form in which an image collection is stored.
	/// </summary>
	public class ImageCollectionStreamer {
		ImageCollection collection;

		public ImageCollectionStreamer(ImageCollection collection) {
			this.collection = collection;
		}
		public ImageCollection Collection { get { return collection; } }
	}
	public class ImageCollectionHelper {
		public static ImageCollection CreateVoidImageCollection() {
			return new ImageCollection();
		}
		/// <summary>
		/// Cuts the strip embedded in the assembly under a name ending with resourceName into
		/// 16 x 16 images and adds them.
		/// </summary>
		public static void AddImagesToCollectionFromResources(ImageCollection collection, string resourceName, Assembly assembly) {
			foreach(string name in assembly.GetManifestResourceNames()) {
				if(!name.EndsWith(resourceName))
					continue;
				using(Stream stream = assembly.GetManifestResourceStream(name))
				using(Bitmap strip = new Bitmap(stream)) {
					for(int x = 0; x + 16 <= strip.Width; x += 16)
						collection.Images.Add(strip.Clone(new Rectangle(x, 0, 16, 16), strip.PixelFormat));
				}
			}
		}
	}
}
namespace DevExpress.Utils {
	/// <summary>
	/// The colors and font something is drawn with.
	/// </summary>
	public class AppearanceObject {
		Font font = Control.DefaultFont;
		Color foreColor = SystemColors.WindowText;
		Color backColor = SystemColors.Window;

		public Font Font { get { return font; } set { font = value; } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; } }
		public Color BackColor { get { return backColor; } set { backColor = value; } }
	}
}
namespace DevExpress.Utils.Serializing {
	public enum XtraSerializationVisibility { Visible, Hidden }
	/// <summary>
	/// Marks a property that a layout keeps; a Hidden one is not kept.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class XtraSerializablePropertyAttribute : Attribute {
		XtraSerializationVisibility visibility;

		public XtraSerializablePropertyAttribute() : this(XtraSerializationVisibility.Visible) {
		}
		public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility) {
			this.visibility = visibility;
		}
		public XtraSerializationVisibility Visibility { get { return visibility; } }
	}
	/// <summary>
	/// Writes the serializable properties of a list of objects to an XML file, one element an
	/// object, and reads them back into the objects in the same places.
	/// </summary>
	public class XtraSerializer {
		static PropertyDescriptorCollection GetProperties(object obj) {
			ArrayList properties = new ArrayList();
			foreach(PropertyDescriptor property in TypeDescriptor.GetProperties(obj)) {
				XtraSerializablePropertyAttribute attribute = (XtraSerializablePropertyAttribute)property.Attributes[typeof(XtraSerializablePropertyAttribute)];
				if(attribute != null && attribute.Visibility != XtraSerializationVisibility.Hidden)
					properties.Add(property);
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])properties.ToArray(typeof(PropertyDescriptor)));
		}
		public bool SerializeObjects(IEnumerable objects, string path) {
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("Layout");
			document.AppendChild(root);
			foreach(object obj in objects) {
				XmlElement element = document.CreateElement("Item");
				foreach(PropertyDescriptor property in GetProperties(obj))
					element.SetAttribute(property.Name, property.Converter.ConvertToInvariantString(property.GetValue(obj)));
				root.AppendChild(element);
			}
			document.Save(path);
			return true;
		}
		public void DeserializeObjects(IEnumerable objects, string path) {
			XmlDocument document = new XmlDocument();
			document.Load(path);
			IEnumerator elements = document.DocumentElement.ChildNodes.GetEnumerator();
			foreach(object obj in objects) {
				if(!elements.MoveNext())
					return;
				XmlElement element = (XmlElement)elements.Current;
				foreach(PropertyDescriptor property in GetProperties(obj)) {
					if(element.HasAttribute(property.Name))
						property.SetValue(obj, property.Converter.ConvertFromInvariantString(element.GetAttribute(property.Name)));
				}
			}
		}
	}
}
namespace DevExpress.Utils.About {
	/// <summary>
	/// The licence provider of the report designer's components. There is no licence server
	/// here: it refuses every request.
	/// </summary>
	public class DXXtraReportLicenseProvider : LicenseProvider {
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) {
			if(allowExceptions)
				throw new LicenseException(type, instance, "No licence is available for " + type.Name + ".");
			return null;
		}
	}
}
