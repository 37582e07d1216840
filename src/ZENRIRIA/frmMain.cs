using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Security;
using System.Collections.Specialized;
using System.IO;


namespace EVLEVIO.ScreenSaver
{
	/// <summary>
	/// The main form which is displayed when the screensaver settings are displayed.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuItem mnuPreview;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem miPreviewAll;
		private System.Windows.Forms.MainMenu mmSlides;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem miMainPreviewAll;
		private System.Windows.Forms.MenuItem miExit;
		private System.Windows.Forms.MenuItem miOptions;
		private System.Windows.Forms.MenuItem miFile;
		private System.Windows.Forms.MenuItem miTools;
		private System.Windows.Forms.MenuItem miHelp;
		private System.Windows.Forms.MenuItem miAbout;
		private System.Windows.Forms.ImageList ilSlideItems;
		private Slide currentSlide;    //the slide that is displayed in the SlideBuilder
		private System.Windows.Forms.MenuItem mnuViewImage;
		private System.Windows.Forms.ImageList imageListToolbar;
		private System.Windows.Forms.ImageList imageListSlides;
		private System.Windows.Forms.ToolBar tbSlides;
		private System.Windows.Forms.ToolBarButton btnNew;
		private System.Windows.Forms.ToolBarButton btnSeparator1;
		private System.Windows.Forms.ToolBarButton btnDelete;
		private System.Windows.Forms.ToolBarButton btnSeparator2;
		private System.Windows.Forms.ToolBarButton btnPreview;
		private System.Windows.Forms.ListView lvSlides;
		private System.Windows.Forms.Splitter splMain;
		private System.Windows.Forms.Panel pnlRight;
		private System.Windows.Forms.PictureBox pbDownload;
		private System.Windows.Forms.Panel pnlRightTop;
		private System.Windows.Forms.Splitter splRight;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mnuSaveImage;
		private System.Windows.Forms.SaveFileDialog sfdImages;
		private System.Windows.Forms.Label lblSearch;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.ListView lvImages;
		private System.Windows.Forms.Panel pnlImageSearch;
		private System.Windows.Forms.Splitter splItems;
		private System.Windows.Forms.Panel pnlSpecialItems;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ListView lvSlideItems;
		private System.Windows.Forms.StatusBar sbMain;
		private SlideBuilder sbSlide;
		private System.Windows.Forms.ToolBarButton btnSeparator3;
		private System.Windows.Forms.ToolBarButton btnEscape;
		private System.Windows.Forms.ImageList imageListImages;
		private System.Windows.Forms.ContextMenu cmSlides;
		private System.Windows.Forms.ContextMenu cmImages;
		private System.Windows.Forms.ToolTip ttOptions;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mnuAddSlide;
		private System.Windows.Forms.MenuItem mnuDeleteSlide;
		private System.Windows.Forms.MenuItem mnuRenameSlide;
		private System.ComponentModel.IContainer components = null;   //required by the designer

		public const string NEWSLIDE = "New Slide";
		public const string MOVESLIDE = "Move Slide";
		public const string TEMP_EXTENSION = ".tmp";
		private const string SEARCH_MESSAGE = "Search the Internet for images:";
		private StringCollection scPreviouslyRetrieved;		//URLs successfully retrieved
		private const int MAX_FREE_SLIDES = 3;
		public static Options options;	//current user options
		private Thread searchThread;    //used to perform the threaded download search


		#region Windows Form Designer generated code
		
		/// <summary>
		/// Default constructor.  Uses WinForm designer generated methods.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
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
		#endregion


		/// <summary>
		/// Called when the application first starts up.  Shows the options for the 
		/// screensaver.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			//load the slide items into the sliderbuilder's edit area
			LoadSlideItems();

			//Initialize the collection of URLs successfully retrieved
			scPreviouslyRetrieved = new System.Collections.Specialized.StringCollection();

			//load options from registry
			options = Options.Load();

			//write each slide out to the form
			int iIndex;
			ListViewItem lvItem;
			foreach (Slide slide in options.Slides)
			{
				iIndex = this.imageListSlides.Images.Add(new Bitmap(slide.Thumbnail), Color.Transparent );
				lvItem = lvSlides.Items.Add(slide.Name, iIndex);
				lvItem.Tag = slide;
			}

