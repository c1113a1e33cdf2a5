using System.Drawing;
using System.Windows.Forms;

namespace Prinovik.ImageDisplay.Forms {
	/// <summary>
	/// The window of the Image viewer: it shows the whole image, scaled to fit.
	/// </summary>
	class ImageForm : Form
	{
		public ImageForm()
		{
			Text = "Image";
			BackgroundImageLayout = ImageLayout.Zoom;
		}

		public void Setup(Image image)
		{
			BackgroundImage = image;
			ClientSize = image.Size;
		}
	}

}
