using System;
using System.ComponentModel;
using System.Drawing.Design;
using Prinovik.ImageAnalyzer.Data;

namespace Prinovik.ImageStorage.Filters {
    /// <summary>
    /// Defines the arguments of the image file reader.
    /// </summary>
    [Serializable]
    class ImageFileReaderArgs : FilterArgs {
        /// <summary>
        /// Null until a path is set; Read passes it unchecked to Image.FromFile.
        /// </summary>
        string fileName;

        /// <summary>
        /// The path of the reading file.
        /// </summary>
        [Editor(typeof(ImageOpenPathEditor), typeof(UITypeEditor))]
        [DisplayName("File Name")]
        [Description("The path of the reading file.")]
        [Category("Data")]
        public string FileName {
            get { return fileName; }
            // No validation here; the open dialog checks existence, but typed paths are not
            // checked.
            set { fileName = value; }
        }
    }
}
