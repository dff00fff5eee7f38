/*
 * A modal dialog that lists collection items of one media type and returns the chosen item ID
 * through SelectedRowID once DialogResult is OK. Initialize opens the list and wires the find bar
 * to Find and list double-clicks to Close. It also builds a SearchListControl over the list's
 * view. Find searches titles in the grid first and falls back to a collection-wide lookup. Close
 * takes the selected row and, for a parent copy, may open a nested copy dialog whose choice
 * replaces the ID. Dispose unhooks both handlers and disposes the search control.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Collections;

namespace LE
{
    /// <summary>
    /// Summary description for CollectionItemListForm.
    /// </summary>
    public class CollectionItemListForm : System.Windows.Forms.Form
    {
        #region Custom Code

        /// <summary>
        /// Shown by Close. Yes opens the copy list, and No keeps the original's ID.
        /// </summary>
        private const string QUERYSHOWCOPIES = "This item is an original copy of one or more other copies in the collection.\r\n\r\nWould you like to choose from the list of other copies?\r\n(Click 'No' to select this original copy).";

        #endregion

        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.GroupBox div1Box;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label collectionHeader2Label;
        private System.Windows.Forms.Label collectionHeaderLabel;
        private System.Windows.Forms.PictureBox codePictureBox;
        private CollectionItemList2Control collectionListControl;
        private ListViewBarControl listViewBarControl;
        private Media mediaType;
        /// <summary>
        /// Written by Find and Close and read through SelectedRowID. It holds 0 until assigned, and
        /// -1 is treated as no item.
        /// </summary>
        private int IDOfSeletedRow;
        private SearchListControl searchControl;
        private System.ComponentModel.IContainer components = null;

        public CollectionItemListForm(Media mediaType)
        {
            // The finally clears the busy state even if setup throws. Initialize toggles it again
            // inside, so it is already off before this finally runs.
            try
            {
                UI.ShowBusy(true);

                this.mediaType = mediaType;

                InitializeComponent();

                Initialize();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }

            // Removal with a new delegate instance works because delegates compare by target and
            // method.
            listViewBarControl.OnFindButtonClickedEvent -= new ListViewBarControl.OnFindButtonClickedDelegate(Find);
            collectionListControl.OnListDoubleClickEvent -= new CollectionItemList2Control.OnListDoubleClickDelegate(Close);
            // searchControl is created in code and never added to components, so it is disposed
            // here explicitly.
            searchControl.Dispose();

            UI.ClearDataBindingForControl(this);

            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemListForm));
            this.doneButton = new System.Windows.Forms.Button();
            this.div1Box = new System.Windows.Forms.GroupBox();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.collectionHeader2Label = new System.Windows.Forms.Label();
            this.collectionHeaderLabel = new System.Windows.Forms.Label();
            this.codePictureBox = new System.Windows.Forms.PictureBox();
            this.listViewBarControl = new LE.ListViewBarControl();
            this.collectionListControl = new LE.CollectionItemList2Control();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // doneButton
            // 
            this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.doneButton.Location = new System.Drawing.Point(381, 370);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 25);
            this.doneButton.TabIndex = 126;
            this.doneButton.Text = "Done";
            // 
            // div1Box
            // 
            this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.div1Box.Location = new System.Drawing.Point(-10, 360);
            this.div1Box.Name = "div1Box";
            this.div1Box.Size = new System.Drawing.Size(500, 2);
            this.div1Box.TabIndex = 125;
            this.div1Box.TabStop = false;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Controls.Add(this.groupBox1);
            this.headerPanel.Controls.Add(this.collectionHeader2Label);
            this.headerPanel.Controls.Add(this.collectionHeaderLabel);
            this.headerPanel.Controls.Add(this.codePictureBox);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(472, 64);
            this.headerPanel.TabIndex = 127;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(0, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 4);
            this.groupBox1.TabIndex = 75;
            this.groupBox1.TabStop = false;
            // 
            // collectionHeader2Label
            // 
            this.collectionHeader2Label.Font = new System.Drawing.Font("Verdana", 9F);
            this.collectionHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.collectionHeader2Label.Location = new System.Drawing.Point(74, 40);
            this.collectionHeader2Label.Name = "collectionHeader2Label";
            this.collectionHeader2Label.Size = new System.Drawing.Size(286, 17);
            this.collectionHeader2Label.TabIndex = 74;
            this.collectionHeader2Label.Text = "Find and select an item in your collection.";
            // 
            // collectionHeaderLabel
            // 
            this.collectionHeaderLabel.Font = new System.Drawing.Font("Verdana", 19F);
            this.collectionHeaderLabel.Location = new System.Drawing.Point(70, 6);
            this.collectionHeaderLabel.Name = "collectionHeaderLabel";
            this.collectionHeaderLabel.Size = new System.Drawing.Size(315, 38);
            this.collectionHeaderLabel.TabIndex = 73;
            this.collectionHeaderLabel.Text = "List of Collection Items";
            // 
            // codePictureBox
            // 
            this.codePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("codePictureBox.Image")));
            this.codePictureBox.Location = new System.Drawing.Point(14, 7);
            this.codePictureBox.Name = "codePictureBox";
            this.codePictureBox.Size = new System.Drawing.Size(48, 48);
            this.codePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.codePictureBox.TabIndex = 72;
            this.codePictureBox.TabStop = false;
            // 
            // listViewBarControl
            // 
            this.listViewBarControl.AllowSearching = true;
            this.listViewBarControl.AllowSizing = true;
            this.listViewBarControl.AllowSorting = true;
            this.listViewBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.listViewBarControl.Location = new System.Drawing.Point(16, 80);
            this.listViewBarControl.Name = "listViewBarControl";
            this.listViewBarControl.Size = new System.Drawing.Size(443, 31);
            this.listViewBarControl.TabIndex = 129;
            // 
            // collectionListControl
            // 
            this.collectionListControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.collectionListControl.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.collectionListControl.Location = new System.Drawing.Point(13, 109);
            this.collectionListControl.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.collectionListControl.Name = "collectionListControl";
            this.collectionListControl.Size = new System.Drawing.Size(446, 238);
            this.collectionListControl.TabIndex = 128;
            this.collectionListControl.ViewAsSimpleList = true;
            // 
            // CollectionItemListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 403);
            this.Controls.Add(this.listViewBarControl);
            this.Controls.Add(this.collectionListControl);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.div1Box);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectionItemListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CollectionItemListForm";
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Meaningful only after the dialog returns OK.
        /// </summary>
        public int SelectedRowID
        {
            get { return IDOfSeletedRow; }
        }

        private void Initialize()
        {
            try
            {
                this.Text = "List of Collection Items.";

                UI.ShowBusy(true);

                // Overrides the designer's true values, leaving the bar with searching only.
                listViewBarControl.AllowSorting = false;
                listViewBarControl.AllowSizing = false;
                listViewBarControl.OnFindButtonClickedEvent += new ListViewBarControl.OnFindButtonClickedDelegate(Find);
                collectionListControl.ViewAsSimpleList = true;

                collectionListControl.Open(mediaType);
                collectionListControl.OnListDoubleClickEvent += new CollectionItemList2Control.OnListDoubleClickDelegate(Close);

                searchControl = new SearchListControl();
                // Runs after Open, so the search is handed the view that Open set up.
                searchControl.Initialize(collectionListControl.CollectionView);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void Find(string textToFind)
        {
            try
            {
                UI.ShowBusy(true);

                ArrayList fields = new ArrayList();
                fields.Add("Title");

                // Only a -1 result from the grid search leads to the wider lookup. Any other
                // result ends Find without touching IDOfSeletedRow.
                if (searchControl.SearchGrid(fields, textToFind, SearchListControl.SearchTypes.Contains, SearchListControl.SearchDirections.Forwards, -1) == -1)
                {
                    // Overwrites the stored ID even when the lookup returns -1.
                    IDOfSeletedRow = CollectionItem.GetItemIDForFieldValue("ALL", textToFind);
                    if(IDOfSeletedRow != -1)
                    {
                        // If the found ID has a row in the grid, that row is selected and focused,
                        // and the dialog stays open. If there is no row, for example ID 42 with no
                        // matching row, the dialog closes as OK with 42.
                        if(UI.SelectGridRowIndexByID(collectionListControl.CollectionView.Grid, IDOfSeletedRow) != -1)
                        {
                            collectionListControl.CollectionView.Grid.Focus();
                            return;
                        }
                        else
                            DialogResult = DialogResult.OK;
                    }
                }
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void Close()
        {

            // On an empty list a double-click does nothing, and the stored ID is left unchanged.
            if (collectionListControl.CollectionView.CountOfItems < 1)
                return;

            IDOfSeletedRow = collectionListControl.SelectedRowID;

            if(CollectionItem.IsParentCopy(IDOfSeletedRow))
            {
                if(UI.ShowQueryDialog(QUERYSHOWCOPIES) == DialogResult.Yes)
                {
                    using(CollectionItemCopyList list = new CollectionItemCopyList(IDOfSeletedRow))
                    {
                        using(CollectionItemCopyListForm form = new CollectionItemCopyListForm(list))
                        {
                            // Lets a double-click in the copy list end that dialog too, matching
                            // this form's behavior.
                            form.CloseOnDoubleClick = true;

                            // A cancelled copy dialog returns without setting DialogResult, so
                            // this form stays open while the parent's ID remains stored.
                            if (form.ShowDialog() == DialogResult.OK)
                                IDOfSeletedRow = form.SelectedRowID;
                            else
                                return;
                        }
                    }
                }
            }

            // Closes as OK only when the list produced a real ID.
            if(IDOfSeletedRow != -1)
                DialogResult = DialogResult.OK;
        }
    }
}
