using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Property grid file picker: shows the open file dialog that InitializeDialog
	/// sets up (Mono's FileNameEditor shows none).
	/// </summary>
	public abstract class FilteredFileNameEditor : FileNameEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				this.InitializeDialog(openFileDialog);
				return openFileDialog.ShowDialog() == DialogResult.OK ? openFileDialog.FileName : value;
			}
		}
	}

	/// <summary>
	/// Property grid file picker for image files.
	/// </summary>
	public class ImageFileNameEditor : FilteredFileNameEditor
	{
		protected override void InitializeDialog(OpenFileDialog openFileDialog)
		{
			openFileDialog.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.tif";
			openFileDialog.Title = "Select Image";
		}
	}

	/// <summary>
	/// Property grid file picker for sound files.
	/// </summary>
	public class SoundFileNameEditor : FilteredFileNameEditor
	{
		protected override void InitializeDialog(OpenFileDialog openFileDialog)
		{
			openFileDialog.Filter = "Sound Files|*.wav;*.mid;*.mp3";
			openFileDialog.Title = "Select Sound";
		}
	}
}
