using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Property grid file picker for image files.
	/// </summary>
	public class ImageFileNameEditor : FileNameEditor
	{
		protected override void InitializeDialog(OpenFileDialog openFileDialog)
		{
			base.InitializeDialog(openFileDialog);
			openFileDialog.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.tif";
			openFileDialog.Title = "Select Image";
		}
	}

	/// <summary>
	/// Property grid file picker for sound files.
	/// </summary>
	public class SoundFileNameEditor : FileNameEditor
	{
		protected override void InitializeDialog(OpenFileDialog openFileDialog)
		{
			base.InitializeDialog(openFileDialog);
			openFileDialog.Filter = "Sound Files|*.wav;*.mid;*.mp3";
			openFileDialog.Title = "Select Sound";
		}
	}
}