			//if there are no slides, create a new blank one and select it
			if (lvSlides.Items.Count == 0)
			{
				CreateNewSlide();
			}

			//make sure one of the pages is selected
			lvSlides.Items[0].Selected = true;

			this.txtSearch.Focus();
		}

		/// <summary>
		/// Loads available SlideItems from assembly into the ListView.
		/// </summary>
		private void LoadSlideItems()
		{

			Icon icon;
			int iIndex;
			ListViewItem lvItem;

			Assembly assem = Assembly.GetExecutingAssembly();
			Type[] arrTypes = assem.GetExportedTypes();
			foreach (Type type in arrTypes)
			{
				//see if the Type is derived from the SlideItem class
				if (type.IsSubclassOf(typeof(SlideItem)) && !type.IsAbstract)
				{
					icon = new Icon(assem.GetManifestResourceStream(
						"EVLEVIO.ScreenSaver."+type.Name+".ICO"));

					//add the image to the ImageList
					this.ilSlideItems.Images.Add(icon);
					iIndex = this.ilSlideItems.Images.Count - 1;

					//add the item to the ListView
					string s = type.Name;  //remove the "SlideItem" text from the name
					s = s.Substring(0, s.Length - 9);
					lvItem = this.lvSlideItems.Items.Add(s, iIndex);
					lvItem.Tag = type;
				}
			}
		}

		/// <summary>
		/// Applications performs certain task just before it closes.  Prior to closing, it is
		/// a good time to save user changes to the registry
		/// </summary>
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//save the options to the registry
			this.Cursor = Cursors.WaitCursor;
			options.Save();

			//stop a search that is still running: its thread works this window
			if (searchThread != null && searchThread.IsAlive)
			{
				searchThread.Abort();
				searchThread.Join();
				Application.DoEvents();	//its last changes to this window run while the window is still open
			}

			//cleanup any image files being stored in the user's personal directory
			CleanUpUnusedSearchImages();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Called when the user clicks on the "New" button to add a new slide to
		/// their screensaver.
		/// </summary>
		private void mnuAddSlide_Click(object sender, System.EventArgs e)
		{
			CreateNewSlide();
		}

		/// <summary>
		/// Creates a new screensaver slide
		/// </summary>
		private void CreateNewSlide()
		{
			string strName;
			if (this.txtSearch.Text.Length > 0) 
				strName = this.txtSearch.Text;
			else
				strName = NEWSLIDE;

			Slide slide = new Slide();
			slide.Name = strName;
			options.Slides.Add(slide);
			int iIndex = this.imageListSlides.Images.Add(new Bitmap(slide.Thumbnail), Color.Transparent );
			ListViewItem lvItem = lvSlides.Items.Add(strName, iIndex);
			lvItem.Tag = slide;
			lvItem.Selected = true;
			lvItem.BeginEdit();
		}

		/// <summary>
		/// Occurs when the user has finished renaming a slide
		/// </summary>
		private void lvSlides_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			try
			{
				Slide slide = (Slide) this.lvSlides.Items[e.Item].Tag;	//the current slide
				if (e.Label == null || e.Label.Length == 0)
					e.CancelEdit = true;
				else
					slide.Name = e.Label;
			}
			catch
			{
				e.CancelEdit = true;
				MessageBox.Show("Could not rename the slide.", "Error", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Occurs when a different slide has been selected by the user.  If a 
		/// slide has been selected, it will dispaly it in the SlideBuilder
		/// editor stating it is Enabled.  Otherwise, it will disable the 
		/// SlideBuilder editor.
		/// </summary>
		private void lvSlides_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvSlides.SelectedIndices.Count > 0)
				currentSlide = (Slide) lvSlides.SelectedItems[0].Tag;
			else
				currentSlide = null;

			DisplayCurrentSlide();
		}

		/// <summary>
		/// Displays the current slide in the SlideBuilder.
		/// </summary>
		private void DisplayCurrentSlide()
		{
			this.Cursor = Cursors.WaitCursor;

			try
			{
				if (currentSlide != null)
				{	//display the currently selected slide
					this.btnDelete.Enabled = true;
					this.sbSlide.Enabled = true;
					this.sbSlide.Slide = currentSlide;
				}
				else
				{	//nothing to display, so gray out any controls related to the SlideBuilder
					this.btnDelete.Enabled = false;
					this.sbSlide.Enabled = false;
					this.sbSlide.Slide = null;
				}
			}
			catch
			{
				MessageBox.Show("Could not display the current slide", "Error", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Occurs when the user wants to rename a particular slide
		/// </summary>
		private void mnuRenameSlide_Click(object sender, System.EventArgs e)
		{
			lvSlides.SelectedItems[0].BeginEdit();
		}

		/// <summary>
		/// Occurs when the user wants to delete a slide
		/// </summary>
		private void mnuDeleteSlide_Click(object sender, System.EventArgs e)
		{
			DeleteSlide();
		}

		/// <summary>
		/// Performs the delete slide function
		/// </summary>
		private void DeleteSlide()
		{
			if (currentSlide == null)
				return;

			if (MessageBox.Show(
				string.Format("Are you sure you want to delete slide '{0}'?",currentSlide.Name),
				"Delete Slide", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				//delete the slide
				this.Cursor = Cursors.WaitCursor;
				try
				{
					if (this.lvSlides.SelectedItems.Count > 0)
					{
						ListViewItem lvItem = this.lvSlides.SelectedItems[0];	//the current listview item
						Slide slide = (Slide) lvItem.Tag;	//the current slide

						//remove the slide from the listview
						this.lvSlides.Items.Remove(lvItem);

						//delete the html file
						try
						{
							File.Delete(slide.HtmlFilename);
						}
						catch
						{}

						//remove the slide from the option list
						options.Slides.Remove(slide);
					}
				}
				catch
				{
					MessageBox.Show("Could not delete the slide", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Loads the image file "sImageFile" into the image listview - "lvImages".
		/// </summary>
		private void LoadImageIntoListView(string sImageFile)
		{
			try
			{
				string s;   //size description of the image
                Bitmap bmp;  //thumbnail of the image

                //load the image into the listview
                Toolkit.GetImageSizeAndThumbnail(sImageFile, lvImages.BackColor, out s, out bmp);
                int i = imageListImages.Images.Add(bmp, lvImages.BackColor);
				ListViewItem lvItem = lvImages.Items.Add(s, i);
				lvItem.Tag = sImageFile;
			}
			catch
			{
				//not an image: remove the download, and let the search count it as failed
				File.Delete(sImageFile);
				throw;
			}
		}

		/// <summary>
		/// Occurs when the context menu pops up on the Slides ListView.  Allows
		/// the user to add, delete, rename, and preview a slide.
		/// </summary>
		private void cmSlides_Popup(object sender, System.EventArgs e)
		{
			this.mnuDeleteSlide.Enabled = this.lvSlides.SelectedIndices.Count > 0;
			this.mnuRenameSlide.Enabled = this.mnuDeleteSlide.Enabled;
			this.mnuPreview.Enabled = this.mnuDeleteSlide.Enabled;
			this.miPreviewAll.Enabled = this.lvSlides.Items.Count > 0;
		}

		/// <summary>
		/// Retrieves the images needed for the slide
		/// </summary>
		private void RetrieveImages()
		{
			string strSearch = null;	//the search phrase, read on the window's thread
			try
			{
				this.Invoke((MethodInvoker)delegate
				{
					//clear the images and set the wait cursor
					this.Cursor = Cursors.AppStarting;
					this.lvImages.Cursor = Cursors.AppStarting;
					this.pnlImageSearch.Cursor = Cursors.AppStarting;

					//change the text of the search button to "Cancel"
					this.btnSearch.Text = "Cancel";
					this.AcceptButton = null;

					//don't allow the user to type in the search text box
					this.txtSearch.Enabled = false;

					//show the loading icon
					this.pbDownload.BringToFront();
					Application.DoEvents();		//allow the image to be painted BEFORE the next step

					//figure out what images we need to download based upon the user's
					//initial search phrase
					this.lblSearch.Text = "Finding Images To Download...";
					strSearch = this.txtSearch.Text;
				});
				string strSource;		 //the source website of the first image
				StringCollection scToDl; //the images to download
				scToDl = Toolkit.FindNewImages(strSearch, scPreviouslyRetrieved,
                                               options.ImagesToDownload, out strSource);
                string strScrubbed = Toolkit.GetScrubbedString(strSearch);

				//go get the images and load the files into the ListView
				string sFile;	//the full path to the filename
				int iSuccessCount = 0;	//number of successful images downloaded
				foreach (string sURL in scToDl)
				{
					this.Invoke((MethodInvoker)delegate
					{
						this.lblSearch.Text = string.Format("Downloading Image {0} from {1}...", 
                                                            (iSuccessCount + 1), strSource);
					});

					try
					{
						//record this URL as one which we've attempted to retrieved
						this.scPreviouslyRetrieved.Add(sURL);

						//download it to the user's personal directory
						string sPath = Toolkit.GetHomeDirectory();
						sFile = Path.Combine(
							sPath,
							strScrubbed + " - " +
							DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(sURL) + 
							TEMP_EXTENSION);

						WebClient wc = new WebClient();
						wc.DownloadFile(sURL, sFile);
						this.Invoke((MethodInvoker)delegate { this.LoadImageIntoListView(sFile); });

						//update the number of successful downloads
						iSuccessCount ++;
					}
					catch 
					{
					}

					//see if the number of needed images has been met
					if (iSuccessCount >= options.ImagesToDownload)
						break;
				}
				this.Invoke((MethodInvoker)delegate
				{
					this.lblSearch.Text = "Finished Downloading Images";

					//alert the user if no images retrieved
					if (iSuccessCount == 0)
					{
						MessageBox.Show(string.Format(
                                            "Images could not be retrieved for '{0}'. Either you are not connected to the Internet or there are no images available.", 
                                            this.txtSearch.Text), 
                                        "Could Not Retrieve Images", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
						this.lblSearch.Text = "Could not download any images";
					}
				});
			}
			catch (ThreadAbortException)
			{
				this.BeginInvoke((MethodInvoker)delegate { this.lblSearch.Text = "Search Aborted"; });
			}
			catch
			{
				this.Invoke((MethodInvoker)delegate
				{
					MessageBox.Show("An error occurred retrieving images. \r\nPlease ensure that you are connected to the Internet and try again.", "Error", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.lblSearch.Text = "Failure downloading images";
				});
			}
			finally
			{
				//the window's thread may be aborting this one, so don't wait for it
				this.BeginInvoke((MethodInvoker)delegate
				{
					this.pbDownload.SendToBack();
					this.pnlImageSearch.Cursor = Cursors.Default;
					this.lvImages.Cursor = Cursors.Default;
					this.Cursor = Cursors.Default;
					this.btnSearch.Text = "Search";
					this.AcceptButton = this.btnSearch;
					this.txtSearch.Enabled = true;
					Application.DoEvents();
				});

				System.Threading.Thread.Sleep(2000);
				this.BeginInvoke((MethodInvoker)delegate { this.lblSearch.Text = frmMain.SEARCH_MESSAGE; });
			}
		}

		/// <summary>
		/// Performs a preview if the user double clicks on one of the images.
		/// </summary>
		private void lvImages_ItemActivate(object sender, System.EventArgs e)
		{
			Preview preview = new Preview((string)this.lvImages.SelectedItems[0].Tag);
			preview.ShowDialog();
			preview.Dispose();
		}

		/// <summary>
		/// Occurs when the context menu pops up on the image ListView.  Allows
		/// the user to preview an image or save it to disk.
		/// </summary>
		private void cmImages_Popup(object sender, System.EventArgs e)
		{
			this.mnuViewImage.Enabled = this.lvImages.SelectedIndices.Count > 0;
			this.mnuSaveImage.Enabled = this.mnuViewImage.Enabled;
		}

		/// <summary>
		/// Deletes the slides if the user hits the "DEL" key
		/// </summary>
		private void lvSlides_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				DeleteSlide();
			}
		}

		/// <summary>
		/// Previews the currently selected slide within a browser
		/// </summary>
		private void mnuPreview_Click(object sender, System.EventArgs e)
		{
			PreviewCurrentSlide();
		}

		/// <summary>
		/// Previews the currently selected screensaver slide
		/// </summary>
		private void PreviewCurrentSlide()
		{
			try
			{
				frmScreenSaver.options = options; //set the current options
				this.Cursor = Cursors.WaitCursor;
				frmScreenSaver.Stopped = false;
				frmScreenSaver.ShowSlide(currentSlide);
			}
			catch
			{
				MessageBox.Show("Could not display the preview page.", "Error", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				frmScreenSaver.Stopped = false;
			}
		}

		/// <summary>
		/// Begin dragging an item in the image ListView control.  Allows the user
		/// to drag the image multiple times and have it put in multiple slides.
		/// Changes the name of the current image to something the rotator thread
		/// can work with later.
		/// </summary>
		private void lvImages_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			//change the name of the file so that the slide rotator thread doesn't
			//get confused on when to delete these temp files
			string sNewFilename;
			string sFilename = ((ListViewItem) e.Item).Tag.ToString();
			if (sFilename.EndsWith(TEMP_EXTENSION))
			{
				sNewFilename = sFilename.Substring(0, sFilename.Length - 4);
				File.Move(sFilename, sNewFilename);
				((ListViewItem) e.Item).Tag = sNewFilename;
				sFilename = sNewFilename;
			}

			//begin dragging an image
			ImageSlideItem imageItem = new ImageSlideItem(sFilename);
			this.lvImages.DoDragDrop(new DataObject(DataFormats.Serializable, imageItem), DragDropEffects.Copy | DragDropEffects.Move);
		}

		/// <summary>
		/// Occurs when the display screen of the SlideBuilder has requested
		/// a preview
		/// </summary>
		private void sbSlide_OnPreviewRequested()
		{
			PreviewCurrentSlide();
		}

		/// <summary>
		/// Previews all the slides in the screensaver
		/// </summary>
		private void miPreviewAll_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			options.Save();    //make preview reflect current settings
			this.Cursor = Cursors.Default;

			try
			{
				frmScreenSaver.options = options; //current options
				frmScreenSaver.Stopped = false;
				frmScreenSaver.ShowSlides();
			}
			catch
			{
				MessageBox.Show("Could not the preview the screensaver.", "Error", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				frmScreenSaver.ShouldShowSettings = false;
				frmScreenSaver.Stopped = false;
			}
		}

		/// <summary>
		/// Exits the screensaver settings.  Behaves the same as the
		/// X button in the upper-right corner
		/// </summary>
		private void miExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Allows the user to see some additional options which effect
		/// the screensaver
		/// </summary>
		private void miOptions_Click(object sender, System.EventArgs e)
		{
			frmOptions frm = new frmOptions(options);
			frm.ShowDialog();
			frm.Dispose();
		}

		/// <summary>
		/// Displays the About information for the screensaver
		/// </summary>
		private void miAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout frm = new frmAbout();
			frm.ShowDialog();
			frm.Dispose();
		}

		/// <summary>
		/// Performs a drag of a SlideItem from the SlideItems ListBox
		/// </summary>
		private void lvSlideItems_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			//create a new SlideItem based upon what the user
			//dragged from the SlideItems list view.
			SlideItem slideItem = (SlideItem) Activator.CreateInstance(
				(Type) ((ListViewItem)e.Item).Tag);

			//initialize the values of the slide item
			if (currentSlide != null)  //can happen if no slides
			{
				if (slideItem is TextSlideItem)
				{
					((TextSlideItem)slideItem).Text = currentSlide.Name;
				}
				else if (slideItem is MSAgentSlideItem)
				{
					((MSAgentSlideItem)slideItem).PhraseToSpeak = 
						"I\'d rather be at " + currentSlide.Name + ".  Let\'s go there!";
				}
			}

			//Begin dragging the SlideItem
			this.lvSlideItems.DoDragDrop(new DataObject(DataFormats.Serializable, slideItem), DragDropEffects.Copy | DragDropEffects.Move);
		}

		/// <summary>
		/// Occurs when the user gets focus in the list of slides.
		/// </summary>
		private void lvSlides_Enter(object sender, System.EventArgs e)
		{
			this.lvSlides.HideSelection = true;
		}

		/// <summary>
		/// Occurs when the focus leaves the lvSlides.  Restores the highlight
		/// selection of the slide on screen.
		/// </summary>
		private void lvSlides_Leave(object sender, System.EventArgs e)
		{
			this.lvSlides.HideSelection = false;
		}

		/// <summary>
		/// Performs a search for images
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			if (btnSearch.Text == "Cancel")
			{
				if (searchThread.IsAlive)
				{
					searchThread.Abort();
				}
			}
			else if (txtSearch.Text.Length > 1)
			{
				//cleanup previous downloaded images from prior searches
				CleanUpUnusedSearchImages();

				//clear the image prior to the search
				this.lvImages.Clear();
				this.imageListImages.Images.Clear();

				//start the thread which downloads images
				this.searchThread = new Thread(new ThreadStart(this.RetrieveImages));
				searchThread.Start();

				//special behavior - if the user is working with a slide named "New Slide",
				//automatically rename the slide to the search text.
				if (currentSlide != null && lvSlides.SelectedItems.Count > 0 && 
					currentSlide.Name == NEWSLIDE)
				{
					currentSlide.Name = txtSearch.Text;
					lvSlides.SelectedItems[0].Text = txtSearch.Text;
				}
			}
			else
			{
				MessageBox.Show("Type in the name of a place or thing for which you would like to find images.", "Enter Search Word(s)", 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.txtSearch.SelectAll();
				this.txtSearch.Focus();
			}
		}

		/// <summary>
		/// Loops through the current image listview and deletes any image that ends
		/// with the temp file extension - which means it is temporary and hasn't been
		/// copied to another slide drag/drop operation.
		/// </summary>
		private void CleanUpUnusedSearchImages()
		{
			string sFilename;
			foreach (ListViewItem item in this.lvImages.Items)
			{
				sFilename = (string)item.Tag;
				if (sFilename.EndsWith(TEMP_EXTENSION))
				{
					//delete the unused image
					try
					{
						File.Delete(sFilename);
					}
					catch
					{}
				}
			}
		}

		/// <summary>
		/// Called when the user clicks on a particular button in the toolbar
		/// </summary>
		private void tbSlides_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (object.ReferenceEquals(e.Button, btnNew))
			{
				CreateNewSlide();
			}
			else if (object.ReferenceEquals(e.Button, btnDelete))
			{
				DeleteSlide();
			}
			else if (object.ReferenceEquals(e.Button, btnPreview))
			{
				miPreviewAll_Click(sender, e);
			}
			else if (object.ReferenceEquals(e.Button, btnEscape))
			{
				//get out of town - now!
				frmScreenSaver.evlevioBrowser = Process.Start("iexplore.exe", 
					"www.favorite-places.example");
			}
		}

		/// <summary>
		/// Called when the user's screen needs to be repainted
		/// </summary>
		private void sbSlide_OnSlidePainted()
		{
			if (lvSlides.SelectedItems.Count > 0)
			{
				ListViewItem lvItem = lvSlides.SelectedItems[0];
				this.imageListSlides.Images[lvItem.ImageIndex].Dispose();
				this.imageListSlides.Images[lvItem.ImageIndex] = currentSlide.Thumbnail;
				this.lvSlides.Invalidate(lvItem.Bounds);
				this.Update();
			}
		}

		/// <summary>
		/// Called when the user double-clicks on an item in the list of available
		/// screensaver pages.  Performs a preview on that item.
		/// </summary>
		private void lvSlides_ItemActivate(object sender, System.EventArgs e)
		{
			PreviewCurrentSlide();
		}

		/// <summary>
		/// Causes the drag of one of the Slides
		/// </summary>
		private void lvSlides_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			this.lvSlides.DoDragDrop(frmMain.MOVESLIDE, DragDropEffects.Move);
		}

		/// <summary>
		/// Controls the mouse look while moving over a slide.
		/// </summary>
		private void lvSlides_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.StringFormat) &&
				((string)e.Data.GetData(DataFormats.StringFormat)) == frmMain.MOVESLIDE)
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Actually performs the dropping of the slide in the correct location
		/// </summary>
		private void lvSlides_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(DataFormats.StringFormat) &&
					((string)e.Data.GetData(DataFormats.StringFormat)) == frmMain.MOVESLIDE)
				{
					ListViewItem draggedItem = this.lvSlides.SelectedItems[0];
					int iDraggedIndex = this.lvSlides.SelectedIndices[0];

					System.Drawing.Point point = 
						lvSlides.PointToClient(new System.Drawing.Point(e.X, e.Y));
					ListViewItem targetItem = this.lvSlides.GetItemAt(point.X, point.Y);

					//provide a slight magnetism for the drop operation
					if (targetItem == null)
					{
                        targetItem = this.lvSlides.GetItemAt(point.X, point.Y + 50);
					}
					if (targetItem == null)
					{
						targetItem = this.lvSlides.GetItemAt(point.X + 50, point.Y);
					}
					if (targetItem == null)
					{
						ListViewItem tempItem = this.lvSlides.GetItemAt(point.X - 50, point.Y);
						if (tempItem != null)
						{
							int iTempIndex = this.lvSlides.Items.IndexOf(tempItem);
							if (iTempIndex < this.lvSlides.Items.Count - 1)
							{
								targetItem = this.lvSlides.Items[iTempIndex + 1];
							}
						}
					}

					//adjust for the indices
					int iTargetIndex = this.lvSlides.Items.IndexOf(targetItem);
					if (iTargetIndex != iDraggedIndex && iTargetIndex != iDraggedIndex + 1)
					{
						//do the drag and drop
						this.lvSlides.Items.RemoveAt(iDraggedIndex);
						if (targetItem == null)
						{
							//move the item to the end
							this.lvSlides.Items.Add(draggedItem);
						}
						else
						{
							//fix the target index based upon the index of the removed item
							if (iDraggedIndex < iTargetIndex) iTargetIndex--;

							//move the item to target index
							this.lvSlides.Items.Insert(iTargetIndex, draggedItem);

							//re-add the items to force an image update
							for (int i=iTargetIndex + 1; i < this.lvSlides.Items.Count; i ++)
							{
								ListViewItem lvItem = lvSlides.Items[i];
								lvSlides.Items.RemoveAt(i);
								lvSlides.Items.Insert(i, lvItem);
							}
						}

						//reset the options so that the order of slides is correct
						options.Slides.Clear();
						foreach (ListViewItem lvItem in lvSlides.Items)
						{
							options.Slides.Add((Slide)lvItem.Tag);
						}
					}
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Saves an image file to the local drive.
		/// </summary>
		private void mnuSaveImage_Click(object sender, System.EventArgs e)
		{
			//save the selected image to target filename
			try
			{
				//find the source and encoder obj
				string sSource = (string)this.lvImages.SelectedItems[0].Tag;
				string sTempExt;
				if (sSource.EndsWith(TEMP_EXTENSION))
					sTempExt = sSource.Substring(0, sSource.Length - 4);
				else
					sTempExt = sSource;

				//figure out the image type of the source file
				string sExt = Path.GetExtension(sTempExt);

				//ask the user where to save the file
				this.sfdImages.FileName = this.txtSearch.Text + sExt;
				if (this.sfdImages.ShowDialog() == DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;

					//save the local image to the target image
					File.Copy(sSource, this.sfdImages.FileName, true);
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Could not save the image.", "Error", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Show the message in the status bar, unless it is the search message
		/// </summary>
		private void lblSearch_TextChanged(object sender, System.EventArgs e)
		{
			this.sbMain.Text = this.lblSearch.Text;
			if (this.sbMain.Text == SEARCH_MESSAGE)
				this.sbMain.Text = "Ready";
		}
	}
}
