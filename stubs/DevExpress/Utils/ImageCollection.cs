// Stands in for DevExpress DevExpress.Utils.ImageCollection and ImageCollectionStreamer: a list
// of images that labels pick from by index; the streamer carries the images from a resx.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageCollectionImages images = new ImageCollectionImages();

        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public ImageCollectionImages Images { get { return images; } }

        /// <summary>Set by the designer code from the resx.</summary>
        public ImageCollectionStreamer ImageStream
        {
            set
            {
                images.Clear();
                if (value != null) images.AddRange(value.Images);
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class ImageCollectionImages : List<Image>
    {
        /// <summary>The names are not used.</summary>
        public void SetKeyName(int index, string name)
        {
        }
    }

    /// <summary>The images of an ImageCollection as a resx value: text of base64 PNGs separated by ';'.</summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        internal readonly List<Image> Images = new List<Image>();
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null) return base.ConvertFrom(context, culture, value);
            ImageCollectionStreamer streamer = new ImageCollectionStreamer();
            foreach (string part in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                streamer.Images.Add(Image.FromStream(new MemoryStream(Convert.FromBase64String(part.Trim()))));
            }
            return streamer;
        }
    }
}
