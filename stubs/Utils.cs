// Stand-in for the utility library of the same maker (which can't be had here): image
// collections, built on System.Drawing.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;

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
		public ImageCollectionStreamer ImageStream { get { return new ImageCollectionStreamer(this); } }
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
