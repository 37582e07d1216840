/*
 * Dialog that shows the number of images to download per search and a fixed list of screen saver
 * keys. The number is bound to the Options object passed in: every change of the spinner writes
 * straight into it. The form itself never saves.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// Summary description for frmOptions.
	/// </summary>
	public class frmOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown nudImagesToDownload;
		private System.Windows.Forms.Label lblImages;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnClose;
        private Options _options;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initialize frmOptions Form.
        /// </summary>
        public frmOptions(Options options)
        {
            this.InitializeComponent();
            // Must be assigned before the spinner's Value is set, because setting Value raises
            // ValueChanged, and that handler writes to _options. The spinner keeps its default 0
            // to 100 range, so a stored count outside that range throws.
            _options = options;
            this.nudImagesToDownload.Value = Convert.ToDecimal(_options.ImagesToDownload);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudImagesToDownload = new System.Windows.Forms.NumericUpDown();
            this.lblImages = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudImagesToDownload)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudImagesToDownload);
            this.groupBox2.Controls.Add(this.lblImages);
            this.groupBox2.Location = new System.Drawing.Point(8, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(664, 64);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "General Settings";
            // 
            // nudImagesToDownload
            // 
            this.nudImagesToDownload.Location = new System.Drawing.Point(304, 24);
            this.nudImagesToDownload.Name = "nudImagesToDownload";
            this.nudImagesToDownload.Size = new System.Drawing.Size(40, 20);
            this.nudImagesToDownload.TabIndex = 0;
            this.nudImagesToDownload.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudImagesToDownload.ValueChanged += new System.EventHandler(this.nudImagesToDownload_ValueChanged);
            // 
            // lblImages
            // 
            this.lblImages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblImages.Location = new System.Drawing.Point(16, 27);
            this.lblImages.Name = "lblImages";
            this.lblImages.Size = new System.Drawing.Size(296, 16);
            this.lblImages.TabIndex = 27;
            this.lblImages.Text = "Maximum number of images to download on each search:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(8, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(664, 128);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Shortcut Keys";
            // 
            // label8
            // 
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(40, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(608, 16);
            this.label8.TabIndex = 27;
            this.label8.Text = "PrtScn - Saves the screen as an image on the clipboard.";
            // 
            // label6
            // 
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(40, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(608, 16);
            this.label6.TabIndex = 25;
            this.label6.Text = "S - Displays the screen saver (S)ettings.";
            // 
            // label4
            // 
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(40, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(608, 16);
            this.label4.TabIndex = 24;
            this.label4.Text = "N - Jumps to the (N)ext slide.";
            // 
            // label5
            // 
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(16, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(576, 16);
            this.label5.TabIndex = 23;
            this.label5.Text = "While the screen saver is running, you can hit the following keys to perform spec" +
                               "ial functions:";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(592, 256);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(682, 296);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudImagesToDownload)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// The form closes with OK, since btnClose's DialogResult is OK.
			this.Close();
		}

        private void nudImagesToDownload_ValueChanged(object sender, System.EventArgs e)
        {
            _options.ImagesToDownload = Convert.ToInt32(this.nudImagesToDownload.Value);
        }
	}
}
