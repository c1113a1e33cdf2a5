/*
 * Two path editors set up the file dialog used to edit a path property. The reading editor offers
 * an all-images entry plus six formats and requires an existing file, while the writing editor
 * offers the six formats and accepts new names.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Prinovik.ImageStorage.Properties;

namespace Prinovik.ImageStorage.Filters {
    class ImageOpenPathEditor : FileNameEditor {

        protected override void InitializeDialog(OpenFileDialog openFileDialog) {
            string[] filters = {
                                   Resources.ImageFilter,
                                   Resources.BmpFilter,
                                   Resources.GifFilter,
                                   Resources.JpegFilter,
                                   Resources.ExifFilter,
                                   Resources.PngFilter,
                                   Resources.TiffFilter
                               };
            // The base setup runs first so the filter, index and title set below replace whatever
            // it assigned.
            base.InitializeDialog(openFileDialog);
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = String.Join("|", filters);
            // FilterIndex is 1-based, so this preselects the first entry, the combined image
            // filter.
            openFileDialog.FilterIndex = 1;
            openFileDialog.Title = "Select Reading File";
        }
    }

    class ImageSavePathEditor : FileNameEditor {

        protected override void InitializeDialog(OpenFileDialog openFileDialog) {
            string[] filters = {
                                   Resources.BmpFilter,
                                   Resources.GifFilter,
                                   Resources.JpegFilter,
                                   Resources.ExifFilter,
                                   Resources.PngFilter,
                                   Resources.TiffFilter
                               };
            base.InitializeDialog(openFileDialog);
            // False lets the user name an output file that does not exist yet.
            openFileDialog.CheckFileExists = false;
            openFileDialog.Filter = String.Join("|", filters);
            // This preselects the fifth filter pair, which is PngFilter if each resource string is
            // one description|pattern pair.
            openFileDialog.FilterIndex = 5;
            openFileDialog.Title = "Select Writing File";
        }

    }

}
