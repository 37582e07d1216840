/*
 * Holds one picture on a slide. It keeps a file name and loads the picture from that file, or
 * paints a placeholder bitmap with a prompt instead. It draws the picture on a Graphics and also
 * writes it as an HTML img tag. Loading sets the current size and the original size together, and
 * the base class uses the original size as the aspect ratio when resizing. Only the file name is
 * serialized, so after loading a saved item the bitmap is null until Draw rebuilds it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Summary description for ImageSlideItem.
	/// </summary>
	[Serializable]
	public class ImageSlideItem: ResizableSlideItem
	{
		private const int DEFAULT_WIDTH = 640;
		private const int DEFAULT_HEIGHT = 480;
		private string m_FileName;
		private Image m_image;

		public ImageSlideItem()
		{
			this.CreateDefaultImage();
		}

		public ImageSlideItem(string fileName)
		{
			m_FileName = fileName;
			this.CreateImageFromFile();
		}

		public ImageSlideItem(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_FileName = (string)info.GetValue("m_FileName", typeof(string));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("m_FileName", m_FileName);
			base.GetObjectData (info, context);
		}

		private void CreateDefaultImage()
		{
			// Builds a 640 by 480 placeholder with white prompt text. It sets that size as both
			// the current and the original size, so the aspect ratio becomes 480/640 = 0.75.
			m_image = new Bitmap(DEFAULT_WIDTH, DEFAULT_HEIGHT);
			Graphics graphics = Graphics.FromImage(m_image);
			Font font = new Font("Times New Roman", 20);
			SolidBrush brush = new SolidBrush(Color.White);
			graphics.DrawString("Please select an image filename in the property grid.", font, brush, new PointF(5F, 5F));
			brush.Dispose();
			font.Dispose();
			graphics.Dispose();
			
			m_Width = DEFAULT_WIDTH;
			m_Height = DEFAULT_HEIGHT;
			m_OriginalWidth = DEFAULT_WIDTH;
			m_OriginalHeight = DEFAULT_HEIGHT;

		}

		private void CreateImageFromFile()
		{
			// Image.FromFile throws if the file can't be read. Nothing here catches it, so the
			// exception reaches the constructor or the FileName setter.
			m_image = Image.FromFile(m_FileName);
			
			m_Height = m_image.Size.Height;
			m_Width = m_image.Size.Width;
			m_OriginalHeight = m_Height;
			m_OriginalWidth = m_Width;
		}

		public override string GetHtml()
		{
			return string.Format("<img src=\"{0}\" width=\"{1}\" height=\"{2}\">", m_FileName, m_Width, m_Height);
		}

		public override void Dispose()
		{
			if (m_image != null)
				m_image.Dispose();
		}

		public override void Draw(Graphics graphics)
		{
			
			if (m_image == null)
			{
				//it should have been created, but if not, do it
				if (m_FileName != null && m_FileName.Length > 0)
				{
					try
					{
						m_image = Image.FromFile(m_FileName);
					}
					catch
					{
						//there was a problem with the file, use the default
						this.CreateDefaultImage();
					}
				}
				else
				{
					this.CreateDefaultImage();
				}
			}
			// Position and size are halved with integer division before drawing. For example, a
			// 640x480 item at (101, 50) is drawn as 320x240 at (50, 25).
			graphics.DrawImage(m_image, m_Left/2, m_Top/2, m_Width/2, m_Height/2);
		}

		[Category("Appearance")]
		[Description("This is the name of the image file.")]
		[Editor(typeof(ImageFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string FileName
		{
			get
			{
				return m_FileName;
			}
			set
			{
				m_FileName = value;
				//since they're setting it, assume they want the original size
				if (m_image != null)
					m_image.Dispose();
				m_image = null;		//should the new file not load, Draw falls back to the default image

				if (m_FileName != null && m_FileName.Length > 0)
				{
					this.CreateImageFromFile();
				}
				else
				{
					this.CreateDefaultImage();
				}
			}
		}
	}
}
