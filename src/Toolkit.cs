using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Shared helpers for files, images and the image search.
	/// </summary>
	public static class Toolkit
	{
		private const int THUMBNAIL_SIZE = 75;

		/// <summary>
		/// Returns the screensaver's folder in the user's documents, creating it when missing.
		/// </summary>
		public static string GetHomeDirectory()
		{
			string home = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Places I'd Rather Be");
			Directory.CreateDirectory(home);
			return home;
		}

		/// <summary>
		/// Returns the string without the characters that a file name can't hold.
		/// </summary>
		public static string GetScrubbedString(string s)
		{
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				s = s.Replace(c.ToString(), "");
			}
			return s;
		}

		/// <summary>
		/// Returns the size of an image ("W x H") and a thumbnail of it, scaled to fit
		/// and centered on the back color.  The file is not kept open.
		/// </summary>
		public static void GetImageSizeAndThumbnail(string file, Color backColor, out string size, out Bitmap thumbnail)
		{
			using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
			{
				size = string.Format("{0} x {1}", image.Width, image.Height);

				double scale = Math.Min((double)THUMBNAIL_SIZE / image.Width, (double)THUMBNAIL_SIZE / image.Height);
				int width = (int)(image.Width * scale);
				int height = (int)(image.Height * scale);

				thumbnail = new Bitmap(THUMBNAIL_SIZE, THUMBNAIL_SIZE);
				using (Graphics g = Graphics.FromImage(thumbnail))
				{
					g.Clear(backColor);
					g.DrawImage(image, (THUMBNAIL_SIZE - width) / 2, (THUMBNAIL_SIZE - height) / 2, width, height);
				}
			}
		}

		/// <summary>
		/// Asks the image search service (the ImageSearchUrl setting) for the phrase and returns
		/// the image addresses on its result page that were not retrieved before, at most
		/// imagesToDownload of them.  source is the host of the first one.
		/// </summary>
		public static StringCollection FindNewImages(string phrase, StringCollection previouslyRetrieved, int imagesToDownload, out string source)
		{
			string url = string.Format(ConfigurationManager.AppSettings["ImageSearchUrl"], Uri.EscapeDataString(phrase));
			string page;
			try
			{
				page = new WebClient().DownloadString(url);
			}
			catch (WebException e)
			{
				//Mono hands the ThreadAbortException of a cancelled search on inside a WebException
				if (e.InnerException is ThreadAbortException)
					throw e.InnerException;
				throw;
			}

			StringCollection images = new StringCollection();
			foreach (Match match in Regex.Matches(page, @"https?://[^""'<>\s]+\.(jpe?g|gif|png|bmp)", RegexOptions.IgnoreCase))
			{
				if (images.Count >= imagesToDownload)
					break;
				if (!images.Contains(match.Value) && !previouslyRetrieved.Contains(match.Value))
					images.Add(match.Value);
			}

			source = images.Count > 0 ? new Uri(images[0]).Host : string.Empty;
			return images;
		}
	}
}
