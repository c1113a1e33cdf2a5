using System.ComponentModel;
using System.Drawing;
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
            // This Save overload picks the format from the image's raw format, not the file
            // extension, falling back to PNG when none applies.
            image.Save(args.FileName);
        }
    }
}
