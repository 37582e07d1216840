using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVLEVIO.ScreenSaver.Tests
{
	public class SettingsWindowTests
	{
		[Fact]
		public void ListsTheSavedSlidesAndTheSpecialItems()
		{
			Options options = new Options();
			foreach (string name in new string[] { "Beach", "Alps" })
			{
				Slide slide = new Slide();
				slide.Name = name;
				options.Slides.Add(slide);
			}
			options.Save();

			using (frmMain form = new frmMain())
			{
				form.Show();
				ListView slides = (ListView)form.Controls.Find("lvSlides", true)[0];
				ListView items = (ListView)form.Controls.Find("lvSlideItems", true)[0];

				Assert.Equal(new string[] { "Beach", "Alps" }, slides.Items.Cast<ListViewItem>().Select(i => i.Text));
				Assert.Equal(new string[] { "Countdown", "EVLEVIOLogo", "Image", "MSAgent", "Text" },
					items.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s));
				Assert.All(items.Items.Cast<ListViewItem>(), i => Assert.True(i.ImageIndex >= 0));
				form.Close();
			}
		}
	}
}
