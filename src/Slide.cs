using System;
using System.Runtime.Serialization;
using System.IO;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using EVLEVIO.ScreenSaver;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// A slide bundles SlideItem's like text and pictures
	/// into an independent slide element.
	/// </summary>
	[Serializable()]
	public class Slide : ISerializable
	{
		private string m_name;
		private int m_duration;
		private SlideItemCollection m_slideItems;
		private System.Drawing.Color m_backColor;
		private string m_soundFile;
		private Transition m_transition;
		private int m_transitionDuration;
		private string m_htmlFilename;
		private Bitmap m_thumbnail;
		
		#region "Construction"
		/// <summary>
		/// Default constructor
		/// </summary>
		public Slide()
		{
			m_duration = 15;
			m_slideItems = new SlideItemCollection();
			m_backColor = System.Drawing.Color.Black;
			m_transition = EVLEVIO.ScreenSaver.Transition.Fade;
			m_transitionDuration = 2;
			m_thumbnail = new Bitmap(100,75);
			using (Graphics g = Graphics.FromImage(m_thumbnail))
			{
				g.Clear(Color.Black);
			}
		}

		/// <summary>
		/// Serializer custom constructor.  Called by .NET during deserialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public Slide(SerializationInfo info, StreamingContext context)
		{
			m_name = (string) info.GetValue("m_name", typeof(string));
			m_duration = (int) info.GetValue("m_duration", typeof(int));
			m_slideItems = (SlideItemCollection) info.GetValue("m_slideItems", typeof(SlideItemCollection));
			m_backColor = (Color) info.GetValue("m_backColor", typeof(Color));
			m_transition = (Transition) info.GetValue("m_transition", typeof(Transition));
			m_transitionDuration = (int) info.GetValue("m_transitionDuration", typeof(int));
			m_soundFile = (string) info.GetValue("m_soundFile", typeof(string));
			m_htmlFilename = (string) info.GetValue("m_htmlFilename", typeof(string));
			m_thumbnail = (Bitmap) info.GetValue("m_thumbnail", typeof(Bitmap));
		}

		/// <summary>
		/// Serializer custom GetObjectData method.  Called by .NET 
		/// during serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public virtual void GetObjectData(SerializationInfo info, 
			StreamingContext context)
		{
			info.AddValue("m_name",m_name);
			info.AddValue("m_duration",m_duration);
			info.AddValue("m_slideItems", m_slideItems);
			info.AddValue("m_backColor", m_backColor);
			info.AddValue("m_transition", m_transition);
			info.AddValue("m_transitionDuration", m_transitionDuration);
			info.AddValue("m_soundFile", m_soundFile);
			info.AddValue("m_htmlFilename", m_htmlFilename);
			info.AddValue("m_thumbnail", m_thumbnail);
		}
		#endregion

		#region "Operations"
		/// <summary>
		/// Generates the html that represents this
		/// slide and stores it to disk.
		/// </summary>
		public void GenerateHtml()
		{
			//Make sure that we have a html filename first.  
			//Sometime it this created externally (recent files)
			//without a proper filename throughout
			if (this.m_htmlFilename == null || this.m_htmlFilename.Length == 0)
			{
				this.SetHtmlFilename();
			}

			//If the html file already exists, delete it
			if (System.IO.File.Exists(this.m_htmlFilename))
			{
				System.IO.File.Delete(this.m_htmlFilename);
			}

			//Create an html file
			System.IO.StreamWriter writer = System.IO.File.CreateText(this.m_htmlFilename);

			//Populate the file
			try
			{
				writer.WriteLine("<html>");
				
				writer.WriteLine("<head>");
				writer.WriteLine("<title>" + this.m_name + "</title>");

				if (this.m_soundFile != null && this.m_soundFile.Length > 0)
				{
					writer.WriteLine("<bgsound src=\"" + this.m_soundFile + "\" loop=\"-1\">");
				}

				//Output the page transition
				writer.WriteLine(string.Format("<meta http-equiv=\"Page-Enter\" content=\"filter: progid:DXImageTransform.Microsoft.{0}(duration={1})\">",
					this.m_transition.ToString(),this.m_transitionDuration));

				writer.WriteLine("</head>");

				writer.WriteLine("<body bgcolor=\"" + this.GetColorString(this.m_backColor) + "\">");

				//Looping through each item and write out the html based
				//from the item.
				for (int i = 0; i < this.m_slideItems.Count; i++)
				{
					SlideItem si = this.m_slideItems[i];

					//write out the item's div that creates it's box on the page:
					writer.Write(string.Format("<div id=PI{4} style=\"position: absolute; top: {0}px; left: {1}px; width: {2}px; height: {3}px; z-index: {4}; FILTER:",
						si.Top,
						si.Left,
						si.Width,
						si.Height,
						i));

					//Text items get a black chroma key so their background is see-through
					if (si is TextSlideItem)
					{
						writer.Write(" progid:DXImageTransform.Microsoft.Chroma(Color='Black')");
					}

					//Output the special effects...
					if (si.Engrave)
					{
						writer.Write(" progid:DXImageTransform.Microsoft.Engrave()");
					}

					if (si.Emboss)
					{
						writer.Write(" progid:DXImageTransform.Microsoft.Emboss()");
					}

					if (si.Transparency > 0)
					{
						writer.Write(string.Format(" progid:DXImageTransform.Microsoft.Alpha(opacity={0})",
							100 - si.Transparency));
					}

					if (si.DropShadowStrength != 0)
					{
						writer.Write(string.Format(" progid:DXImageTransform.Microsoft.dropShadow( Color=999999,offX={0},offY={0},positive=true)",
							si.DropShadowStrength));
					}

					if (si.GlowStrength != 0)
					{
						writer.Write(string.Format(" progid:DXImageTransform.Microsoft.Glow(color=Yellow,strength={0})",
							si.GlowStrength));
					}

					if (si.MotionBlurStrength != 0)
					{
						writer.Write(string.Format(" progid:DXImageTransform.Microsoft.MotionBlur(direction=0,strength={0})",
							si.MotionBlurStrength));
					}

					if (si.PixelateStrength != 0)
					{
						writer.Write(string.Format(" progid:DXImageTransform.Microsoft.Pixelate( maxsquare={0})",
							si.PixelateStrength));
					}

					if (si.WaveStrength != 0)
					{
						writer.Write(string.Format(" progid:DXImageTransform.Microsoft.Wave(freq={0},LightStrength=50,Phase=20,Strength={0})",
							si.WaveStrength));
					}


					writer.WriteLine("; \">");

					//write out the content of the item
					writer.WriteLine(si.GetHtml());

					//based upon the speed and the direction write to the html stream
					//an appropriate javascript function that will simulate that direction
					if (si.Speed > 0)
					{
						int inc = System.Convert.ToInt32(si.Speed/20) + 1;
						string dirLeft;
						string dirTop;

						if (si.Direction == Direction.Right || si.Direction == Direction.DiagonalUpRight ||  si.Direction == Direction.DiagonalDownRight)
						{
							dirLeft = "+="+inc;
						}
						else if (si.Direction == Direction.Left || si.Direction == Direction.DiagonalUpLeft || si.Direction == Direction.DiagonalDownLeft)
						{
							dirLeft = "-="+inc;
						}
						else
						{
							dirLeft = "+=0";
						}

						if (si.Direction == Direction.Down || si.Direction == Direction.DiagonalDownLeft || si.Direction == Direction.DiagonalDownRight)
						{
							dirTop = "+="+inc;
						}
						else if (si.Direction == Direction.Up || si.Direction == Direction.DiagonalUpLeft || si.Direction == Direction.DiagonalUpRight)
						{
							dirTop = "-="+inc;
						}
						else
						{
							dirTop = "+=0";
						}

						writer.WriteLine("<script language=\"JavaScript\">");
						writer.WriteLine(string.Format("PI{0}left = {1}; PI{0}top = {2};",
							i,
							si.Left,
							si.Top));
						writer.WriteLine(string.Format("function MovePI{0}()",i));
						writer.WriteLine("{");

						writer.WriteLine(string.Format("PI{0}left {1}",i,dirLeft));
						writer.WriteLine(string.Format("PI{0}top {1}",i,dirTop));

						writer.WriteLine(string.Format("PI{0}.style.left = PI{0}left;",i));
						writer.WriteLine(string.Format("PI{0}.style.top = PI{0}top;",i));

						writer.WriteLine(string.Format("setTimeout(\"MovePI{0}()\", {1});",i,200 - (2 * si.Speed)));
						writer.WriteLine("}");

						writer.WriteLine(string.Format("MovePI{0}();",i));
						writer.WriteLine("</script>");
					}



					writer.WriteLine("</div>");
				}
				


				writer.WriteLine("</body>");


				writer.WriteLine("</html>");
			}
			finally 
			{
				writer.Close();
			}
		}

		/// <summary>
		/// Returns a string html representation of the color
		/// (Ex. #000000)
		/// </summary>
		/// <param name="color"></param>
		/// <returns></returns>
		private string GetColorString(Color color)
		{
			string retColor = "#" + this.GetHexStringForByte(color.R) + this.GetHexStringForByte(color.G) + this.GetHexStringForByte(color.B);
			
			return retColor;
		}

		/// <summary>
		/// Converts a byte to a two digit hex string
		/// </summary>
		/// <param name="byteVal"></param>
		/// <returns></returns>
		private string GetHexStringForByte(byte byteVal)
		{
			return byteVal.ToString("X").PadLeft(2, '0');
		}

		/// <summary>
		/// Sets a unique html filename for the project for this slide
		/// </summary>
		private void SetHtmlFilename()
		{
			//The name of the slide might have funny characters that we don't want
			//mucking up the filename.  Remove all the invalid chars.
			string cleanedName = Toolkit.GetScrubbedString(this.m_name);
			this.m_htmlFilename = Path.Combine(Toolkit.GetHomeDirectory(),cleanedName + " - " + DateTime.Now.ToString("yyyyMMddHHmmss") + ".htm");
		}
		#endregion

		#region "Public Properties"
		/// <summary>
		/// The slide name.  This breaks EVLEVIO convention a little bit because this
		/// is a read write property that does not notify change through the SlideItemManager's
		/// NotifyChange method. 
		/// Side effect: This will cause a new html filename to be generated for this slide.
		/// </summary>
		[Browsable(false)]
		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
				this.SetHtmlFilename();
			}
		}

		/// <summary>
		/// Returns a thumbnail for a slide, if one exists.
		/// </summary>
		[Browsable(false)]
		public Bitmap Thumbnail
		{
			get
			{
				return m_thumbnail;
			}
			set
			{
				m_thumbnail = value;
			}
		}

		/// <summary>
		/// Returns the html filename of the slide
		/// </summary>
		[Browsable(false)]
		public string HtmlFilename
		{
			get
			{
				return m_htmlFilename;
			}
			set
			{
				m_htmlFilename = value;
			}
		}

		/// <summary>
		/// SlideItemCollection of items in the slide
		/// </summary>
		[Browsable(false)]
		public SlideItemCollection SlideItems
		{
			get
			{
				return m_slideItems;
			}
			set
			{
				m_slideItems = value;
			}
		}

		/// <summary>
		/// The slide show duration in seconds.
		/// </summary>
		[Category("Appearance")]
		[Description("The duration this slide will be displayed in seconds.")]
		public int Duration
		{
			get
			{
				return m_duration;
			}
			set
			{
				m_duration = value;
			}
		}

		/// <summary>
		/// The background color
		/// </summary>
		[Category("Appearance")]
		[Description("The background color.")]
		public System.Drawing.Color BackColor
		{
			get
			{
				return m_backColor;
			}
			set
			{
				m_backColor = value;
			}
		}

		/// <summary>
		/// The transition that is used when this slide is displayed
		/// </summary>
		[Category("Display Time Effects")]
		[Description("The transition effect that is applied when this slide is displayed.")]
		public Transition Transition
		{
			get
			{
				return m_transition;
			}
			set
			{
				m_transition = value;
			}
		}

		/// <summary>
		/// The transition duration in seconds
		/// </summary>
		[Category("Display Time Effects")]
		[Description("The duration of the transition in seconds.")]
		public int TransitionDuration
		{
			get
			{
				return m_transitionDuration;
			}
			set
			{
				m_transitionDuration = value;
			}
		}

		/// <summary>
		/// The sound file used during this slide's display in the ScreenSaver.  
		/// </summary>
		[Category("Display Time Effects")]
		[Description("The sound clip that will be played when this page is displayed.")]
		[Editor(typeof(SoundFileNameEditor), typeof(UITypeEditor))]
		public string SoundFile
		{
			get
			{
				return m_soundFile;
			}
			set
			{
				m_soundFile = value;
			}
		}
		#endregion

	}
}
