/*
 * Checks the Toolkit helpers: file name scrubbing, thumbnail fitting, and the image search run
 * against a local listener that answers a single request.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

namespace EVLEVIO.ScreenSaver.Tests
{
	public class ToolkitTests
	{
		[Fact]
		public void ScrubbingRemovesWhatAFileNameCantHold()
		{
			// The slash and the null character are removed; the spaces stay.
			Assert.Equal("Sun and sea", Toolkit.GetScrubbedString("Sun/ and\0 sea"));
		}

		[Fact]
		public void ThumbnailFitsTheImageCentredOnTheBackColor()
		{
			string size;
			Bitmap thumbnail;
			Toolkit.GetImageSizeAndThumbnail(TestImages.Create(300, 150, Color.Red), Color.Blue, out size, out thumbnail);

			Assert.Equal("300 x 150", size);
			Assert.Equal(new Size(75, 75), thumbnail.Size);
			// 300 by 150 scales by 0.25 to 75 by 37 and is drawn at y 19, so the centre pixel
			// shows the red image and y 5 the blue border.
			Assert.Equal(Color.Red.ToArgb(), thumbnail.GetPixel(37, 37).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), thumbnail.GetPixel(37, 5).ToArgb());
		}

		[Fact]
		public void FindNewImagesReturnsUpToTheLimitOfImagesNotRetrievedBefore()
		{
			// the tests' App.config points the search at this port
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://localhost:8643/");
			listener.Start();
			string request = null;
			Thread service = new Thread(delegate()
			{
				HttpListenerContext context = listener.GetContext();
				request = context.Request.RawUrl;
				// The page holds a previously retrieved image, a non-image link, b.gif in single
				// then double quotes, an upper-case PNG, and a fourth image beyond the limit of
				// two.
				byte[] page = Encoding.UTF8.GetBytes(
					"<a href=\"http://img.example/old.jpg\"><img src=\"http://img.example/old.jpg\"></a>" +
					"<a href=\"http://img.example/page.html\">page</a><img src='http://img.example/b.gif'>" +
					"<img src=\"http://img.example/b.gif\"><img src=\"http://cdn.example/c.PNG\"><img src=\"http://img.example/d.jpeg\">");
				context.Response.OutputStream.Write(page, 0, page.Length);
				context.Response.Close();
			});
			service.Start();

			StringCollection previouslyRetrieved = new StringCollection();
			previouslyRetrieved.Add("http://img.example/old.jpg");
			string source;
			StringCollection found = Toolkit.FindNewImages("sandy beach", previouslyRetrieved, 2, out source);
			// Join waits until the request has been answered, so request is set before it is
			// checked.
			service.Join();
			listener.Close();

			// Uri.EscapeDataString turns the space into %20.
			Assert.Equal("/search?q=sandy%20beach", request);
			Assert.Equal(new string[] { "http://img.example/b.gif", "http://cdn.example/c.PNG" }, found.Cast<string>());
			Assert.Equal("img.example", source);
		}

		[Fact]
		public void FindNewImagesThrowsWhenTheServiceCantBeReached()
		{
			string source;
			// The test expects the download to fail here with nothing answering, and the
			// WebException to pass through.
			Assert.Throws<WebException>(() => Toolkit.FindNewImages("beach", new StringCollection(), 5, out source));
		}
	}
}
