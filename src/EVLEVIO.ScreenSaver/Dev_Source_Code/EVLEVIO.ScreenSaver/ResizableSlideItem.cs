/*
 * Base for slide items whose size can change while optionally keeping the shape of their original
 * width and height. When the ratio is kept, setting Width or Height recomputes the other side. It
 * also shifts Top or Left by half the difference, so the item stays centred where it was.
 * Subclasses must fill in the original size before resizing, because the ratio divides by the
 * original width.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Summary description for ResizableSlideItem.
	/// </summary>
	[Serializable]
	public abstract class ResizableSlideItem: SlideItem
	{
		protected int m_OriginalWidth;
		protected int m_OriginalHeight;
		protected bool m_KeepAspectRatio;

		public ResizableSlideItem():base()
		{
			m_KeepAspectRatio = true;
		}

		public ResizableSlideItem(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_OriginalWidth = (int)info.GetValue("m_OriginalWidth", typeof(int));
			m_OriginalHeight = (int)info.GetValue("m_OriginalHeight", typeof(int));
			m_KeepAspectRatio = (bool)info.GetValue("m_KeepAspectRatio", typeof(bool));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("m_OriginalWidth", m_OriginalWidth);
			info.AddValue("m_OriginalHeight", m_OriginalHeight);
			info.AddValue("m_KeepAspectRatio", m_KeepAspectRatio);
			base.GetObjectData(info, context);
		}

		[Category("Appearance")]
		[Description("Indicates if the original aspect ratio should be kept while resizing.")]
		public bool KeepAspectRatio
		{
			get
			{
				return m_KeepAspectRatio;
			}
			set
			{
				bool origValue = m_KeepAspectRatio;
				m_KeepAspectRatio = value;
				//if we're going from false to true, auto adjust the slide itme size to the orignial aspect ratio
				if (origValue == false && m_KeepAspectRatio == true)
					this.Height = this.Height;	//setting the height will make the aspect ratio adapt
			}
		}

		[Category("Layout")]
		[Description("The width in pixels.")]
		public override int Width
		{
			get
			{
				return m_Width;
			}
			set
			{
				m_Width = value;
				if (m_KeepAspectRatio)
				{
					// Example: with an original and current size of 640x480 (ratio 0.75), setting
					// Width to 320 gives a height of 240. Top then moves down by (480-240)/2 =
					// 120. Convert.ToInt32 rounds halves to even.
					int modHeight = Convert.ToInt32(m_Width * this.HeightWidthRatio);
					m_Top = m_Top + ((m_Height - modHeight)/2);
					m_Height = modHeight;
				}
			}
		}

		[Category("Layout")]
		[Description("The height in pixels.")]
		public override int Height
		{
			get
			{
				return m_Height;
			}
			set
			{
				m_Height = value;
				if (m_KeepAspectRatio)
				{
					// The inverse case: setting a height of 240 on a 640-wide item gives a width
					// of 320. Left then moves right by (640-320)/2 = 160.
					int modWidth = Convert.ToInt32(m_Height / this.HeightWidthRatio);
					m_Left = m_Left + ((m_Width - modWidth)/2);
					m_Width = modWidth;
				}
			}
		}

		[Browsable(false)]
		public int OriginalWidth
		{
			get
			{
				return m_OriginalWidth;
			}
			set
			{
				m_OriginalWidth = value;
			}
		}

		[Browsable(false)]
		public int OriginalHeight
		{
			get
			{
				return m_OriginalHeight;
			}
			set
			{
				m_OriginalHeight = value;
			}
		}

		[Browsable(false)]
		public double HeightWidthRatio
		{
			get
			{
				// Cast to double before dividing, so 480/640 gives 0.75 rather than the integer 0.
				return (double)m_OriginalHeight / m_OriginalWidth;
			}
		}
	}
}
