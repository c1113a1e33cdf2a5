/*
 * Shows the first image of each View call in one form of type T, kept in a static field that every
 * viewer with the same T shares and reuses until the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prinovik.ImageAnalyzer.Data.Stencils;
using Prinovik.ImageDisplay.Forms;
using Prinovik.ImageAnalyzer.Data;

namespace Prinovik.ImageDisplay.Filters {
	[ArgsType(typeof(DialogViewerArgs))]
	[System.ComponentModel.DisplayName("Dialog")]
	[System.ComponentModel.Description("This viewer shows image.")]

	abstract class DialogViewer<T> : Viewer
		where T : Form, new()
	{

		static T dialog = null;

		static void RemoveDialog(object sender, FormClosedEventArgs e)
		{
			// The next View call then builds a new form.
			dialog = null;
		}

		protected abstract void Setup(ViewerArgs args, Image image, T dialog);

		protected override void View(ViewerArgs args, Image[] data)
		{
			if (dialog == null)
			{
				dialog = new T();
				dialog.FormClosed += RemoveDialog;
				dialog.Load += OnLoaded;
			}
			// Only data[0] is used, so an empty array throws here.
			Setup(args, data[0], dialog);
			if (((DialogViewerArgs)args).IsModal)
				dialog.ShowDialog();
		}

		public override void Complete(Exception error)
		{
			base.Complete(error);
			// Nothing is shown after a failed run, or after a modal form has already closed.
			if (error == null && dialog != null)
			{
				dialog.Show();
				dialog.Select();
			}
		}

		protected DialogViewer()
		{
			
		}

		void OnLoaded(object sender, EventArgs e)
		{
			ReportProgress(50);

		}



	
	}

}
