/*
 * Converts the first input image to grayscale. It writes the weighted sum of each pixel's red,
 * green and blue into all three channels of a new bitmap of the same size and keeps the pixel's
 * alpha. Progress is reported once per row.
 */
using Prinovik.ImageAnalyzer.Data;
using System.Drawing;
using System.ComponentModel;

namespace Prinovik.GraphicProcessing.Filters
{
    [DisplayName("Grayscale")]
    [Description("This filter converts to grayscale.")]
    class GrayscaleFilter : Filter
    {
        protected override Image[] Process(FilterArgs args, Image[] data)
        {
            return new Image[] { this.Process((Bitmap)data[0]) };
        }

        private Bitmap Process(Bitmap bitmap)
        {
            using (Bitmap32bppArgb src = new Bitmap32bppArgb(bitmap))
            using (Bitmap32bppArgb dst = new Bitmap32bppArgb(new Bitmap(bitmap.Width, bitmap.Height)))
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    // Progress scales from 0 on the first row to 100 on the last: with height 5,
                    // row 2 gives 200/4 = 50. A one-row image reports 100 directly, which avoids
                    // dividing by zero.
                    base.ReportProgress(bitmap.Height > 1 ? (y * 100) / (bitmap.Height - 1) : 100);
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        Color color = src.GetPixel(x, y);
                        int g = (int)(0.298912 * color.R + 0.586611 * color.G + 0.114478 * color.B);
                        dst.SetPixel(x, y, Color.FromArgb(color.A, g, g, g));
                    }
                }
                return dst.Bitmap;
            }
        }

    }
}
