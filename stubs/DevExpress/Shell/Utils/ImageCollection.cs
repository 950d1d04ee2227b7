// Stand-in for DevExpress: a keyed list of images. The designers' ImageStream (a DevExpress binary blob in the resx)
// is kept but carries no images here; SetKeyName on a missing index just records the key.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>What a designer's ImageStream resource is cast to.</summary>
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollectionImages
    {
        private readonly List<Image> images = new List<Image>();
        private readonly List<string> keys = new List<string>();

        public int Count => images.Count;

        public Image this[int index] => index >= 0 && index < images.Count ? images[index] : null;

        public Image this[string key]
        {
            get
            {
                int index = keys.IndexOf(key);
                return this[index];
            }
        }

        public int Add(Image image)
        {
            return Add(image, null);
        }

        public int Add(Image image, string key)
        {
            images.Add(image);
            EnsureKeys(images.Count);
            keys[images.Count - 1] = key;
            return images.Count - 1;
        }

        internal void Insert(int index, Image image, string key)
        {
            if (index < 0 || index > images.Count) index = images.Count;
            EnsureKeys(images.Count);
            images.Insert(index, image);
            keys.Insert(index, key);
        }

        public void SetKeyName(int index, string key)
        {
            EnsureKeys(index + 1);
            keys[index] = key;
        }

        private void EnsureKeys(int count)
        {
            while (keys.Count < count) keys.Add(null);
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);
        public DefaultBoolean IsDpiAware { get; set; }

        public ImageCollectionStreamer ImageStream { get; set; }

        public void InsertImage(Image image, string name, System.Type resourceType, int index)
        {
            Images.Insert(index, image, name);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
