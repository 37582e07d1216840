namespace EVLEVIO.ScreenSaver
{
    partial class frmMain
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
            this.cmImages = new System.Windows.Forms.ContextMenu();
            this.mnuViewImage = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.mnuSaveImage = new System.Windows.Forms.MenuItem();
            this.imageListImages = new System.Windows.Forms.ImageList(this.components);
            this.cmSlides = new System.Windows.Forms.ContextMenu();
            this.mnuAddSlide = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuPreview = new System.Windows.Forms.MenuItem();
            this.miPreviewAll = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mnuDeleteSlide = new System.Windows.Forms.MenuItem();
            this.mnuRenameSlide = new System.Windows.Forms.MenuItem();
            this.ttOptions = new System.Windows.Forms.ToolTip(this.components);
            this.lvSlides = new System.Windows.Forms.ListView();
            this.imageListSlides = new System.Windows.Forms.ImageList(this.components);
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lvImages = new System.Windows.Forms.ListView();
            this.lvSlideItems = new System.Windows.Forms.ListView();
            this.ilSlideItems = new System.Windows.Forms.ImageList(this.components);
            this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
            this.mmSlides = new System.Windows.Forms.MainMenu();
            this.miFile = new System.Windows.Forms.MenuItem();
            this.miMainPreviewAll = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.miTools = new System.Windows.Forms.MenuItem();
            this.miOptions = new System.Windows.Forms.MenuItem();
            this.miHelp = new System.Windows.Forms.MenuItem();
            this.miAbout = new System.Windows.Forms.MenuItem();
            this.tbSlides = new System.Windows.Forms.ToolBar();
            this.btnNew = new System.Windows.Forms.ToolBarButton();
            this.btnSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.btnDelete = new System.Windows.Forms.ToolBarButton();
            this.btnSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.btnPreview = new System.Windows.Forms.ToolBarButton();
            this.btnSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.btnEscape = new System.Windows.Forms.ToolBarButton();
            this.splMain = new System.Windows.Forms.Splitter();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.sbSlide = new EVLEVIO.ScreenSaver.SlideBuilder();
            this.splRight = new System.Windows.Forms.Splitter();
            this.pnlRightTop = new System.Windows.Forms.Panel();
            this.pnlSpecialItems = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.splItems = new System.Windows.Forms.Splitter();
            this.pnlImageSearch = new System.Windows.Forms.Panel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.pbDownload = new System.Windows.Forms.PictureBox();
            this.sfdImages = new System.Windows.Forms.SaveFileDialog();
            this.sbMain = new System.Windows.Forms.StatusBar();
            this.pnlRight.SuspendLayout();
            this.pnlRightTop.SuspendLayout();
            this.pnlSpecialItems.SuspendLayout();
            this.pnlImageSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmImages
            // 
            this.cmImages.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuViewImage,
																					 this.menuItem5,
																					 this.mnuSaveImage});
            this.cmImages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmImages.Popup += new System.EventHandler(this.cmImages_Popup);
            // 
            // mnuViewImage
            // 
            this.mnuViewImage.Index = 0;
            this.mnuViewImage.Text = "&View Full Size";
            this.mnuViewImage.Click += new System.EventHandler(this.lvImages_ItemActivate);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 1;
            this.menuItem5.Text = "-";
            // 
            // mnuSaveImage
            // 
            this.mnuSaveImage.Index = 2;
            this.mnuSaveImage.Text = "&Save To File";
            this.mnuSaveImage.Click += new System.EventHandler(this.mnuSaveImage_Click);
            // 
            // imageListImages
            // 
            this.imageListImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListImages.ImageSize = new System.Drawing.Size(75, 75);
            this.imageListImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cmSlides
            // 
            this.cmSlides.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuAddSlide,
																					 this.menuItem2,
																					 this.mnuPreview,
																					 this.miPreviewAll,
																					 this.menuItem4,
																					 this.mnuDeleteSlide,
																					 this.mnuRenameSlide});
            this.cmSlides.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmSlides.Popup += new System.EventHandler(this.cmSlides_Popup);
            // 
            // mnuAddSlide
            // 
            this.mnuAddSlide.Index = 0;
            this.mnuAddSlide.Text = "&New";
            this.mnuAddSlide.Click += new System.EventHandler(this.mnuAddSlide_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            // 
            // mnuPreview
            // 
            this.mnuPreview.Index = 2;
            this.mnuPreview.Text = "&Preview";
            this.mnuPreview.Click += new System.EventHandler(this.mnuPreview_Click);
            // 
            // miPreviewAll
            // 
            this.miPreviewAll.Index = 3;
            this.miPreviewAll.Text = "Pre&view All";
            this.miPreviewAll.Click += new System.EventHandler(this.miPreviewAll_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 4;
            this.menuItem4.Text = "-";
            // 
            // mnuDeleteSlide
            // 
            this.mnuDeleteSlide.Index = 5;
            this.mnuDeleteSlide.Text = "&Delete";
            this.mnuDeleteSlide.Click += new System.EventHandler(this.mnuDeleteSlide_Click);
            // 
            // mnuRenameSlide
            // 
            this.mnuRenameSlide.Index = 6;
            this.mnuRenameSlide.Text = "Re&name";
            this.mnuRenameSlide.Click += new System.EventHandler(this.mnuRenameSlide_Click);
            // 
            // ttOptions
            // 
            this.ttOptions.AutoPopDelay = 10000;
            this.ttOptions.InitialDelay = 500;
            this.ttOptions.ReshowDelay = 100;
            // 
            // lvSlides
            // 
            this.lvSlides.AllowDrop = true;
            this.lvSlides.ContextMenu = this.cmSlides;
            this.lvSlides.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvSlides.HideSelection = false;
            this.lvSlides.LabelEdit = true;
            this.lvSlides.LargeImageList = this.imageListSlides;
            this.lvSlides.Location = new System.Drawing.Point(0, 28);
            this.lvSlides.MultiSelect = false;
            this.lvSlides.Name = "lvSlides";
            this.lvSlides.Size = new System.Drawing.Size(152, 495);
            this.lvSlides.TabIndex = 5;
            this.ttOptions.SetToolTip(this.lvSlides, "This window represents the slides in your screensaver");
            this.lvSlides.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvSlides_KeyDown);
            this.lvSlides.ItemActivate += new System.EventHandler(this.lvSlides_ItemActivate);
            this.lvSlides.DragOver += new System.Windows.Forms.DragEventHandler(this.lvSlides_DragOver);
            this.lvSlides.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvSlides_DragDrop);
            this.lvSlides.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvSlides_AfterLabelEdit);
            this.lvSlides.Leave += new System.EventHandler(this.lvSlides_Leave);
            this.lvSlides.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvSlides_DragOver);
            this.lvSlides.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvSlides_ItemDrag);
            this.lvSlides.Enter += new System.EventHandler(this.lvSlides_Enter);
            this.lvSlides.SelectedIndexChanged += new System.EventHandler(this.lvSlides_SelectedIndexChanged);
            // 
            // imageListSlides
            // 
            this.imageListSlides.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListSlides.ImageSize = new System.Drawing.Size(100, 75);
            this.imageListSlides.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
            this.txtSearch.Location = new System.Drawing.Point(5, 32);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(411, 23);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.Text = "";
            this.ttOptions.SetToolTip(this.txtSearch, "Enter a search phrase related to one of your favorite places");
            // 
            // lvImages
            // 
            this.lvImages.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
            this.lvImages.ContextMenu = this.cmImages;
            this.lvImages.LargeImageList = this.imageListImages;
            this.lvImages.Location = new System.Drawing.Point(5, 63);
            this.lvImages.Name = "lvImages";
            this.lvImages.Size = new System.Drawing.Size(483, 113);
            this.lvImages.TabIndex = 2;
            this.ttOptions.SetToolTip(this.lvImages, "Drag images from here and drop them onto your slides");
            this.lvImages.ItemActivate += new System.EventHandler(this.lvImages_ItemActivate);
            this.lvImages.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvImages_ItemDrag);
            // 
            // lvSlideItems
            // 
            this.lvSlideItems.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.lvSlideItems.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
            this.lvSlideItems.LargeImageList = this.ilSlideItems;
            this.lvSlideItems.Location = new System.Drawing.Point(5, 32);
            this.lvSlideItems.MultiSelect = false;
            this.lvSlideItems.Name = "lvSlideItems";
            this.lvSlideItems.Size = new System.Drawing.Size(124, 144);
            this.lvSlideItems.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvSlideItems.TabIndex = 3;
            this.ttOptions.SetToolTip(this.lvSlideItems, "Drag items from here and drop them onto your slides");
            this.lvSlideItems.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvSlideItems_ItemDrag);
            // 
            // ilSlideItems
            // 
            this.ilSlideItems.ImageSize = new System.Drawing.Size(32, 32);
            this.ilSlideItems.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListToolbar
            // 
            this.imageListToolbar.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
            this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mmSlides
            // 
            this.mmSlides.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.miFile,
																					 this.miTools,
																					 this.miHelp});
            // 
            // miFile
            // 
            this.miFile.Index = 0;
            this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miMainPreviewAll,
																				   this.menuItem11,
																				   this.miExit});
            this.miFile.Text = "&File";
            // 
            // miMainPreviewAll
            // 
            this.miMainPreviewAll.Index = 0;
            this.miMainPreviewAll.Text = "&Preview Screensaver";
            this.miMainPreviewAll.Click += new System.EventHandler(this.miPreviewAll_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 1;
            this.menuItem11.Text = "-";
            // 
            // miExit
            // 
            this.miExit.Index = 2;
            this.miExit.Text = "E&xit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miTools
            // 
            this.miTools.Index = 1;
            this.miTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.miOptions});
            this.miTools.Text = "&Tools";
            // 
            // miOptions
            // 
            this.miOptions.Index = 0;
            this.miOptions.Text = "&Options";
            this.miOptions.Click += new System.EventHandler(this.miOptions_Click);
            // 
            // miHelp
            // 
            this.miHelp.Index = 2;
            this.miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miAbout});
            this.miHelp.Text = "&Help";
            // 
            // miAbout
            // 
            this.miAbout.Index = 0;
            this.miAbout.Text = "&About";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // tbSlides
            // 
            this.tbSlides.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbSlides.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                        this.btnNew,
                                                                                        this.btnSeparator1,
                                                                                        this.btnDelete,
                                                                                        this.btnSeparator2,
                                                                                        this.btnPreview,
                                                                                        this.btnSeparator3,
                                                                                        this.btnEscape});
            this.tbSlides.DropDownArrows = true;
            this.tbSlides.ImageList = this.imageListToolbar;
            this.tbSlides.Location = new System.Drawing.Point(0, 0);
            this.tbSlides.Name = "tbSlides";
            this.tbSlides.ShowToolTips = true;
            this.tbSlides.Size = new System.Drawing.Size(792, 28);
            this.tbSlides.TabIndex = 46;
            this.tbSlides.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbSlides.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSlides_ButtonClick);
            // 
            // btnNew
            // 
            this.btnNew.ImageIndex = 1;
            this.btnNew.Text = "New Slide";
            this.btnNew.ToolTipText = "Add a new slide";
            // 
            // btnSeparator1
            // 
            this.btnSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.ImageIndex = 0;
            this.btnDelete.Text = "Delete Slide";
            this.btnDelete.ToolTipText = "Delete the current slide";
            // 
            // btnSeparator2
            // 
            this.btnSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // btnPreview
            // 
            this.btnPreview.ImageIndex = 2;
            this.btnPreview.Text = "Preview Screensaver";
            this.btnPreview.ToolTipText = "Preview the screensaver";
            // 
            // btnSeparator3
            // 
            this.btnSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // btnEscape
            // 
            this.btnEscape.ImageIndex = 3;
            this.btnEscape.Text = "Escape Today";
            // 
            // splMain
            // 
            this.splMain.Location = new System.Drawing.Point(152, 28);
            this.splMain.Name = "splMain";
            this.splMain.Size = new System.Drawing.Size(3, 495);
            this.splMain.TabIndex = 49;
            this.splMain.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.sbSlide,
																				   this.splRight,
																				   this.pnlRightTop});
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(155, 28);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(637, 495);
            this.pnlRight.TabIndex = 50;
            // 
            // sbSlide
            // 
            this.sbSlide.BackColor = System.Drawing.SystemColors.Window;
            this.sbSlide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbSlide.ForeColor = System.Drawing.Color.White;
            this.sbSlide.Location = new System.Drawing.Point(0, 188);
            this.sbSlide.Name = "sbSlide";
            this.sbSlide.OnPreviewRequested += new EVLEVIO.ScreenSaver.PreviewRequested(this.sbSlide_OnPreviewRequested);
            this.sbSlide.OnSlidePainted += new EVLEVIO.ScreenSaver.SlidePainted(this.sbSlide_OnSlidePainted);
            this.sbSlide.Size = new System.Drawing.Size(637, 307);
            this.sbSlide.Slide = null;
            this.sbSlide.TabIndex = 55;
            // 
            // splRight
            // 
            this.splRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.splRight.Location = new System.Drawing.Point(0, 185);
            this.splRight.Name = "splRight";
            this.splRight.Size = new System.Drawing.Size(637, 3);
            this.splRight.TabIndex = 54;
            this.splRight.TabStop = false;
            // 
            // pnlRightTop
            // 
            this.pnlRightTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.pnlSpecialItems,
																					  this.splItems,
																					  this.pnlImageSearch});
            this.pnlRightTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRightTop.Location = new System.Drawing.Point(0, 0);
            this.pnlRightTop.Name = "pnlRightTop";
            this.pnlRightTop.Size = new System.Drawing.Size(637, 185);
            this.pnlRightTop.TabIndex = 53;
            // 
            // pnlSpecialItems
            // 
            this.pnlSpecialItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSpecialItems.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.lblMessage,
																						   this.lvSlideItems});
            this.pnlSpecialItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSpecialItems.Location = new System.Drawing.Point(498, 0);
            this.pnlSpecialItems.Name = "pnlSpecialItems";
            this.pnlSpecialItems.Size = new System.Drawing.Size(139, 185);
            this.pnlSpecialItems.TabIndex = 4;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(5, 8);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(336, 20);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "Special Slide Items:";
            // 
            // splItems
            // 
            this.splItems.Location = new System.Drawing.Point(495, 0);
            this.splItems.Name = "splItems";
            this.splItems.Size = new System.Drawing.Size(3, 185);
            this.splItems.TabIndex = 3;
            this.splItems.TabStop = false;
            // 
            // pnlImageSearch
            // 
            this.pnlImageSearch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlImageSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lblSearch,
																						 this.btnSearch,
																						 this.txtSearch,
																						 this.lvImages,
																						 this.pbDownload});
            this.pnlImageSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlImageSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlImageSearch.Name = "pnlImageSearch";
            this.pnlImageSearch.Size = new System.Drawing.Size(495, 185);
            this.pnlImageSearch.TabIndex = 2;
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
            this.lblSearch.Location = new System.Drawing.Point(5, 8);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(469, 23);
            this.lblSearch.TabIndex = 6;
            this.lblSearch.Text = "Search the Internet for images:";
            this.lblSearch.TextChanged += new System.EventHandler(this.lblSearch_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSearch.Location = new System.Drawing.Point(416, 32);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(72, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pbDownload
            // 
            this.pbDownload.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pbDownload.Image = ((System.Drawing.Image)(resources.GetObject("pbDownload.Image")));
            this.pbDownload.Location = new System.Drawing.Point(435, 8);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(24, 24);
            this.pbDownload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDownload.TabIndex = 4;
            this.pbDownload.TabStop = false;
            // 
            // sfdImages
            // 
            this.sfdImages.DefaultExt = "*.jpg";
            this.sfdImages.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.tif";
            this.sfdImages.Title = "Save to local file...";
            // 
            // sbMain
            // 
            this.sbMain.Location = new System.Drawing.Point(0, 523);
            this.sbMain.Name = "sbMain";
            this.sbMain.Size = new System.Drawing.Size(792, 22);
            this.sbMain.TabIndex = 6;
            this.sbMain.Text = "Ready";
            // 
            // frmMain
            // 
            this.AccessibleDescription = "Form that displays screen saver options.";
            this.AccessibleName = "";
            this.AcceptButton = this.btnSearch;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
            this.ClientSize = new System.Drawing.Size(792, 545);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlRight,
																		  this.splMain,
																		  this.lvSlides,
																		  this.tbSlides,
																		  this.sbMain});
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mmSlides;
            this.Name = "frmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Places I\'d Rather Be Screensaver Settings";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlRight.ResumeLayout(false);
            this.pnlRightTop.ResumeLayout(false);
            this.pnlSpecialItems.ResumeLayout(false);
            this.pnlImageSearch.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
