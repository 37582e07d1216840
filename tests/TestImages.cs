/*
 * Writes a single-colour bitmap to the temp folder, named by size and colour so equal arguments
 * reuse one file; the assembly attribute runs tests one at a time, as they share static state and
 * files.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVLEVIO.ScreenSaver.Tests
{
	/// <summary>
	/// Writes plain images for the tests to load.
	/// </summary>
	internal static class TestImages
	{
		public static string Create(int width, int height, Color color)
		{
			string file = Path.Combine(Path.GetTempPath(), string.Format("evlevio-{0}x{1}-{2}.bmp", width, height, color.Name));
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(color);
				}
				bitmap.Save(file, ImageFormat.Bmp);
			}
			return file;
		}
	}
}
