// Stand-in for the internet image search that the screensaver's settings window asks.
// It serves the pictures in its images folder on this machine: a search answers a result
// page that links the images whose file names hold a word of the phrase, and an image
// request answers that file.  The screensaver's ImageSearchUrl setting points here.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ImageSearch
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string prefix = args.Length > 0 ? args[0] : "http://localhost:8642/";
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images");

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Console.WriteLine("Image search stand-in listening on " + prefix);

			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				HttpListenerRequest request = context.Request;
				HttpListenerResponse response = context.Response;
				byte[] body;

				if (request.Url.AbsolutePath == "/search")
				{
					StringBuilder page = new StringBuilder("<html><body>\n");
					string[] words = (request.QueryString["q"] ?? "").ToLower().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					foreach (string file in Directory.GetFiles(folder))
					{
						string name = Path.GetFileName(file);
						if (Array.Exists(words, delegate(string word) { return name.ToLower().Contains(word); }))
						{
							page.AppendFormat("<a href=\"http://{0}/images/{1}\"><img src=\"http://{0}/images/{1}\"></a>\n", request.Url.Authority, name);
						}
					}
					page.Append("</body></html>");
					response.ContentType = "text/html";
					body = Encoding.UTF8.GetBytes(page.ToString());
				}
				else
				{
					string file = Path.Combine(folder, Path.GetFileName(request.Url.AbsolutePath));
					if (request.Url.AbsolutePath.StartsWith("/images/") && File.Exists(file))
					{
						response.ContentType = "image/" + Path.GetExtension(file).TrimStart('.').Replace("jpg", "jpeg");
						body = File.ReadAllBytes(file);
					}
					else
					{
						response.StatusCode = 404;
						body = new byte[0];
					}
				}

				Console.WriteLine(request.Url.PathAndQuery + " -> " + response.StatusCode);
				response.OutputStream.Write(body, 0, body.Length);
				response.Close();
			}
		}
	}
}
