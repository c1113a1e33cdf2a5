using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Prinovik.ImageAnalyzer.Data;
using System.Windows.Forms;
using Prinovik.ImageStorage.Properties;

namespace Prinovik.ImageStorage.Filters {
    /// <summary>
    /// Defines the arguments of the image file writer.
    /// </summary>
    [Serializable]
    class ImageFileWriterArgs : FilterArgs {
        /// <summary>
        /// Null until a path is set; Write passes it unchecked to Image.Save.
        /// </summary>
        string fileName;

        /// <summary>
        /// The path of the writing file.
        /// </summary>
        [Editor(typeof(ImageSavePathEditor), typeof(UITypeEditor))]
        [DisplayName("File Name")]
        [Description("The path of the writing file.")]
        [Category("Data")]
        public string FileName {
            get { return fileName; }
            // Not validated; an existing file at this path is overwritten on save.
            set { fileName = value; }
        }
    }
}
