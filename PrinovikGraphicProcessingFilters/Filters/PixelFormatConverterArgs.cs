/*
 * Holds the target pixel format read by the converter filter. The field starts at Format32bppArgb,
 * which matches the DefaultValue attribute, so that value counts as unchanged.
 */
using System;
using Prinovik.ImageAnalyzer.Data;
using System.ComponentModel;
using System.Drawing.Imaging;

namespace Prinovik.GraphicProcessing.Filters
{
    [Serializable]
    class PixelFormatConverterArgs : FilterArgs
    {
        #region Format

        [DefaultValue(typeof(PixelFormat), "Format32bppArgb")]
        [Category("Data")]
        [DisplayName("Format")]
        [Description("The format of the image.")]
        public PixelFormat Format
        {
            get { return this.format; }
            set { this.format = value; }
        }
        private PixelFormat format = PixelFormat.Format32bppArgb;

        #endregion
    }
}
