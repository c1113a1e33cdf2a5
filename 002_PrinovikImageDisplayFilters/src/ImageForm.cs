using System.Drawing;
using System.Windows.Forms;

namespace Prinovik.ImageDisplay.Forms {
	/// <summary>
	/// The window of the Image viewer: it shows the whole image, scaled to fit.
	/// </summary>
	class ImageForm : Form
	{
		readonly PictureBox pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

		public ImageForm()
		{
			Text = "Image";
			Controls.Add(pictureBox);
		}

		public void Setup(Image image)
		{
			pictureBox.Image = image;
			ClientSize = image.Size;
		}
	}

}
