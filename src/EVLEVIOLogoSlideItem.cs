/*
 * Supplies a picture slide item preset to a logo image that drifts diagonally down-right at speed
 * 25, with one image file shared by every instance.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.IO;

using EVLEVIO.ScreenSaver;


namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Returns a picture slide item that initializes with the logo image
	/// </summary>
	[Serializable()]
	public class EVLEVIOLogoSlideItem : ImageSlideItem
	{
		private static string _filename;
		static EVLEVIOLogoSlideItem()
		{
			_filename = Path.Combine(Toolkit.GetHomeDirectory(),"EVLEVIOLogo.GIF");
			// The embedded GIF is extracted only when the file is missing, so an existing copy in
			// the home directory is kept. The static constructor runs before any instance exists,
			// so _filename is set before it is passed to the base constructor.
			if (!File.Exists(_filename))
			{
				using (Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("EVLEVIO.ScreenSaver.EVLEVIOLogo.GIF"))
				using (Bitmap b = new Bitmap(stream))
				{
					b.Save(_filename);
				}
			}
		}
		public EVLEVIOLogoSlideItem():base(_filename)
		{
			this.Direction = EVLEVIO.ScreenSaver.Direction.DiagonalDownRight;
			this.Speed = 25;
		}

		public EVLEVIOLogoSlideItem(SerializationInfo info, StreamingContext context):base(info, context)
		{

		}
	}
}
