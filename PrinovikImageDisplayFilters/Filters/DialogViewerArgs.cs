/*
 * Viewer settings with one serializable flag, IsModal, which DialogViewer reads to decide whether
 * View blocks on ShowDialog; it defaults to false.
 */
using System;

namespace Prinovik.ImageDisplay.Filters {
	[Serializable()]
	public class DialogViewerArgs : Prinovik.ImageAnalyzer.Data.Stencils.ViewerArgs {
		bool isModal = false;
		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DisplayName("IsModal")]
		[System.ComponentModel.Description("The modal state of the window.")]
		public bool IsModal {
			get { return isModal; }
			set { isModal = value; }
		}
	}
}
