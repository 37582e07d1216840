/*
 * Builds a fixed-size About dialog from designer code: labels of text, a clickable image and two
 * link labels. Clicking the image or the first link starts a browser process with a site address
 * and stores that process in frmScreenSaver.evlevioBrowser. The second link passes its address to
 * Process.Start on its own.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Resources;

namespace EVLEVIO.ScreenSaver
{
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pbWorld;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel llTELMEVIA;
		private System.Windows.Forms.LinkLabel llWelriTro;
		private System.Windows.Forms.Label LabelInformation;
		private System.Windows.Forms.Label LabelTitle;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label label4;
        /// <summary>
        /// This stays null because InitializeComponent never fills it, so the null check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public frmAbout() {
			InitializeComponent();
		}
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

		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
            this.label1 = new System.Windows.Forms.Label();
            this.pbWorld = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.llTELMEVIA = new System.Windows.Forms.LinkLabel();
            this.llWelriTro = new System.Windows.Forms.LinkLabel();
            this.LabelInformation = new System.Windows.Forms.Label();
            this.LabelTitle = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(8, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(648, 48);
            this.label1.TabIndex = 28;
            this.label1.Text = @"If you enjoy this screensaver, be sure to tell all your family and friends about it.  Also, we would like to encourage you to visit our website at www.trip-deals.example.  You'll find some great travel deals there.  It's only with your support that we'll be able to continue making cool software.";
            // 
            // pbWorld
            // 
            this.pbWorld.Image = ((System.Drawing.Image)(resources.GetObject("pbWorld.Image")));
            this.pbWorld.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbWorld.Location = new System.Drawing.Point(8, 16);
            this.pbWorld.Name = "pbWorld";
            this.pbWorld.Size = new System.Drawing.Size(152, 80);
            this.pbWorld.TabIndex = 27;
            this.pbWorld.TabStop = false;
            this.pbWorld.Click += new System.EventHandler(this.pbWorld_Click);
            // 
            // label3
            // 
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(168, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(488, 48);
            this.label3.TabIndex = 26;
            this.label3.Text = @"The 'Places I'd Rather Be' screensaver is for anyone who works for a living or raises a family.  It provides a fun way for us to express ourselves and think about all the places we'd rather be.";
            // 
            // label2
            // 
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(8, 184);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(648, 32);
            this.label2.TabIndex = 25;
            this.label2.Text = @"'Places I'd Rather Be' Screensaver was designed and developed by TELMEVIA Software.  For more information on TELMEVIA Software, click on the following link: ";
            // 
            // llTELMEVIA
            // 
            this.llTELMEVIA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.llTELMEVIA.LinkArea = new System.Windows.Forms.LinkArea(0, 24);
            this.llTELMEVIA.Location = new System.Drawing.Point(8, 224);
            this.llTELMEVIA.Name = "llTELMEVIA";
            this.llTELMEVIA.Size = new System.Drawing.Size(256, 16);
            this.llTELMEVIA.TabIndex = 1;
            this.llTELMEVIA.TabStop = true;
            this.llTELMEVIA.Text = "www.soft-house.example";
            this.llTELMEVIA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llTELMEVIA_LinkClicked);
            // 
            // llWelriTro
            // 
            this.llWelriTro.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.llWelriTro.LinkArea = new System.Windows.Forms.LinkArea(0, 24);
            this.llWelriTro.Location = new System.Drawing.Point(8, 160);
            this.llWelriTro.Name = "llWelriTro";
            this.llWelriTro.Size = new System.Drawing.Size(256, 16);
            this.llWelriTro.TabIndex = 0;
            this.llWelriTro.TabStop = true;
            this.llWelriTro.Text = "www.trip-deals.example";
            this.llWelriTro.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llWelriTro_LinkClicked);
            // 
            // LabelInformation
            // 
            this.LabelInformation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelInformation.Location = new System.Drawing.Point(8, 248);
            this.LabelInformation.Name = "LabelInformation";
            this.LabelInformation.Size = new System.Drawing.Size(648, 64);
            this.LabelInformation.TabIndex = 22;
            this.LabelInformation.Text = @"Warning: This computer program is protected by copyright law and international treaties.  While you're welcome to copy and distribute this program, it is illegal to decompile this program and use any piece of it for another purpose.   Doing this may result in severe civil or criminal penalties, and will be prosecuted to the maximum extent possible under the law.";
            // 
            // LabelTitle
            // 
            this.LabelTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelTitle.Location = new System.Drawing.Point(168, 16);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(272, 16);
            this.LabelTitle.TabIndex = 21;
            this.LabelTitle.Text = @"'Places I'd Rather Be' Screensaver  2.3.1";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(576, 352);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label4
            // 
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(8, 320);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(648, 24);
            this.label4.TabIndex = 29;
            this.label4.Text = @"Microsoft Agent and characters Peedy, Merlin, Genie and Robby are registered trademarks of Microsoft Corporation.";
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(666, 384);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbWorld);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.llTELMEVIA);
            this.Controls.Add(this.llWelriTro);
            this.Controls.Add(this.LabelInformation);
            this.Controls.Add(this.LabelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Places I\'d Rather Be Screensaver";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// btnClose is also the form's AcceptButton and returns DialogResult.OK, so pressing Enter
        /// closes the dialog as well.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void llWelriTro_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // The returned Process is kept so frmScreenSaver can reach the browser later; the
            // image click does the same.
            frmScreenSaver.evlevioBrowser = Process.Start("iexplore.exe", "www.trip-deals.example");
        }

        private void llTELMEVIA_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // Only the address is handed to the shell, with no executable named, and the returned
            // Process is dropped.
            Process.Start("www.soft-house.example");
        }

        private void pbWorld_Click(object sender, System.EventArgs e) {
            frmScreenSaver.evlevioBrowser = Process.Start("iexplore.exe", "www.trip-deals.example");
        }
	}
}
