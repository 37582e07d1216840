/*
 * Opens the settings window on slides saved beforehand and checks its slide list, its palette of
 * item types, reordering slides by drag and drop, and what happens to a download that is not an
 * image.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EVLEVIO.ScreenSaver.Tests
{
	public class SettingsWindowTests
	{
		/// <summary>
		/// Saves the named slides in this order so that a new frmMain starts from them.
		/// </summary>
		private static void SaveSlides(params string[] names)
		{
			Options options = new Options();
			foreach (string name in names)
			{
				Slide slide = new Slide();
				slide.Name = name;
				options.Slides.Add(slide);
			}
			options.Save();
		}

		[Fact]
		public void ListsTheSavedSlidesAndTheSpecialItems()
		{
			SaveSlides("Beach", "Alps");

			using (frmMain form = new frmMain())
			{
				form.Show();
				ListView slides = (ListView)form.Controls.Find("lvSlides", true)[0];
				ListView items = (ListView)form.Controls.Find("lvSlideItems", true)[0];

				Assert.Equal(new string[] { "Beach", "Alps" }, slides.Items.Cast<ListViewItem>().Select(i => i.Text));
				// The item types are sorted before comparing, so only the set of names is checked,
				// not their order on screen; each must also carry an icon.
				Assert.Equal(new string[] { "Countdown", "EVLEVIOLogo", "Image", "MSAgent", "Text" },
					items.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s));
				Assert.All(items.Items.Cast<ListViewItem>(), i => Assert.True(i.ImageIndex >= 0));
				form.Close();
			}
		}

		[Fact]
		public void ASlideDroppedAfterTheLastMovesToTheEndOfTheSavedOrder()
		{
			SaveSlides("Beach", "Alps");

			using (frmMain form = new frmMain())
			{
				form.Show();
				ListView slides = (ListView)form.Controls.Find("lvSlides", true)[0];
				slides.Items[0].Selected = true;
				// A point five pixels above the bottom edge of the list, so the drop lands after
				// the last slide; OnDragDrop is protected and is reached through reflection.
				Point empty = slides.PointToScreen(new Point(slides.Width / 2, slides.Height - 5));
				typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(slides, new object[] {
					new DragEventArgs(new DataObject(frmMain.MOVESLIDE), 0, empty.X, empty.Y, DragDropEffects.Move, DragDropEffects.Move) });

				Assert.Equal(new string[] { "Alps", "Beach" }, slides.Items.Cast<ListViewItem>().Select(i => i.Text));
				Assert.Equal(new string[] { "Alps", "Beach" }, frmMain.options.Slides.Cast<Slide>().Select(s => s.Name));
				form.Close();
			}
		}

		[Fact]
		public void ADownloadThatIsNotAnImageIsDeletedAndCountsAsFailed()
		{
			string download = Path.Combine(Path.GetTempPath(), "evlevio-download.jpg.tmp");
			File.WriteAllText(download, "not an image");

			using (frmMain form = new frmMain())
			{
				form.Show();
				MethodInfo load = typeof(frmMain).GetMethod("LoadImageIntoListView", BindingFlags.NonPublic | BindingFlags.Instance);
				// Reflection wraps the load's exception in TargetInvocationException; the
				// temporary file must be gone afterwards.
				Assert.Throws<TargetInvocationException>(() => load.Invoke(form, new object[] { download }));
				Assert.False(File.Exists(download));
				form.Close();
			}
		}
	}
}
