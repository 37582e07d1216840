/*
 * Edits one Slide on a half-scale model of the screen. Load sizes pnlScreen to half the primary
 * monitor, and item coordinates are kept at full screen scale, so mouse points are doubled and
 * drawn rectangles are halved. Items arrive by drag and drop (a serialized SlideItem or image
 * files) or through Insert Image. A mouse-down either selects the topmost item under the pointer
 * or starts an edge resize, mouse-move then moves or resizes it, and mouse-up ends the gesture.
 * The SelectedItem setter keeps the property grid and the repaint regions in step with the
 * selection. Paint redraws everything offscreen, refreshes the slide thumbnail and raises
 * OnSlidePainted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace EVLEVIO.ScreenSaver {
    public partial class SlideBuilder : System.Windows.Forms.UserControl {
        private System.Windows.Forms.PropertyGrid pgObject;
        /// <summary>
        /// Currently selected item, or null when the slide itself is being edited; always change it
        /// through SelectedItem so the grid and highlight follow.
        /// </summary>
        private EVLEVIO.ScreenSaver.SlideItem _selectedItem;
        /// <summary>
        /// Slide being edited; mouse and paint handlers do nothing until it is set through the
        /// Slide property.
        /// </summary>
        private Slide _slide;
        private System.Windows.Forms.Panel pnlSlideBuilder;
        private System.Windows.Forms.Splitter splSlideBuilder;
        private System.Windows.Forms.Panel pnlScreen;
        /// <summary>
        /// Four-pixel pen for the selection highlight, created in the constructor and disposed in
        /// Dispose.
        /// </summary>
        private System.Drawing.Pen _highlightPen;
        private System.Windows.Forms.ContextMenu cmSlideBuilder;
        private System.Windows.Forms.MenuItem miDeleteItem;
        private System.Windows.Forms.MenuItem miInsertImage;
        private System.Windows.Forms.MenuItem miSendToBack;
        private System.Windows.Forms.MenuItem miBringToFront;
        private System.Windows.Forms.MenuItem miBreak;
        private System.Windows.Forms.OpenFileDialog ofdImage;
        /// <summary>
        /// Last pointer position in full screen scale: set on every mouse-down, advanced during a
        /// move, and used as the drop point for Insert Image.
        /// </summary>
        private System.Drawing.Point _activeLocation;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// True only while the left button drags a selected item after a mouse-down on it.
        /// </summary>
        private bool bMovingItem = false;
        /// <summary>
        /// The four resize flags record which edges of a resizable item the left button grabbed; a
        /// corner sets two of them.
        /// </summary>
        private bool bResizingLeft = false;
        private bool bResizingTop = false;
        private bool bResizingRight = false;
        private bool bResizingBottom = false;
        private System.Windows.Forms.MenuItem miResetSize;
        private System.Windows.Forms.MenuItem miPreview;
        private System.Windows.Forms.MenuItem miPreviewBreak;
        /// <summary>
        /// Receives focus whenever the selection changes, so its KeyDown handler turns the Delete
        /// key into removing the selected item.
        /// </summary>
        private System.Windows.Forms.TextBox txtHidden;

        public SlideBuilder() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            _highlightPen = new Pen(Color.Yellow, 4);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if(components != null) {
                    components.Dispose();
                }
                _highlightPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pgObject = new System.Windows.Forms.PropertyGrid();
            this.pnlSlideBuilder = new System.Windows.Forms.Panel();
            this.pnlScreen = new System.Windows.Forms.Panel();
            this.cmSlideBuilder = new System.Windows.Forms.ContextMenu();
            this.miPreview = new System.Windows.Forms.MenuItem();
            this.miPreviewBreak = new System.Windows.Forms.MenuItem();
            this.miSendToBack = new System.Windows.Forms.MenuItem();
            this.miBringToFront = new System.Windows.Forms.MenuItem();
            this.miResetSize = new System.Windows.Forms.MenuItem();
            this.miBreak = new System.Windows.Forms.MenuItem();
            this.miDeleteItem = new System.Windows.Forms.MenuItem();
            this.miInsertImage = new System.Windows.Forms.MenuItem();
            this.txtHidden = new System.Windows.Forms.TextBox();
            this.splSlideBuilder = new System.Windows.Forms.Splitter();
            this.ofdImage = new System.Windows.Forms.OpenFileDialog();
            this.pnlSlideBuilder.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgObject
            // 
            this.pgObject.BackColor = System.Drawing.SystemColors.Control;
            this.pgObject.CommandsForeColor = System.Drawing.Color.White;
            this.pgObject.CommandsVisibleIfAvailable = true;
            this.pgObject.Dock = System.Windows.Forms.DockStyle.Right;
            this.pgObject.LargeButtons = false;
            this.pgObject.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.pgObject.Location = new System.Drawing.Point(504, 0);
            this.pgObject.Name = "pgObject";
            this.pgObject.Size = new System.Drawing.Size(296, 480);
            this.pgObject.TabIndex = 28;
            this.pgObject.Text = "PropertyGrid";
            this.pgObject.ViewBackColor = System.Drawing.SystemColors.Window;
            this.pgObject.ViewForeColor = System.Drawing.SystemColors.WindowText;
            this.pgObject.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgObject_PropertyValueChanged);
            // 
            // pnlSlideBuilder
            // 
            this.pnlSlideBuilder.AutoScroll = true;
            this.pnlSlideBuilder.AutoScrollMargin = new System.Drawing.Size(6, 6);
            this.pnlSlideBuilder.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlSlideBuilder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSlideBuilder.Controls.Add(this.pnlScreen);
            this.pnlSlideBuilder.Controls.Add(this.txtHidden);
            this.pnlSlideBuilder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSlideBuilder.Location = new System.Drawing.Point(0, 0);
            this.pnlSlideBuilder.Name = "pnlSlideBuilder";
            this.pnlSlideBuilder.Size = new System.Drawing.Size(504, 480);
            this.pnlSlideBuilder.TabIndex = 29;
            // 
            // pnlScreen
            // 
            this.pnlScreen.BackColor = System.Drawing.Color.Transparent;
            this.pnlScreen.ContextMenu = this.cmSlideBuilder;
            this.pnlScreen.Location = new System.Drawing.Point(6, 6);
            this.pnlScreen.Name = "pnlScreen";
            this.pnlScreen.Size = new System.Drawing.Size(504, 376);
            this.pnlScreen.TabIndex = 0;
            this.pnlScreen.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlScreen_DragEnter);
            this.pnlScreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlScreen_MouseUp);
            this.pnlScreen.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlScreen_Paint);
            this.pnlScreen.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlScreen_DragDrop);
            this.pnlScreen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlScreen_MouseMove);
            this.pnlScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlScreen_MouseDown);
            // 
            // cmSlideBuilder
            // 
            this.cmSlideBuilder.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                           this.miPreview,
                                                                                           this.miPreviewBreak,
                                                                                           this.miSendToBack,
                                                                                           this.miBringToFront,
                                                                                           this.miResetSize,
                                                                                           this.miBreak,
                                                                                           this.miDeleteItem,
                                                                                           this.miInsertImage});
            this.cmSlideBuilder.Popup += new System.EventHandler(this.cmSlideBuilder_Popup);
            // 
            // miPreview
            // 
            this.miPreview.Index = 0;
            this.miPreview.Text = "&Preview";
            this.miPreview.Click += new System.EventHandler(this.miPreview_Click);
            // 
            // miPreviewBreak
            // 
            this.miPreviewBreak.Index = 1;
            this.miPreviewBreak.Text = "-";
            // 
            // miSendToBack
            // 
            this.miSendToBack.Index = 2;
            this.miSendToBack.Text = "&Send To Back";
            this.miSendToBack.Click += new System.EventHandler(this.miSendToBack_Click);
            // 
            // miBringToFront
            // 
            this.miBringToFront.Index = 3;
            this.miBringToFront.Text = "&Bring To Front";
            this.miBringToFront.Click += new System.EventHandler(this.miBringToFront_Click);
            // 
            // miResetSize
            // 
            this.miResetSize.Index = 4;
            this.miResetSize.Text = "R&eset Size";
            this.miResetSize.Click += new System.EventHandler(this.miResetSize_Click);
            // 
            // miBreak
            // 
            this.miBreak.Index = 5;
            this.miBreak.Text = "-";
            // 
            // miDeleteItem
            // 
            this.miDeleteItem.Index = 6;
            this.miDeleteItem.Text = "&Remove";
            this.miDeleteItem.Click += new System.EventHandler(this.miDeleteItem_Click);
            // 
            // miInsertImage
            // 
            this.miInsertImage.Index = 7;
            this.miInsertImage.Text = "&Insert Image";
            this.miInsertImage.Click += new System.EventHandler(this.miInsertImage_Click);
            // 
            // txtHidden
            // 
            this.txtHidden.Location = new System.Drawing.Point(-10, 0);
            this.txtHidden.Name = "txtHidden";
            this.txtHidden.Size = new System.Drawing.Size(8, 20);
            this.txtHidden.TabIndex = 1;
            this.txtHidden.Text = "";
            this.txtHidden.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHidden_KeyDown);
            // 
            // splSlideBuilder
            // 
            this.splSlideBuilder.BackColor = System.Drawing.SystemColors.Control;
            this.splSlideBuilder.Dock = System.Windows.Forms.DockStyle.Right;
            this.splSlideBuilder.Location = new System.Drawing.Point(501, 0);
            this.splSlideBuilder.Name = "splSlideBuilder";
            this.splSlideBuilder.Size = new System.Drawing.Size(3, 480);
            this.splSlideBuilder.TabIndex = 30;
            this.splSlideBuilder.TabStop = false;
            // 
            // ofdImage
            // 
            this.ofdImage.DefaultExt = "*.jpg";
            this.ofdImage.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.tif";
            this.ofdImage.Title = "Select Image";
            // 
            // SlideBuilder
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.splSlideBuilder);
            this.Controls.Add(this.pnlSlideBuilder);
            this.Controls.Add(this.pgObject);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "SlideBuilder";
            this.Size = new System.Drawing.Size(800, 480);
            this.Load += new System.EventHandler(this.SlideBuilder_Load);
            this.pnlSlideBuilder.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void pnlScreen_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
            // Accepts file lists, text and serialized objects; anything else is refused, so the
            // drop cursor shows no effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.Text) || e.Data.GetDataPresent(DataFormats.Serializable)) {
                e.Effect = DragDropEffects.Move;
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        private void pnlScreen_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
            // Drop coordinates arrive in screen pixels. They are mapped to the panel and then
            // doubled to slide scale, so a drop at panel point (100, 50) places the item at (200,
            // 100).
            Point point = pnlScreen.PointToClient(new Point(e.X, e.Y));
            point.X *= 2;
            point.Y *= 2;

            // A serialized SlideItem is checked first, and its branch returns, so a file list in
            // the same data object is ignored.
            if (e.Data.GetDataPresent(DataFormats.Serializable)) {
                try {
                    SlideItem newItem = (SlideItem)e.Data.GetData(DataFormats.Serializable);
                    newItem.Left = point.X;
                    newItem.Top = point.Y;

                    _slide.SlideItems.Add(newItem);
                    SelectedItem = newItem;

                    // The download notice is shown once, and the persisted options flag suppresses
                    // it for later agent drops.
                    if (SelectedItem is MSAgentSlideItem && !frmMain.options.AgentMessageDisplayed) {
                        MessageBox.Show("The Microsoft Agent slide item may require that additional software be downloaded from Microsoft's site.\r\n\r\nAny needed software will be automatically downloaded on first use.\r\n\r\nBe sure to preview this slide until the agent shows up and speaks. This ensures that everything that is needed gets downloaded.", "Additional download may be required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        frmMain.options.AgentMessageDisplayed = true;
                    }
                }
                catch {
                    // Any failure, including a payload that is not a SlideItem, ends in this
                    // message, and the slide keeps its existing items.
                    MessageBox.Show("Could not add the item", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return;
            }

            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                // Every dropped file is placed at the same point, so several images stack there
                // and the last one ends up selected.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string file in files) {
                    AddImageSlideItem(file, point);
                }
                return;
            }
        }

        private void AddImageSlideItem(string file, Point point) {
            // The item is added only after ImageSlideItem construction succeeds, so an unreadable
            // file shows the message and leaves the slide unchanged.
            try {
                SlideItem newItem = new ImageSlideItem(file);
                newItem.Left = point.X;
                newItem.Top = point.Y;

                _slide.SlideItems.Add(newItem);
                SelectedItem = newItem;

                return;
            }
            catch {
                MessageBox.Show("Could not add image - " + file, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pnlScreen_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            if (_slide == null) {
                return;
            }

            // The whole slide is rendered into a bitmap the size of the panel, even for a partial
            // invalidation, and then copied in one call to avoid flicker. Items draw in collection
            // order, so later items appear on top.
            Bitmap bmp = new Bitmap(pnlScreen.Width, pnlScreen.Height);
            Graphics g = Graphics.FromImage(bmp);

            g.Clear(_slide.BackColor);

            foreach (SlideItem slideItem in _slide.SlideItems) {
                slideItem.Draw(g);
            }

            g.Dispose();

            e.Graphics.DrawImageUnscaled(bmp, 0, 0);

            // The old thumbnail is disposed unconditionally, so the slide must always hold one. It
            // is replaced by a 100x75 copy after every paint.
            _slide.Thumbnail.Dispose();
            _slide.Thumbnail = new Bitmap(bmp, 100, 75);
            bmp.Dispose();

            if (_slide.SlideItems.Count == 0) {
                // The hint appears only on an empty slide and is wrapped to 320 pixels. It is
                // centred: on a 512x384 panel a 300x100 block starts at (106, 142).
                string message = "This panel is a 50% scale model of your screen.\r\n\r\nYou can drag images and items from above and drop them on this slide.\r\n\r\nBe sure to use the property grid on the right to truly customize your slide.";
                Font font = new Font("Times New Roman", 12);
                SizeF size = e.Graphics.MeasureString(message, font, 320);

                RectangleF r = new RectangleF(new PointF(pnlScreen.Width / 2 - size.Width / 2, (pnlScreen.Height / 2 - size.Height / 2)), size);
                SolidBrush brush = new SolidBrush(Color.White);
                e.Graphics.DrawString(message, font, brush, r);
                brush.Dispose();
                font.Dispose();
            }

            if (_selectedItem == null) {
                // With nothing selected, the border frames the whole panel. The inset of 2 is half
                // the pen width, which keeps the line inside the panel.
                e.Graphics.DrawRectangle(_highlightPen, 2, 2, pnlScreen.Width - 4, pnlScreen.Height - 4);
            }
            else {
                // The selection frame uses the item's screen-scale bounds halved to panel pixels.
                e.Graphics.DrawRectangle(_highlightPen, _selectedItem.Left / 2, _selectedItem.Top / 2, _selectedItem.Width / 2, _selectedItem.Height / 2);
            }

            if (OnSlidePainted != null) {
                OnSlidePainted();
            }

            return;
        }

        public event SlidePainted OnSlidePainted;

        private void SlideBuilder_Load(object sender, System.EventArgs e) {
            // Fixes the 2:1 scale used throughout: a 1024x768 monitor gives a 512x384 panel.
            pnlScreen.Width = SystemInformation.PrimaryMonitorSize.Width / 2;
            pnlScreen.Height = SystemInformation.PrimaryMonitorSize.Height / 2;
        }

        private void pgObject_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
            // Any grid edit can change how the slide looks, so the whole panel is repainted.
            pnlScreen.Invalidate();
        }

        private void cmSlideBuilder_Popup(object sender, System.EventArgs e) {
            // Insert Image is offered only when the right-click hit empty space, because the
            // mouse-down has already cleared the selection. Item commands are offered only with a
            // selection, and Reset Size only for a resizable item whose size differs from its
            // original.
            bool bIsInstanceSelected = _selectedItem != null;

            miInsertImage.Visible = !bIsInstanceSelected;
            miBreak.Visible = bIsInstanceSelected;
            miDeleteItem.Visible = bIsInstanceSelected;
            miBringToFront.Visible = bIsInstanceSelected;
            miSendToBack.Visible = bIsInstanceSelected;
            miResetSize.Visible = bIsInstanceSelected &&
                _selectedItem is ResizableSlideItem &&
                (
                _selectedItem.Width != ((ResizableSlideItem)_selectedItem).OriginalWidth ||
                _selectedItem.Height != ((ResizableSlideItem)_selectedItem).OriginalHeight
                );
        }

        private void miDeleteItem_Click(object sender, System.EventArgs e) {
            RemoveItem();
        }

        /// <summary>
        /// Removes, disposes and deselects the item. Deselecting returns the grid to the slide and
        /// repaints the panel; with no selection this does nothing.
        /// </summary>
        private void RemoveItem() {
            if (_selectedItem != null) {
                _slide.SlideItems.Remove(_selectedItem);
                _selectedItem.Dispose();
                SelectedItem = null;
            }
        }

        private void miSendToBack_Click(object sender, System.EventArgs e) {
            // The collection is rebuilt with the selected item first. Drawing and hit-testing both
            // treat the first item as the bottom one.
            _slide.SlideItems.Remove(_selectedItem);

            SlideItemCollection slideItems = new SlideItemCollection();
            slideItems.Add(_selectedItem);

            foreach (SlideItem slideItem in _slide.SlideItems) {
                slideItems.Add(slideItem);
            }

            _slide.SlideItems = slideItems;

            InvalidateSlideItem(_selectedItem);
        }

        private void miBringToFront_Click(object sender, System.EventArgs e) {
            // Re-adding the item at the end makes it the last drawn and the first found by a
            // click.
            _slide.SlideItems.Remove(_selectedItem);
            _slide.SlideItems.Add(_selectedItem);

            InvalidateSlideItem(_selectedItem);
        }

        private void miInsertImage_Click(object sender, System.EventArgs e) {
            if (ofdImage.ShowDialog() == DialogResult.OK) {
                // The image lands where the right button went down, since that mouse-down set
                // _activeLocation before the menu opened.
                Cursor = Cursors.WaitCursor;

                try {
                    AddImageSlideItem(ofdImage.FileName, _activeLocation);
                }
                catch {
                    MessageBox.Show("Failed loading the image - " + ofdImage.FileName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                Cursor = Cursors.Default;
            }
        }

        public Slide Slide {
            get { return _slide; }
            // Dropping is enabled only while a slide is loaded, which lets DragDrop use _slide
            // without a null check.
            set {
                _slide = value;
                pnlScreen.AllowDrop = _slide != null;
                SelectedItem = null;
                // Set explicitly because SelectedItem does nothing when the selection was already
                // null.
                pgObject.SelectedObject = _slide;
                pnlScreen.Invalidate();
            }
        }

        private SlideItem SelectedItem {
            get { return _selectedItem; }
            set {
                txtHidden.Focus(); // This is so the ctrl-a will work for any other text controls that may have had the focus.

                // Re-selecting the same item changes nothing. Switching to or from no selection
                // repaints the whole panel, because the highlight moves between the panel border
                // and an item. Switching between two items repaints only their two regions.
                if (!object.ReferenceEquals(value, _selectedItem)) {
                    SlideItem oldSelectedItem = _selectedItem;
                    _selectedItem = value;
                    if (_selectedItem == null) {
                        pgObject.SelectedObject = _slide;
                        pnlScreen.Invalidate();
                    }
                    else {
                        pgObject.SelectedObject = _selectedItem;
                        if (oldSelectedItem == null) {
                            pnlScreen.Invalidate();
                        }
                        else {
                            InvalidateSlideItem(oldSelectedItem);
                            InvalidateSlideItem(_selectedItem);
                        }
                    }
                }
            }
        }

        private void InvalidateSlideItem(SlideItem slideItem) {
            // Halves the bounds to panel pixels and pads 2 pixels on every side for the half of
            // the pen that falls outside the edge. For example, an item at (200, 100) sized 300x80
            // invalidates (98, 48, 154, 44).
            Rectangle invalidateRectangle = new Rectangle(slideItem.Left / 2 - 2, slideItem.Top / 2 - 2, slideItem.Width / 2 + 4, slideItem.Height / 2 + 4);
            pnlScreen.Invalidate(invalidateRectangle);
        }

        private void pnlScreen_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (_slide == null) {
                return;
            }

            // Doubled to slide scale so it compares directly with item bounds.
            _activeLocation = new Point(e.X * 2, e.Y * 2);

            // An edge grab on an already selected resizable item takes priority over selection.
            // The method returns early, keeping the item selected and leaving the move flag off.
            if (e.Button == MouseButtons.Left && _selectedItem is ResizableSlideItem) {
                bResizingTop = OverSelectedItemTop(_activeLocation);
                bResizingBottom = OverSelectedItemBottom(_activeLocation);
                bResizingLeft = OverSelectedItemLeft(_activeLocation);
                bResizingRight = OverSelectedItemRight(_activeLocation);
                if (bResizingTop || bResizingBottom || bResizingLeft || bResizingRight) {
                    return;
                }
            }

            // the last item is drawn last, so it is the topmost one under the point
            SlideItem itemUnderPoint = null;
            foreach (SlideItem slideItem in _slide.SlideItems) {
                if (new Rectangle(slideItem.Left, slideItem.Top, slideItem.Width, slideItem.Height).Contains(_activeLocation)) {
                    itemUnderPoint = slideItem;
                }
            }

            // Clicking empty space clears the selection; only the left button starts a move, and
            // the right button just selects.
            SelectedItem = itemUnderPoint;
            bMovingItem = itemUnderPoint != null && e.Button == MouseButtons.Left;
        }

        private void pnlScreen_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            // Without a selection there is nothing to move, resize or hover over, so the cursor is
            // reset.
            if (_selectedItem == null) {
                pnlScreen.Cursor = Cursors.Default;
                return;
            }

            Point point = new Point(e.X * 2, e.Y * 2);

            if (bMovingItem) {
                // Moves of 5 units or less (2.5 panel pixels) are ignored. Because _activeLocation
                // advances only when a move is applied, small steps build up until they pass the
                // threshold.
                if (Math.Abs(point.X - _activeLocation.X) > 5 || Math.Abs(point.Y - _activeLocation.Y) > 5) {
                    // Invalidating before and after the change repaints both the old and the new
                    // position.
                    InvalidateSlideItem(_selectedItem);
                    _selectedItem.Left = _selectedItem.Left + (point.X - _activeLocation.X);
                    _selectedItem.Top = _selectedItem.Top + (point.Y - _activeLocation.Y);
                    InvalidateSlideItem(_selectedItem);
                    _activeLocation = point;
                }
            }
            else {
                // Chooses the hover cursor from the edge bands; corners get diagonal cursors, with
                // the top-left and bottom-right sharing one direction.
                if (_selectedItem is ResizableSlideItem) {
                    ResizableSlideItem selectedResizableSlideItem = (ResizableSlideItem)_selectedItem;
                    if (OverSelectedItemTop(point)) {
                        if (OverSelectedItemLeft(point)) {
                            pnlScreen.Cursor = Cursors.SizeNWSE;
                        }
                        else if (OverSelectedItemRight(point)) {
                            pnlScreen.Cursor = Cursors.SizeNESW;
                        }
                        else {
                            pnlScreen.Cursor = Cursors.SizeNS;
                        }
                    }
                    else if (OverSelectedItemBottom(point)) {
                        if (OverSelectedItemLeft(point)) {
                            pnlScreen.Cursor = Cursors.SizeNESW;
                        }
                        else if (OverSelectedItemRight(point)) {
                            pnlScreen.Cursor = Cursors.SizeNWSE;
                        }
                        else {
                            pnlScreen.Cursor = Cursors.SizeNS;
                        }
                    }
                    else if (OverSelectedItemLeft(point) || OverSelectedItemRight(point)) {
                        pnlScreen.Cursor = Cursors.SizeWE;
                    }
                    else {
                        // Keeps the resize cursor while a drag is running even when the pointer
                        // leaves the edge band.
                        if (!(bResizingLeft || bResizingTop || bResizingRight || bResizingBottom)) {
                            pnlScreen.Cursor = Cursors.Default;
                        }
                    }

                    // Top and bottom are exclusive, and top wins when both bands overlap on items
                    // shorter than 16 units.
                    if (bResizingTop) {
                        if (Math.Abs(point.Y - selectedResizableSlideItem.Top) > 5) {
                            InvalidateSlideItem(selectedResizableSlideItem);
                            // The bottom edge stays fixed: with Top 100 and Height 50, dragging to
                            // y = 80 gives Height 70 and Top 80.
                            selectedResizableSlideItem.Height = selectedResizableSlideItem.Height + selectedResizableSlideItem.Top - point.Y;
                            selectedResizableSlideItem.Top = point.Y;
                            InvalidateSlideItem(selectedResizableSlideItem);
                        }
                    }
                    else if (bResizingBottom) {
                        if (Math.Abs(point.Y - (selectedResizableSlideItem.Top + selectedResizableSlideItem.Height)) > 5) {
                            InvalidateSlideItem(selectedResizableSlideItem);
                            // Only the bottom edge follows the pointer; Top is unchanged.
                            selectedResizableSlideItem.Height = point.Y - selectedResizableSlideItem.Top;
                            InvalidateSlideItem(selectedResizableSlideItem);
                        }
                    }

                    if (bResizingLeft) {
                        if (Math.Abs(point.X - selectedResizableSlideItem.Left) > 5) {
                            InvalidateSlideItem(selectedResizableSlideItem);
                            // Mirrors the top resize horizontally, so the right edge stays fixed
                            // while Left follows the pointer.
                            selectedResizableSlideItem.Width = selectedResizableSlideItem.Width + selectedResizableSlideItem.Left - point.X;
                            selectedResizableSlideItem.Left = point.X;
                            InvalidateSlideItem(selectedResizableSlideItem);
                        }
                    }
                    else if (bResizingRight) {
                        if (Math.Abs(point.X - (selectedResizableSlideItem.Left + selectedResizableSlideItem.Width)) > 5) {
                            InvalidateSlideItem(selectedResizableSlideItem);
                            // Only the right edge follows the pointer; Left is unchanged.
                            selectedResizableSlideItem.Width = point.X - selectedResizableSlideItem.Left;
                            InvalidateSlideItem(selectedResizableSlideItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each edge band is within 8 slide units (4 panel pixels) of the edge and reaches 6 units
        /// past the item's ends. All four tests need a non-null _selectedItem, which every caller
        /// checks first.
        /// </summary>
        private bool OverSelectedItemTop(Point point) {
            return point.X >= (_selectedItem.Left - 6) && point.X <= (_selectedItem.Left + 6 + _selectedItem.Width) &&
                Math.Abs(point.Y - _selectedItem.Top) < 8;
        }

        private bool OverSelectedItemBottom(Point point) {
            return point.X >= (_selectedItem.Left - 6) && point.X <= (_selectedItem.Left + 6 + _selectedItem.Width) &&
                Math.Abs(point.Y - _selectedItem.Top - _selectedItem.Height) < 8;
        }

        private bool OverSelectedItemLeft(Point point) {
            return point.Y >= (_selectedItem.Top - 6) && point.Y <= (_selectedItem.Top + _selectedItem.Height + 6) &&
                Math.Abs(point.X - _selectedItem.Left) < 8;
        }

        private bool OverSelectedItemRight(Point point) {
            return point.Y >= (_selectedItem.Top - 6) && point.Y <= (_selectedItem.Top + _selectedItem.Height + 6) &&
                Math.Abs(point.X - _selectedItem.Left - _selectedItem.Width) < 8;
        }

        private void pnlScreen_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            // Ends any move or resize and refreshes the grid so it shows the position and size
            // changed by the mouse.
            bMovingItem = false;
            bResizingLeft = false;
            bResizingTop = false;
            bResizingRight = false;
            bResizingBottom = false;
            pnlScreen.Cursor = Cursors.Default;

            pgObject.Refresh();
        }

        private void miResetSize_Click(object sender, System.EventArgs e) {
            // Only reachable for a resizable item, because the menu entry is hidden otherwise.
            // Invalidating before and after repaints the larger of the old and restored areas.
            ResizableSlideItem chosenResizableSlideItem = (ResizableSlideItem)_selectedItem;

            InvalidateSlideItem(_selectedItem);
            chosenResizableSlideItem.Width = chosenResizableSlideItem.OriginalWidth;
            chosenResizableSlideItem.Height = chosenResizableSlideItem.OriginalHeight;
            InvalidateSlideItem(_selectedItem);
        }

        private void miPreview_Click(object sender, System.EventArgs e) {
            // With no subscriber, Preview does nothing.
            if (OnPreviewRequested != null) {
                OnPreviewRequested();
            }
        }

        private void txtHidden_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Reached only while txtHidden has focus, which each selection change gives it.
            if (e.KeyCode == Keys.Delete) {
                RemoveItem();
            }
        }

        public event PreviewRequested OnPreviewRequested;
    }
}
