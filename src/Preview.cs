using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Shows an image in a dialog for previewing.
	/// </summary>
	public class Preview : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pb;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Preview()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public Preview(string sImageName)
		{
			
			InitializeComponent();
			try{
				// load a 32 bit copy of the picture in the picture box (Mono draws no 24 bit images on screen)
				using (Image image = Image.FromFile(sImageName)) pb.Image=new System.Drawing.Bitmap(image);

				if (pb.Image.Width<SystemInformation.PrimaryMonitorSize.Width)
				{
					//resize the form to the same size as the image if the image width is less than the maximized form width
					this.ClientSize = new System.Drawing.Size(pb.Image.Width,(pb.Image.Height));
				}
				else
				{
					//the image is larger than the maximized form so maximize it
					this.WindowState = FormWindowState.Maximized;
				}
				
			}
			catch{
				
				MessageBox.Show("Image could not be loaded","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			
			}
	
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.pb = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pb
			// 
			this.pb.Location = new System.Drawing.Point(0, 0);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(328, 248);
			this.pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pb.TabIndex = 1;
			this.pb.TabStop = false;
			// 
			// Preview
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(426, 368);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pb});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Preview";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Image Preview";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Preview_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void Preview_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try{
				pb.Image.Dispose();

			}catch{}
		}
	}
}
