using System;
using Prinovik.ImageAnalyzer.Data;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing;

namespace Prinovik.GraphicProcessing.Filters
{
    [ArgsType(typeof(PixelFormatConverterArgs))]
    [DisplayName("Pixel Format")]
    [Description("This filter converts pixel format.")]
    [Category("Converter")]
    class PixelFormatConverter : Filter
    {
        #region Filter

        protected override Image[] Process(FilterArgs args, Image[] data)
        {
            // Only the first input image is converted; any further inputs are ignored.
            return new[] { Convert((PixelFormatConverterArgs)args, data[0]) };
        }

        #endregion

        private Image Convert(PixelFormatConverterArgs args, Image image)
        {
            var bitmap = new Bitmap(image.Width, image.Height, args.Format);
            using (var g = Graphics.FromImage(bitmap))
            {
                // Drawing onto a new bitmap of the requested format performs the conversion; the
                // rectangle keeps the pixel size whatever the image's resolution.
                // Graphics.FromImage throws for indexed target formats, so those cannot be used
                // here.
                g.DrawImage(image, new Rectangle(Point.Empty, image.Size));
            }
            return bitmap;
        }
    }
}
