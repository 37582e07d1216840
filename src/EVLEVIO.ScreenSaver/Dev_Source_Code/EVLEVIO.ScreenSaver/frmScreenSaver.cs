/*
 * Entry point and full-screen window of the screen saver. The argument /c runs frmMain, while /s
 * or no argument runs the slideshow. The slideshow shows each slide's HTML file in an embedded
 * browser, and a loop polls every 20 ms, pumping messages, until the slide's time runs out.
 * Keyboard and mouse handlers talk to that loop only through static flags. Stopped ends the show,
 * Next skips to the following slide, and ShouldShowSettings opens frmMain after the show closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Summary description for frmScreenSaver.
	/// </summary>
	public partial class frmScreenSaver : System.Windows.Forms.Form
	{		
		public static bool Stopped = false;
		public static bool ShouldShowSettings = false;
		public static bool Next = false;
        public static Options options = null;
		public static Process evlevioBrowser = null;
		
		private System.Windows.Forms.Panel pnlViewer;
		internal AxSHDocVw.AxWebBrowser wbScreensaver;
		private System.ComponentModel.IContainer components = null;
		private DateTime dtTimeToExpire;
		private Object missingValue;
		private System.Drawing.Point MouseXY;
		private UserActivityHook actHook;
		private System.Drawing.Point startPoint;

		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length > 0)
			{
				// Only the first two characters count, lowercased, so "/S" and "/c:1234" both
				// match. Any other switch does nothing.
				string arg = args[0].ToLower().Trim().Substring(0, 2);
				if (arg == "/c")
				{
					ShowSettings();
				}
				else if (arg == "/s")
				{
					ShowScreenSaver();
				}
			}
			else
			{
				ShowScreenSaver();
			}

			//wait for browser to exit if there is one
			if (evlevioBrowser!= null)
			{
				// If a browser process was recorded, Main blocks until it ends before returning.
				evlevioBrowser.WaitForExit();
			}
		}

		private static void ShowSettings()
		{
			Application.Run(new frmMain());
		}
		private static void ShowScreenSaver()
		{
			Stopped = false;
			ShouldShowSettings = false;
            options = Options.Load();

            ShowSlides();

			if (ShouldShowSettings)
			{
				ShowSettings();
			}
			Application.Exit();
		}

		private static Slide GetSetupSlide()
		{
			int screenWidth = SystemInformation.PrimaryMonitorSize.Width;
			int screenHeight = SystemInformation.PrimaryMonitorSize.Height;

			Slide setupSlide = new Slide();
			setupSlide.Duration = 60;

			try
			{
				TextSlideItem slideItem = new TextSlideItem();
				slideItem.Text = "Press 'S' to setup your screensaver";
				slideItem.Engrave = true;
				slideItem.DropShadowStrength = 5;
				slideItem.GlowStrength = 10;

				Random random = new Random();
				// Random.Next(n) returns 0 to n-1, for example 0 to 929 on a screen 1080 pixels
				// high. On a screen under 700 pixels wide the call throws, and the empty catch
				// returns the slide without its text.
				slideItem.Top = random.Next(screenHeight - 150);
				slideItem.Left = random.Next(screenWidth - 700);

				setupSlide.SlideItems.Add(slideItem);
                setupSlide.HtmlFilename = Path.Combine(Toolkit.GetHomeDirectory(), "SetupSlide.htm");
				setupSlide.GenerateHtml();
			}
			catch
			{}
			return setupSlide;
		}

        public static void ShowSlides()
        {
			Cursor.Hide();
			try
			{
				Application.DoEvents();

				// Counted once; the index wraps to 0 after the last slide.
				int slideCount = options.Slides.Count;
				frmScreenSaver form = new frmScreenSaver();
				form.Show();

				try
				{
					int currentSlideIndex = 0;

					//keep going until the user kills the screensaver
					do 
					{
						try
						{
							Slide currentSlide;
							if (slideCount > 0)
							{
								currentSlide = options.Slides[currentSlideIndex];
							}
							else //we don't have any slides, so let's show them a setup slide
							{
								// With no slides, a fresh setup slide is built on each pass, so
								// the prompt moves every 60 seconds.
								currentSlide = GetSetupSlide();
							}
							form.NavigateToPage(currentSlide.HtmlFilename);
							form.TimeToExpire = DateTime.Now.AddSeconds(currentSlide.Duration);

							while (form.TimeToExpire > DateTime.Now)
							{
								Thread.Sleep(20);
								form.CheckForCursorMovement();
								Application.DoEvents();

								if (Stopped)	//the user killed it, exit the slideshow
									break;
								else if (Next)	//user hit 'n'
								{
									// Cleared here so the next N press starts a new skip.
									Next = false;
									break;
								}
							}

							if (Stopped)	//the user killed it, exit the slideshow
                                break;

							currentSlideIndex++;

							if (currentSlideIndex >= slideCount)
							{
								currentSlideIndex = 0;
							}
						}
						catch
						{
							// Any error in a pass ends the show instead of retrying.
							Stopped = true;
						}
					} while (!Stopped);
				}
				finally
				{
					form.Dispose();	
				}
			}
			finally
			{
				Cursor.Show();
			}
		}

		/// <summary>
		/// Shows one slide until Stopped is set. It does not clear Stopped first, so the flag must
		/// already be false when this is called.
		/// </summary>
		public static void ShowSlide(Slide slide)
		{
			Cursor.Hide();
			try
			{
				slide.GenerateHtml();
				Application.DoEvents();

				frmScreenSaver form = new frmScreenSaver();
				form.Show();
				
				form.NavigateToPage(slide.HtmlFilename);

				while (!Stopped)
				{
					Thread.Sleep(20);
					form.CheckForCursorMovement();
					Application.DoEvents();
				}

				form.Dispose();	
			}
			finally
			{
				Cursor.Show();
			}
		}

		public frmScreenSaver()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			actHook = new UserActivityHook();
			actHook.OnMouseActivity+=new MouseEventHandler(this.MouseActivityHandler);
			actHook.KeyDown+=new KeyEventHandler(KeyDownHandler);
			
			missingValue = System.Reflection.Missing.Value;
			NavigateToPage("about:blank");
            // This start position is the reference that CheckForCursorMovement measures against.
            startPoint = Cursor.Position;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				Application.RemoveMessageFilter(actHook);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmScreenSaver));
			pnlViewer = new System.Windows.Forms.Panel();
			wbScreensaver = new AxSHDocVw.AxWebBrowser();
			pnlViewer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wbScreensaver)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlViewer
			// 
			pnlViewer.BackColor = System.Drawing.Color.White;
			pnlViewer.Controls.Add(wbScreensaver);
			pnlViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlViewer.Location = new System.Drawing.Point(0, 0);
			pnlViewer.Name = "pnlViewer";
			pnlViewer.Size = new System.Drawing.Size(800, 600);
			pnlViewer.TabIndex = 0;
			// 
			// wbScreensaver
			// 
			wbScreensaver.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			wbScreensaver.ContainingControl = this;
			wbScreensaver.Enabled = true;
			wbScreensaver.Location = new System.Drawing.Point(-2, -2);
			wbScreensaver.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wbScreensaver.OcxState")));
			wbScreensaver.Size = new System.Drawing.Size(850, 650);
			wbScreensaver.TabIndex = 0;
			// 
			// frmScreenSaver
			// 
			this.AccessibleDescription = "";
			this.AccessibleName = "";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.ControlBox = false;
			this.Controls.Add(pnlViewer);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmScreenSaver";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownHandler);
			pnlViewer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wbScreensaver)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void NavigateToPage(string htmlPage)
		{
			try
			{
				wbScreensaver.Navigate(htmlPage, ref missingValue, ref missingValue, ref missingValue, ref missingValue);
			}
			catch
			{}
		}
	
		public void KeyDownHandler(object sender, KeyEventArgs e)
		{
			try
			{
				//if any key is pressed, stop the screensaver and exit
				switch (e.KeyCode)
				{
					// Keys arrive from both the activity hook and the form's own KeyDown. S stops
					// the show and asks for settings. PrintScreen is ignored, so taking a capture
					// leaves the show running. Any other key stops it.
					case Keys.N:
						if (Next == false)
							Next = true;
						break;
					case Keys.S:	//show setup
						ShouldShowSettings = true;
						Stopped = true;	//stop the screensaver
						break;
					case Keys.PrintScreen:
						break;
					default:
						Stopped = true;	//stop the screensaver
						break;
				}
			}
			catch
			{
				Stopped = true;
			}
		}

		/// <summary>
		/// Stops the screensaver when the mouse is clicked or moves away from
		/// where it was first seen.
		/// </summary>
		private void MouseActivityHandler(object sender, MouseEventArgs e)
		{
			Point point = new Point(e.X, e.Y);
			// The first event only records the point; after that, a click or any new point stops
			// the show. Point.IsEmpty is also true at (0, 0), so a position recorded there counts
			// as not yet seen.
			if (e.Clicks > 0 || (!MouseXY.IsEmpty && MouseXY != point))
				Stopped = true;
			MouseXY = point;
		}

		public void CheckForCursorMovement()
		{
			Point newPoint = Cursor.Position;
			// Compares the sums of X and Y. For example, a start of (500, 400) and a current
			// position of (530, 420) differ by 50 and stop the show. A move to (541, 359) keeps
			// the same sum and does not stop it.
			if (Math.Abs((startPoint.X + startPoint.Y) -(newPoint.X+newPoint.Y)) > 40)
				Stopped = true;
		}



		public DateTime TimeToExpire
		{
			get
			{
				return dtTimeToExpire;
			}
			set
			{
				dtTimeToExpire = value;
			}
		}
	}
}
