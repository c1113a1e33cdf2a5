using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Prinovik.ImageAnalyzer.Data;
using Prinovik.ImageAnalyzer.Data.Stencils;

namespace Prinovik.ImageStorage.Filters {
    /// <summary>
    /// Defines the behavior of the image file writer.
    /// </summary>
    [Description("This writer outputs data to Image File (BMP, GIF, JPEG, EXIF, PNG, TIFF).")]
    [DisplayName("Image File")]
    [ArgsType(typeof(ImageFileWriterArgs))]
    class ImageFileWriter : Writer {

        /// <summary>
        /// Implements the main functions of the writer.
        /// </summary>
        /// <param name="args">The arguments of the filter to be processed.</param>
        /// <param name="data">The images to be processed.</param>
        protected override void Write(FilterArgs args, Image[] data) {
            // Only the first image is written; an empty array throws IndexOutOfRangeException, and
            // extra images are ignored.
            Write((ImageFileWriterArgs)args, data[0]);
        }

        /// <summary>
        /// Writes data into a file.
        /// </summary>
        /// <param name="args">The arguments of the filter to be processed.</param>
        /// <param name="image">The image to be processed.</param>
        void Write(ImageFileWriterArgs args, Image image) {
            // The encoder that lists the file's extension writes it; for any other extension this
            // Save overload picks the format from the image's raw format, falling back to PNG.
            string pattern = ("*" + Path.GetExtension(args.FileName)).ToUpperInvariant();
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FilenameExtension.Split(';').Contains(pattern));
            if (codec == null) {
                image.Save(args.FileName);
            } else {
                image.Save(args.FileName, codec, null);
            }
        }
    }
}
