/*
 * Hosts a SlideBuilder in a shown form with one 200 by 100 image item at (100, 100), then drives
 * its half-scale screen panel with mouse and drag events and reads the results from the item and
 * the property grid. Panel coordinates double into slide coordinates, so panel (100, 75) is slide
 * (200, 150), inside the item.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace EVLEVIO.ScreenSaver.Tests
{
	public class SlideEditorTests : IDisposable
	{
		private Form m_form = new Form();
		private SlideBuilder m_builder = new SlideBuilder();
		private Slide m_slide = new Slide();
		private ImageSlideItem m_item = new ImageSlideItem(TestImages.Create(200, 100, Color.Green));
		private Panel m_screen;
		private PropertyGrid m_grid;

		public SlideEditorTests()
		{
			m_form.Controls.Add(m_builder);
			m_form.Show();
			m_item.Left = 100;
			m_item.Top = 100;
			m_slide.SlideItems.Add(m_item);
			m_builder.Slide = m_slide;
			m_screen = (Panel)m_builder.Controls.Find("pnlScreen", true)[0];
			m_grid = (PropertyGrid)m_builder.Controls.Find("pgObject", true)[0];
		}

		public void Dispose()
		{
			m_form.Dispose();
		}

		/// <summary>
		/// Raises an event on the half-scale screen through its protected On... method.
		/// </summary>
		private void Raise(string onEvent, EventArgs e)
		{
			// The On... methods are protected on Control, so they are looked up by name and
			// invoked on the panel.
			typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_screen, new object[] { e });
		}

		/// <summary>
		/// Raises a mouse event on the half-scale screen at panel coordinates.
		/// </summary>
		private void Mouse(string onEvent, int x, int y)
		{
			Raise(onEvent, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		[Fact]
		public void ClickingSelectsTheItemUnderThePointAndDraggingMovesIt()
		{
			Mouse("OnMouseDown", 100, 75);
			Assert.Same(m_item, m_grid.SelectedObject);

			// A move of (20, 10) on the panel is (40, 20) on the slide, taking the item from (100,
			// 100) to (140, 120).
			Mouse("OnMouseMove", 120, 85);
			Mouse("OnMouseUp", 120, 85);
			Assert.Equal(new Point(140, 120), new Point(m_item.Left, m_item.Top));

			// Panel (10, 10) is slide (20, 20), outside the item, so the slide itself becomes
			// selected.
			Mouse("OnMouseDown", 10, 10);
			Assert.Same(m_slide, m_grid.SelectedObject);
		}

		[Fact]
		public void DraggingAnEdgeOfTheSelectedItemResizesIt()
		{
			Mouse("OnMouseDown", 100, 75);
			Mouse("OnMouseUp", 100, 75);

			// Panel (150, 75) is slide (300, 150), the item's right edge; dragging it 50 panel
			// pixels adds 100, so the width goes from 200 to 300, the height follows at 2:1 to 150
			// and Left stays.
			Mouse("OnMouseDown", 150, 75);
			Mouse("OnMouseMove", 200, 75);
			Mouse("OnMouseUp", 200, 75);

			Assert.Equal(100, m_item.Left);
			Assert.Equal(300, m_item.Width);
			Assert.Equal(150, m_item.Height);
		}

		[Fact]
		public void ADroppedItemLandsWhereItWasDroppedSelected()
		{
			TextSlideItem text = new TextSlideItem();
			Point screenPoint = m_screen.PointToScreen(new Point(50, 40));
			// The drop point is given in screen coordinates; panel (50, 40) is slide (100, 80),
			// where the item's top left corner is expected.
			DragEventArgs drag = new DragEventArgs(new DataObject(DataFormats.Serializable, text), 0,
				screenPoint.X, screenPoint.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			Raise("OnDragEnter", drag);
			Assert.Equal(DragDropEffects.Move, drag.Effect);
			Raise("OnDragDrop", drag);

			Assert.Same(text, m_slide.SlideItems[1]);
			Assert.Equal(new Point(100, 80), new Point(text.Left, text.Top));
			Assert.Same(text, m_grid.SelectedObject);
		}

		[Fact]
		public void ClickingWithNoSlideDoesNothing()
		{
			m_builder.Slide = null;
			Mouse("OnMouseDown", 100, 75);
			Assert.Null(m_grid.SelectedObject);
		}

		[Fact]
		public void AnImageFileThatDoesNotLoadLeavesTheDefaultImageToDraw()
		{
			string notAnImage = Path.Combine(Path.GetTempPath(), "evlevio-not-an-image.jpg");
			File.WriteAllText(notAnImage, "not an image");
			// Setting a file that is not an image throws, yet drawing must still work, and the
			// width is then expected at 640 rather than the 200 of the test image.
			Assert.ThrowsAny<Exception>(() => m_item.FileName = notAnImage);

			using (Bitmap bitmap = new Bitmap(400, 300))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				m_item.Draw(graphics);
			}
			Assert.Equal(640, m_item.Width);
		}

		[Fact]
		public void TheTextImageFollowsTheTextFontAndColorAndAnEmptyTextStillDraws()
		{
			TextSlideItem text = new TextSlideItem();
			text.Text = "Hi";
			text.GetHtml();
			int width = text.Width;
			int height = text.Height;

			text.Text = "Hello there";
			text.GetHtml();
			Assert.True(text.Width > width);

			text.Font = new Font("Courier", 64);
			text.Color = Color.Red;
			string html = text.GetHtml();
			Assert.True(text.Height > height);
			string file = Regex.Match(html, "src=\"([^\"]+)\"").Groups[1].Value;
			using (Bitmap image = new Bitmap(file))
			{
				Color pixel = Color.Empty;
				// Scans the text image until a pixel with red of at least 200 turns up, then
				// expects its green below 80, showing the text was drawn in the chosen red.
				for (int x = 0; x < image.Width && pixel.R < 200; x++)
					for (int y = 0; y < image.Height && pixel.R < 200; y++)
						pixel = image.GetPixel(x, y);
				Assert.True(pixel.R >= 200 && pixel.G < 80);
			}

			text.Text = "";
			using (Bitmap bitmap = new Bitmap(400, 300))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				text.Draw(graphics);
			}
		}

		[Fact]
		public void ResizingKeepsTheAspectRatioAroundTheCentre()
		{
			// Width 100 keeps Left at 100 and recentres the height: 50 high around the old middle
			// at 150 gives Top 125. Re-enabling the ratio after Height 80 makes the width 160
			// around the middle at 150, so Left becomes 70.
			m_item.Width = 100;
			Assert.Equal(50, m_item.Height);
			Assert.Equal(125, m_item.Top);

			m_item.KeepAspectRatio = false;
			m_item.Height = 80;
			Assert.Equal(100, m_item.Width);

			m_item.KeepAspectRatio = true;
			Assert.Equal(160, m_item.Width);
			Assert.Equal(70, m_item.Left);
		}
	}
}
