/*
 * Shows the items related to one collection item as an owner-drawn list. Each row has an optional
 * thumbnail, a bold title and a wrapped summary. Initialize must run first, because it creates the
 * RelatedCollectionItemList that every other method reads and the fonts and brushes the drawing
 * code uses. Refresh hides the list box and starts the background worker, which copies the three
 * filter checkboxes onto the list, loads it and fetches thumbnails. When the worker completes, the
 * list is rebound and shown and the empty label is set. A double-click locks the selected item,
 * shows its edit form modally, releases the lock and reloads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LE
{
    public partial class CollectionItemRelatedItemsListControl : UserControl
    {
        /// <summary>
        /// Releases the fonts and brushes created in Initialize, the last drawn thumbnail and the
        /// item list, as well as the designer components. Each is null-checked because Initialize
        /// may never have run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (regularFont != null)
                regularFont.Dispose();

            if (boldFont != null)
                boldFont.Dispose();

            if (highlightBrush != null)
                highlightBrush.Dispose();

            if (alternateRowBrush != null)
                alternateRowBrush.Dispose();

            if (windowBrush != null)
                windowBrush.Dispose();

            if (thumbnailOfCollectionItem != null)
                thumbnailOfCollectionItem.Dispose();

            if (listOfItems != null)
                listOfItems.Dispose();

            UI.ClearDataBindings(this);

            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemRelatedItemsListControl));
            this.itemsListBox = new System.Windows.Forms.ListBox();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.overviewItemAddDate1Label = new System.Windows.Forms.Label();
            this.headerExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.label2 = new System.Windows.Forms.Label();
            this.footerExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.filterByKeywordCheckBox = new System.Windows.Forms.CheckBox();
            this.filterByCategoryCheckBox = new System.Windows.Forms.CheckBox();
            this.filterByArtistCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.overviewBusyPictureBox = new System.Windows.Forms.PictureBox();
            this.emptyLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerExplorerBar)).BeginInit();
            this.headerExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerExplorerBar)).BeginInit();
            this.footerExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overviewBusyPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // itemsListBox
            // 
            this.itemsListBox.AllowDrop = true;
            this.itemsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.itemsListBox.IntegralHeight = false;
            this.itemsListBox.ItemHeight = 85;
            this.itemsListBox.Location = new System.Drawing.Point(0, 51);
            this.itemsListBox.Name = "itemsListBox";
            this.itemsListBox.Size = new System.Drawing.Size(254, 275);
            this.itemsListBox.TabIndex = 3;
            this.itemsListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.itemsListBox_DrawItem);
            this.itemsListBox.DoubleClick += new System.EventHandler(this.itemsListBox_DoubleClick);
            this.itemsListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.itemsListBox_KeyUp);
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
            this.headerPictureBox.Location = new System.Drawing.Point(9, 5);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.headerPictureBox.TabIndex = 4;
            this.headerPictureBox.TabStop = false;
            // 
            // overviewItemAddDate1Label
            // 
            this.overviewItemAddDate1Label.BackColor = System.Drawing.Color.Transparent;
            this.overviewItemAddDate1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overviewItemAddDate1Label.Location = new System.Drawing.Point(47, 4);
            this.overviewItemAddDate1Label.Name = "overviewItemAddDate1Label";
            this.overviewItemAddDate1Label.Size = new System.Drawing.Size(146, 13);
            this.overviewItemAddDate1Label.TabIndex = 11;
            this.overviewItemAddDate1Label.Text = "Related Items";
            // 
            // headerExplorerBar
            // 
            this.headerExplorerBar.BackgroundFormatStyle.Alpha = 0;
            this.headerExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.headerExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.headerExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.headerExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.FixedSingle;
            this.headerExplorerBar.Controls.Add(this.label2);
            this.headerExplorerBar.Controls.Add(this.overviewItemAddDate1Label);
            this.headerExplorerBar.Controls.Add(this.headerPictureBox);
            this.headerExplorerBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.headerExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.headerExplorerBar.Name = "headerExplorerBar";
            this.headerExplorerBar.Selectable = false;
            this.headerExplorerBar.ShowGroupBorder = false;
            this.headerExplorerBar.ShowToolTips = false;
            this.headerExplorerBar.Size = new System.Drawing.Size(254, 51);
            this.headerExplorerBar.TabIndex = 120;
            this.headerExplorerBar.Text = "explorerBar2";
            this.headerExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(47, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 27);
            this.label2.TabIndex = 13;
            this.label2.Text = "Use the fields below to filter the matching items.";
            // 
            // footerExplorerBar
            // 
            this.footerExplorerBar.BackgroundFormatStyle.Alpha = 0;
            this.footerExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.footerExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.footerExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
            this.footerExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.FixedSingle;
            this.footerExplorerBar.Controls.Add(this.filterByCategoryCheckBox);
            this.footerExplorerBar.Controls.Add(this.filterByArtistCheckBox);
            this.footerExplorerBar.Controls.Add(this.filterByKeywordCheckBox);
            this.footerExplorerBar.Controls.Add(this.label1);
            this.footerExplorerBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
            this.footerExplorerBar.Location = new System.Drawing.Point(0, 326);
            this.footerExplorerBar.Name = "footerExplorerBar";
            this.footerExplorerBar.Selectable = false;
            this.footerExplorerBar.ShowGroupBorder = false;
            this.footerExplorerBar.ShowToolTips = false;
            this.footerExplorerBar.Size = new System.Drawing.Size(254, 52);
            this.footerExplorerBar.TabIndex = 121;
            this.footerExplorerBar.Text = "explorerBar2";
            this.footerExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            // 
            // filterByKeywordCheckBox
            // 
            this.filterByKeywordCheckBox.AutoSize = true;
            this.filterByKeywordCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.filterByKeywordCheckBox.Checked = true;
            this.filterByKeywordCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterByKeywordCheckBox.Location = new System.Drawing.Point(161, 27);
            this.filterByKeywordCheckBox.Name = "filterByKeywordCheckBox";
            this.filterByKeywordCheckBox.Size = new System.Drawing.Size(82, 17);
            this.filterByKeywordCheckBox.TabIndex = 2;
            this.filterByKeywordCheckBox.Text = "Keywords";
            this.filterByKeywordCheckBox.UseVisualStyleBackColor = false;
            this.filterByKeywordCheckBox.CheckedChanged += new System.EventHandler(this.filterByArtistCheckBox_CheckedChanged);
            // 
            // filterByCategoryCheckBox
            // 
            this.filterByCategoryCheckBox.AutoSize = true;
            this.filterByCategoryCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.filterByCategoryCheckBox.Checked = true;
            this.filterByCategoryCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterByCategoryCheckBox.Location = new System.Drawing.Point(75, 27);
            this.filterByCategoryCheckBox.Name = "filterByCategoryCheckBox";
            this.filterByCategoryCheckBox.Size = new System.Drawing.Size(79, 17);
            this.filterByCategoryCheckBox.TabIndex = 1;
            this.filterByCategoryCheckBox.Text = "Category";
            this.filterByCategoryCheckBox.UseVisualStyleBackColor = false;
            this.filterByCategoryCheckBox.CheckedChanged += new System.EventHandler(this.filterByArtistCheckBox_CheckedChanged);
            // 
            // filterByArtistCheckBox
            // 
            this.filterByArtistCheckBox.AutoSize = true;
            this.filterByArtistCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.filterByArtistCheckBox.Checked = true;
            this.filterByArtistCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filterByArtistCheckBox.Location = new System.Drawing.Point(9, 27);
            this.filterByArtistCheckBox.Name = "filterByArtistCheckBox";
            this.filterByArtistCheckBox.Size = new System.Drawing.Size(56, 17);
            this.filterByArtistCheckBox.TabIndex = 0;
            this.filterByArtistCheckBox.Text = "Artist";
            this.filterByArtistCheckBox.UseVisualStyleBackColor = false;
            this.filterByArtistCheckBox.CheckedChanged += new System.EventHandler(this.filterByArtistCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Including items matching:";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // overviewBusyPictureBox
            // 
            this.overviewBusyPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.overviewBusyPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("overviewBusyPictureBox.Image")));
            this.overviewBusyPictureBox.Location = new System.Drawing.Point(33, 150);
            this.overviewBusyPictureBox.Name = "overviewBusyPictureBox";
            this.overviewBusyPictureBox.Size = new System.Drawing.Size(193, 50);
            this.overviewBusyPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.overviewBusyPictureBox.TabIndex = 155;
            this.overviewBusyPictureBox.TabStop = false;
            // 
            // emptyLabel
            // 
            this.emptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emptyLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyLabel.Location = new System.Drawing.Point(20, 61);
            this.emptyLabel.Name = "emptyLabel";
            this.emptyLabel.Size = new System.Drawing.Size(215, 20);
            this.emptyLabel.TabIndex = 156;
            this.emptyLabel.Text = "No matching items found.";
            this.emptyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyLabel.Visible = false;
            // 
            // CollectionItemRelatedItemsListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.emptyLabel);
            this.Controls.Add(this.itemsListBox);
            this.Controls.Add(this.footerExplorerBar);
            this.Controls.Add(this.headerExplorerBar);
            this.Controls.Add(this.overviewBusyPictureBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CollectionItemRelatedItemsListControl";
            this.Size = new System.Drawing.Size(254, 378);
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerExplorerBar)).EndInit();
            this.headerExplorerBar.ResumeLayout(false);
            this.headerExplorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.footerExplorerBar)).EndInit();
            this.footerExplorerBar.ResumeLayout(false);
            this.footerExplorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overviewBusyPictureBox)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// False until Initialize has created the list. After that it reports the list's own state,
        /// which RefreshList also uses to choose between Open and Refresh.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                if (listOfItems != null)
                    return listOfItems.IsInitialized;
                else
                    return false;
            }
        }
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox itemsListBox;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private System.Windows.Forms.Label overviewItemAddDate1Label;
        private Janus.Windows.ExplorerBar.ExplorerBar headerExplorerBar;
        private Janus.Windows.ExplorerBar.ExplorerBar footerExplorerBar;
        private System.Windows.Forms.CheckBox filterByKeywordCheckBox;
        private System.Windows.Forms.CheckBox filterByCategoryCheckBox;
        private System.Windows.Forms.CheckBox filterByArtistCheckBox;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.PictureBox overviewBusyPictureBox;
        private System.Windows.Forms.Label emptyLabel;
        private System.Windows.Forms.Label label2;
    }

    partial class CollectionItemRelatedItemsListControl
    {
        public CollectionItemRelatedItemsListControl()
        {
            InitializeComponent();
        }

        #region Initialize control
        /// <summary>
        /// Runs on a worker thread while the list box is hidden, so the load happens without
        /// blocking the UI.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread after DoWork returns, so it can touch the
        /// list box.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            UpdateList();
        }

        private void itemsListBox_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// F5 reloads the list with the current filter choices.
        /// </summary>
        private void itemsListBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                Refresh();
        }



        /// <summary>
        /// Shared handler for all three filter checkboxes; any change reloads the list with the new
        /// filter set.
        /// </summary>
        private void filterByArtistCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Refresh();
        }


        /// <summary>
        /// Called for each visible row of the owner-drawn list box, whose rows are a fixed 85
        /// pixels high. A selected row gets system highlight colours only while the list box has
        /// focus. Other rows alternate, so index 3 gives 3 % 2 == 1 and the alternate-row brush,
        /// while index 2 gets the window brush. The chosen text colours are stored in fields that
        /// DrawList reads next.
        /// </summary>
        private void itemsListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (Helper.IsDesigning())
            {
                return;
            }


            try
            {
                // The index is -1 when there is nothing to draw. The next two checks skip drawing
                // until the list has loaded data.
                if (e.Index == -1)
                    return;

                if (listOfItems.DataSet == null)
                    return;

                if (listOfItems.Count < 1)
                    return;

                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && itemsListBox.Focused)
                {
                    normalFontColor = SystemColors.HighlightText;
                    summaryFontColor = SystemColors.HighlightText;
                    highlightFontColor = SystemColors.HighlightText;
                }
                else
                {
                    normalFontColor = SystemColors.WindowText;
                    summaryFontColor = SystemColors.Desktop;
                    highlightFontColor = SystemColors.ControlDarkDark;
                }


                e.DrawBackground();
                e.DrawFocusRectangle();


                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && itemsListBox.Focused)
                    e.Graphics.FillRectangle(highlightBrush, e.Bounds);
                else
                {
                    if (e.Index % 2 == 1)
                        e.Graphics.FillRectangle(alternateRowBrush, e.Bounds);
                    else
                        e.Graphics.FillRectangle(windowBrush, e.Bounds);
                }

                DrawList(e);
            }
            finally
            {
            }
        }
        #endregion

        #region Draw list
        /// <summary>
        /// Must be called with the current item's ID before Refresh or any drawing can succeed. It
        /// creates the related-item list for that ID, binds its Title column to the list box, and
        /// builds the fonts from this control's font. On systems where Helper.IsVista is true, the
        /// header and footer gradients take the colour from Helper.GetVistaColour instead of the
        /// designer value.
        /// </summary>
        public void Initialize(int ID)
        {
            collectionItemID = ID;
            listOfItems = new RelatedCollectionItemList(collectionItemID);

            UI.BindToControl(listOfItems, "Title", itemsListBox);

            regularFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
            boldFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);

            highlightBrush = new SolidBrush(SystemColors.Highlight);
            alternateRowBrush = new SolidBrush(Helper.GetAppColour("ALTERNATEGRIDROW"));
            windowBrush = new SolidBrush(SystemColors.Window);

            if (Helper.IsVista())
            {
                headerExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
                footerExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
            }
        }





        /// <summary>
        /// Overrides Control.Refresh, so any caller asking for a repaint also triggers a data
        /// reload. Hiding the list box uncovers the busy picture, which sits behind it in the
        /// z-order. A call while a load is still running (Mono's WinForms refreshes a control
        /// whenever its form is enabled again) leaves that load to finish.
        /// </summary>
        public override void Refresh()
        {
            if (backgroundWorker.IsBusy) return;
            itemsListBox.Visible = false;
            backgroundWorker.RunWorkerAsync();
        }


        /// <summary>
        /// The filters are copied from the checkboxes before loading so the query uses the current
        /// choices. The first load opens the list and later loads refresh it. Thumbnails are
        /// fetched in this background step, before the list is shown again.
        /// </summary>
        private void RefreshList()
        {
            try
            {
                listOfItems.FilterByArtist = filterByArtistCheckBox.Checked;
                listOfItems.FilterByCategory = filterByCategoryCheckBox.Checked;
                listOfItems.FilterByKeyword = filterByKeywordCheckBox.Checked;

                if (listOfItems.IsInitialized)
                    listOfItems.Refresh();
                else
                    listOfItems.Open();

                listOfItems.FetchAllThumbnails();

            }
            finally
            {
            }
        }


       

        /// <summary>
        /// Rebinds the Title column after the load so the list box picks up the loaded rows, then
        /// shows it and updates the empty label.
        /// </summary>
        private void UpdateList()
        {
            UI.BindToControl(listOfItems, "Title", itemsListBox);

            itemsListBox.Visible = true;
            ToggleControls();
        }


        /// <summary>
        /// The empty label sits above the list box in the z-order, so showing it covers the empty
        /// list. Invalidate makes every row redraw with the loaded thumbnails.
        /// </summary>
        private void ToggleControls()
        {
            if (listOfItems.Count > 0)
            {
                emptyLabel.Visible = false;
            }
            else
                emptyLabel.Visible = true;

            itemsListBox.Invalidate();
        }


        #endregion

        /// <summary>
        /// Opens the selected related item for editing. It returns quietly when nothing is loaded
        /// or selected or the bound ID is -1, and shows an error when the membership cannot browse.
        /// If the item is locked, the lock form offers to clear it. The lock is checked a second
        /// time because the user may cancel or the removal may fail.
        /// </summary>
        private void Edit()
        {
            if (listOfItems.DataSet == null)
                return;

            if (listOfItems.Count < 1)
                return;

            if (itemsListBox.SelectedIndex == -1)
                return;

            int ID;

            ID = Convert.ToInt32(UI.GetColumnValueForBoundList(itemsListBox, "CollectionItemID"));

            if (ID == -1)
                return;


            if (CollectionItem.CanBrowse() == false)
            {
                UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
                return;
            }


            if (CollectionItem.IsLocked(ID))
            {
                if (UI.ShowLockForm() == false)
                    return;
            }

            if (CollectionItem.IsLocked(ID))
            {
                UI.ShowMessageDialog("Unable to remove the selected lock.");
                return;
            }


            UI.ShowBusy(true);

            CollectionItemForm.CloseAction dialogResult;

            dialogResult = CollectionItemForm.CloseAction.None;

            Lock theLock = null;

            try
            {
                // The item stays locked while its form is open. The finally below removes the lock
                // even if building or showing the form throws.
                theLock = CollectionItem.AddLock(ID);

                CollectionItemFactory f;

                f = new CollectionItemFactory();

                // May return null, in which case no form is shown and the lock is released.
                CollectionItemForm theForm = f.GetFormForItem(ID);

                try
                {
                    if (theForm != null)
                    {
                        UI.ShowBusy(false);

                        theForm.ShowDialog();
                        dialogResult = theForm.FormCloseAction;

                        // Processes pending messages, such as repaints left by the closed dialog,
                        // before the reload hides the list box.
                        Application.DoEvents();

                        // Reloads so that changes made in the form appear in the list.
                        Refresh();
                    }
                }
                finally
                {
                    if (theForm != null)
                        theForm.Dispose();
                }
            }
            finally
            {
                UI.ShowBusy(false);
                CollectionItem.RemoveLock(theLock);
                theLock.Dispose();
            }
        }


        

        /// <summary>
        /// Draws one row: the thumbnail at the left, the title on one line and the summary below
        /// it. Text starts 10 pixels after the thumbnail's width, or after a 5-pixel margin when
        /// there is no thumbnail.
        /// </summary>
        private void DrawList(System.Windows.Forms.DrawItemEventArgs e)
        {
            if (Helper.IsDesigning())
            {
                return;
            }


            try
            {
                System.Drawing.SizeF sf;

                string theString, theOtherString;

                int top, thumbMargin;

                top = 4;
                thumbMargin = 5;


                sf = new System.Drawing.Size(0, 0);

                theString = string.Empty;
                theOtherString = string.Empty;

                thumbnailOfCollectionItem = listOfItems.GetThumbnailOfCollectionItem(e.Index);

                bool thumbExists = false;

                if (thumbnailOfCollectionItem != null)
                {
                    thumbExists = true;

                    if(thumbnailOfCollectionItem.Width==40)
                        top = 4;    // I was using strange sizes for thumbnails, so just applying peculiar offsets to show thumb properly.
                    else
                        top = 4;

                    thumbMargin = thumbnailOfCollectionItem.Width;
                }



                int maxWidthInChars;

                // Measured in pixels. For example, a 254-wide control, a row at left 0 and a
                // 40-pixel thumbnail give 254 - (0 + 40 + 10) = 204.
                maxWidthInChars = this.Width - (e.Bounds.Left + thumbMargin + 10);

                theString = listOfItems.GetFieldAsString(e.Index, "Title");

                int maxCountOfCharsPerLine;

                maxCountOfCharsPerLine = UI.GetMaxCountOfChars(e.Graphics, boldFont, maxWidthInChars);

                // The title is cut to four characters under the per-line count, so 30 fitting
                // characters allow 26.
                theString = Helper.GetTrimmedString(theString, maxCountOfCharsPerLine - 4, true);

                System.Drawing.PointF pointF;
                pointF = new PointF(e.Bounds.Left + thumbMargin + 10, e.Bounds.Top + top);
                using (System.Drawing.SolidBrush normalBrush = new System.Drawing.SolidBrush(normalFontColor))
                    e.Graphics.DrawString(theString, boldFont, normalBrush, pointF);



                int numberOfLines;

                numberOfLines = 0;

                // The summary gets three lines when a thumbnail is drawn and four otherwise. Its
                // character budget is lines × per-line count − 4, so 3 × 30 − 4 = 86.
                if (thumbExists)
                    numberOfLines = 3;
                else
                    numberOfLines = 4;


                theOtherString = listOfItems.GetFieldAsString(e.Index, "Summary");

                theOtherString = Helper.GetTrimmedString(theOtherString, maxCountOfCharsPerLine * numberOfLines - 4, true);

                Rectangle rect;
                // The box starts 20 pixels below the title, is 45 pixels narrower than the text
                // width, and is exactly numberOfLines regular-font lines tall. DrawString wraps
                // inside it and clips anything beyond.
                rect = new Rectangle(e.Bounds.Left + thumbMargin + 10, e.Bounds.Top + top +20, maxWidthInChars - 45, regularFont.Height * numberOfLines);
                using (System.Drawing.SolidBrush summaryBrush = new System.Drawing.SolidBrush(summaryFontColor))
                    e.Graphics.DrawString(theOtherString, regularFont, summaryBrush, rect);


                if (thumbExists)
                {
                        // Drawn at its own size, 5 pixels in from the row's left edge and level
                        // with the title.
                        e.Graphics.DrawImage(thumbnailOfCollectionItem, e.Bounds.Left + 5, e.Bounds.Top + top,
                            thumbnailOfCollectionItem.Width, thumbnailOfCollectionItem.Height);
                }
            }
            finally
            {
            }
        }



        /// <summary>
        /// Holds the thumbnail of the row drawn most recently; each DrawItem replaces it.
        /// </summary>
        private System.Drawing.Image thumbnailOfCollectionItem;
        private int collectionItemID;
        private RelatedCollectionItemList listOfItems;

        private Font regularFont;
        private Font boldFont;
        /// <summary>
        /// Set by itemsListBox_DrawItem for each row according to its selection and focus.
        /// </summary>
        private Color normalFontColor;
        private Color summaryFontColor;
        private Color highlightFontColor;
        /// <summary>
        /// Created in Initialize and released in Dispose.
        /// </summary>
        private Brush highlightBrush;
        private Brush alternateRowBrush;
        private Brush windowBrush;

    }



}
