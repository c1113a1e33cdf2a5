using System.ComponentModel;
using System.Drawing;
using Prinovik.ImageAnalyzer.Data;
using Prinovik.ImageAnalyzer.Data.Stencils;

namespace Prinovik.ImageStorage.Filters {
    /// <summary>
    /// Defines the behavior of the image file reader.
    /// </summary>
    [Description("This reader inputs data from Image File (BMP, GIF, JPEG, EXIF, PNG, TIFF).")]
    [DisplayName("Image File")]
    [ArgsType(typeof(ImageFileReaderArgs))]
    class ImageFileReader : Reader {

        /// <summary>
        /// Implements the main functions of the reader.
        /// </summary>
        /// <param name="args">The arguments of the filter to be processed.</param>
        /// <returns>The images to be outputted.</returns>
        protected override Image[] Read(FilterArgs args) {
            // The cast assumes the framework passes an ImageFileReaderArgs, as named by ArgsType;
            // other args types throw InvalidCastException. The reader always yields exactly one
            // image.
            return new Image[]{Read((ImageFileReaderArgs)args)};
        }

        /// <summary>
        /// Reads data from a file.
        /// </summary>
        /// <param name="args">The arguments of the filter to be processed.</param>
        /// <returns>The image to be outputted.</returns>
        Image Read(ImageFileReaderArgs args) {
            // Image.FromFile keeps the file locked until the returned image is disposed, and
            // throws if the path is missing or the format is unsupported.
            return Image.FromFile(args.FileName);
        }
    }
}
