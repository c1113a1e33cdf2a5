/*
 * Runs each plug-in filter straight through Filter.Execute, as the example host does, but with no
 * host and no command line. Filled builds small solid bitmaps, and both the processing tests and
 * the storage tests use it. The storage tests write files in the temp folder and read them back.
 * The display test checks that the viewer's window depends on the error that Complete gets and on
 * whether a window is already open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Prinovik.GraphicProcessing.Filters;
using Prinovik.ImageAnalyzer.Data;
using Prinovik.ImageDisplay.Filters;
using Prinovik.ImageDisplay.Forms;
using Prinovik.ImageStorage.Filters;
using Prinovik.ImageStorage.Properties;
using Xunit;

namespace Prinovik.Tests
{
    public class GraphicProcessingTests
    {
        /// <summary>
        /// Expects one progress report per row. Five rows give five values ending at 100, and a
        /// single row gives only 100.
        /// </summary>
        [Theory]
        [InlineData(5, new[] { 0, 25, 50, 75, 100 })]
        [InlineData(1, new[] { 100 })]
        public void GrayscaleWeighsColourKeepsAlphaAndReportsEachRow(int height, int[] progress)
        {
            var input = Filled(1, height, Color.FromArgb(128, 255, 200, 50));
            var filter = new GrayscaleFilter();
            var reported = new List<int>();
            filter.ProgressChanged += (sender, e) => reported.Add(e.ProgressPercentage);

            var output = (Bitmap)filter.Execute(new FilterArgs(), new Image[] { input })[0];

            // The last row is checked so the whole image must be processed. The expected 199 fits
            // the usual luma weights: 0.299×255 + 0.587×200 + 0.114×50 = 199.3, while alpha 128 is
            // kept.
            Assert.Equal(Color.FromArgb(128, 199, 199, 199), output.GetPixel(0, height - 1));
            Assert.Equal(progress, reported);
        }

        [Fact]
        public void PixelFormatConverterConvertsToChosenFormatKeepingPixels()
        {
            var input = Filled(3, 2, Color.FromArgb(10, 120, 230));
            var args = new PixelFormatConverterArgs { Format = PixelFormat.Format24bppRgb };

            var output = (Bitmap)new PixelFormatConverter().Execute(args, new Image[] { input })[0];
            // Args left at their defaults are expected to give 32bpp ARGB output.
            var byDefault = new PixelFormatConverter().Execute(new PixelFormatConverterArgs(), new Image[] { input })[0];

            Assert.Equal(PixelFormat.Format24bppRgb, output.PixelFormat);
            // The input is opaque, because FromArgb with three values sets alpha to 255, so
            // dropping to 24bpp should leave the pixel equal.
            Assert.Equal(input.GetPixel(2, 1), output.GetPixel(2, 1));
            Assert.Equal(PixelFormat.Format32bppArgb, byDefault.PixelFormat);
        }

        /// <summary>
        /// new Bitmap(width, height) is 32bpp ARGB, and SetPixel is slow but fine at these tiny
        /// sizes.
        /// </summary>
        internal static Bitmap Filled(int width, int height, Color color)
        {
            var bitmap = new Bitmap(width, height);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    bitmap.SetPixel(x, y, color);
            return bitmap;
        }
    }

    public class ImageStorageTests
    {
        [Fact]
        public void WriterSavesWhatReaderReadsBack()
        {
            // A Guid name keeps separate runs from using the same file.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            var image = GraphicProcessingTests.Filled(4, 3, Color.FromArgb(200, 30, 90, 160));
            new ImageFileWriter().Execute(new ImageFileWriterArgs { FileName = path }, new Image[] { image });

            var read = (Bitmap)new ImageFileReader().Execute(new ImageFileReaderArgs { FileName = path }, new Image[0]).Single();

            Assert.Equal(image.Size, read.Size);
            // The pixel has alpha 200, so the round trip must keep transparency.
            Assert.Equal(image.GetPixel(3, 2), read.GetPixel(3, 2));

            // The same image saved with a .bmp extension must come back as BMP, so the writer is
            // expected to choose the format from the extension.
            var bmpPath = Path.ChangeExtension(path, ".bmp");
            new ImageFileWriter().Execute(new ImageFileWriterArgs { FileName = bmpPath }, new Image[] { image });
            Assert.Equal(ImageFormat.Bmp, Image.FromFile(bmpPath).RawFormat);
        }

        [Fact]
        public void ReaderThrowsForMissingFile()
        {
            var args = new ImageFileReaderArgs { FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png") };
            Assert.Throws<FileNotFoundException>(() => new ImageFileReader().Execute(args, new Image[0]));
        }

        [Fact]
        public void EachDialogFilterIsALabelAndPatternsPair()
        {
            // Each string must suit a file dialog's Filter: a label and patterns split by '|',
            // with patterns split by ';'.
            foreach (var filter in new[] { Resources.ImageFilter, Resources.BmpFilter, Resources.GifFilter, Resources.JpegFilter, Resources.ExifFilter, Resources.PngFilter, Resources.TiffFilter })
            {
                var pair = filter.Split('|');
                Assert.Equal(2, pair.Length);
                Assert.All(pair[1].Split(';'), pattern => Assert.StartsWith("*.", pattern));
            }
        }
    }

    public class ImageDisplayTests
    {
        [Fact]
        public void ViewerShowsOneWindowAfterSuccessAndANewOneOnceClosed()
        {
            var image = new Bitmap(5, 4);
            var viewer = new ImageViewer();
            viewer.Execute(new DialogViewerArgs(), new Image[] { image });
            viewer.Complete(new Exception());
            // A form may exist after a failed run, but none may be visible.
            Assert.DoesNotContain(Application.OpenForms.OfType<ImageForm>(), form => form.Visible);

            viewer.Complete(null);
            var first = Assert.Single(Application.OpenForms.OfType<ImageForm>());
            Assert.True(first.Visible);
            Assert.Same(image, first.BackgroundImage);

            // Closing the first window must let the next successful run open a new form.
            first.Close();
            viewer.Execute(new DialogViewerArgs(), new Image[] { image });
            viewer.Complete(null);
            var second = Assert.Single(Application.OpenForms.OfType<ImageForm>());
            Assert.NotSame(first, second);
            // Closing the form keeps Application.OpenForms empty for later tests.
            second.Close();
        }
    }
}
