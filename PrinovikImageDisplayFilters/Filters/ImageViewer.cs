/*
 * Plugs ImageForm into DialogViewer, so the single shared dialog is an ImageForm, and Setup just
 * passes it the image to display.
 */
using System.Drawing;
using System.ComponentModel;

using Prinovik.ImageAnalyzer.Data.Stencils;
using Prinovik.ImageAnalyzer.Data;
using Prinovik.ImageDisplay.Forms;

namespace Prinovik.ImageDisplay.Filters {
	[System.ComponentModel.Description("This viewer shows image.")]
	[System.ComponentModel.DisplayName("Image")]

	class ImageViewer : DialogViewer<ImageForm>
	{
		protected override void Setup(ViewerArgs args, Image image, ImageForm dialog)
		{
			dialog.Setup(image);
		}
	}

}
