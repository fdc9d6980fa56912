// Stands in for DevExpress DevExpress.Utils.ImageCollection and ImageCollectionStreamer: a list
// of images that labels pick from by index; the streamer carries the images through a resx.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;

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

        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(images); }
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
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }
    }

    /// <summary>
    /// The images of an ImageCollection as a resx value: serializable, or written as text (the
    /// images as base64 PNG, separated by ';').
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer : ISerializable
    {
        private readonly List<Image> images = new List<Image>();

        public ImageCollectionStreamer(IEnumerable<Image> images)
        {
            this.images.AddRange(images);
        }

        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
        {
            images.AddRange(Parse(info.GetString("Images")));
        }

        public List<Image> Images { get { return images; } }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Images", ToString());
        }

        public override string ToString()
        {
            List<string> parts = new List<string>();
            foreach (Image image in images)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    parts.Add(Convert.ToBase64String(ms.ToArray()));
                }
            }
            return string.Join(";", parts);
        }

        internal static List<Image> Parse(string text)
        {
            List<Image> list = new List<Image>();
            foreach (string part in (text ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Add(Image.FromStream(new MemoryStream(Convert.FromBase64String(part.Trim()))));
            }
            return list;
        }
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
            if (text != null) return new ImageCollectionStreamer(ImageCollectionStreamer.Parse(text));
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is ImageCollectionStreamer) return value.ToString();
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
