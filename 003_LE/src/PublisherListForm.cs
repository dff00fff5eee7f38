/*
 * Shows the publishers of one media type in a list box bound to a PublisherList, and lets the user
 * search, add, edit and remove them or pick one to return. IDOfSeletedRow carries the row to
 * select across every reload: Add, Edit and Remove set it, then Refresh reloads the list and
 * ToggleControls reselects that row and sets which buttons and menu items are enabled. The caller
 * reads SelectedRowID after the dialog closes, and the media type bar's change event triggers the
 * same Refresh.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace LE
{
	public class PublisherListForm : System.Windows.Forms.Form
        {
            private PublisherList listOfPublishers;
            /// <summary>
            /// ID of the row to select after each reload and the value SelectedRowID returns; it
            /// starts as the ID passed to the constructor.
            /// </summary>
            private int IDOfSeletedRow;
            /// <summary>
            /// Initialize sets this to true, so a caller that wants double-click to edit must set
            /// CloseOnDoubleClick to false after construction.
            /// </summary>
            private bool closeOnDoubleClick;
            private System.Windows.Forms.Panel headerPanel;
            private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.Label publisherHeader2Label;
            private System.Windows.Forms.Label publisherHeaderLabel;
            private System.Windows.Forms.PictureBox codePictureBox;
            private System.Windows.Forms.Label emptyPublisherListLabel;
            private System.Windows.Forms.ListBox publisherListBox;
            private System.Windows.Forms.Button removeButton;
            private System.Windows.Forms.Button editButton;
            private System.Windows.Forms.Button addButton;
            private System.Windows.Forms.ContextMenu contextMenu;
            private System.Windows.Forms.MenuItem addPublisherList;
            private System.Windows.Forms.MenuItem menuItem1;
            private System.Windows.Forms.MenuItem editPublisherList;
            private System.Windows.Forms.MenuItem menuItem2;
            private System.Windows.Forms.MenuItem removePublisherList;
            private System.Windows.Forms.Button doneButton;
            private System.Windows.Forms.GroupBox div1Box;
            /// <summary>
            /// Pushed to the media type bar on every ToggleControls call rather than only when set.
            /// </summary>
            private bool allowMediaTypeChange = false;
            private ListViewBarControl listViewBarControl;

            public int SelectedRowID
            {
                get
                {
                    return IDOfSeletedRow;
                }
            }

            public bool CloseOnDoubleClick
            {
                get
                {
                    return closeOnDoubleClick;
                }
                set
                {
                    closeOnDoubleClick = value;
                }
            }

            public bool AllowMediaTypeChange
            {
                set
                {
                    // At design time the form has no publisher list, so the setter returns before
                    // ToggleControls can touch it.
                    if(Helper.IsDesigning())
                        return;
                    allowMediaTypeChange = value;
                    ToggleControls();
                }
            }

            private MedaTypeBarControl medaTypeBarControl;
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            public PublisherListForm(int ID, Media mediaType) : base()
            {
                // The publisher list is built for this media type and the media type bar starts
                // from it, so a null type is rejected before any control is built.
                if(mediaType == null)
                {
                    ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "mediaType");
                    throw ex;
                }

                // Controls must exist before Initialize wires and binds them, and the list must
                // exist before Initialize reads its MediaType, which fixes this order.
                InitializeComponent();
                listOfPublishers = new PublisherList(mediaType);
                IDOfSeletedRow = ID;
                Initialize();
            }

            /// <summary>
            /// Builds the controls only; the list, binding and event wiring are set up only by the
            /// other constructor.
            /// </summary>
            public PublisherListForm() : base()
            {
                InitializeComponent();
            }

            private void publisherListBox_DoubleClick(object sender, EventArgs e)
            {
                // The class's private Close is the one called here: it accepts the selected row
                // rather than closing the form outright.
                if(closeOnDoubleClick)
                    this.Close();
                else
                    this.Edit();
            }

            private void addButton_Click(object sender, EventArgs e)
            {
                this.Add();
            }

            private void editButton_Click(object sender, EventArgs e)
            {
                Edit();
            }

            private void removeButton_Click(object sender, EventArgs e)
            {
                this.Remove();
            }

            /// <summary>
            /// The two key checks are independent, so Delete removes and Insert adds without any
            /// other key having an effect.
            /// </summary>
            private void publisherListBox_KeyUp(object sender, KeyEventArgs e)
            {
                if(e.KeyCode == Keys.Delete)
                    this.Remove();

                if(e.KeyCode == Keys.Insert)
                    this.Add();
            }

            private void Initialize()
            {
                try
                {
                    this.Text = "List of Publishers";
                    UI.ShowBusy(true);

                    publisherListBox.ContextMenu = contextMenu;
                    // Picking is the default, so double-clicking a row returns it unless the
                    // caller changes this afterwards.
                    closeOnDoubleClick = true;

                    listViewBarControl.AllowSorting = false;
                    listViewBarControl.AllowSizing = false;

                    listViewBarControl.OnFindButtonClickedEvent += new ListViewBarControl.OnFindButtonClickedDelegate(Find);
                    medaTypeBarControl.Initialize(listOfPublishers.MediaType);
                    // The private Refresh is bound here, so changing the media type reloads the
                    // list for the new type and reselects IDOfSeletedRow if it is present.
                    medaTypeBarControl.OnMediaTypeChangedEvent += new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
                    
                    // The list box shows the Name column of each bound row.
                    UI.BindToControl(listOfPublishers, "Name", publisherListBox);
                    ToggleControls();
                }
                finally
                {
                    UI.ShowBusy(false);
                }
            }

            private void Refresh()
            {
                try
                {
                    UI.ShowBusy(true);

                    // BeginUpdate stops the list box from repainting while the bound list reloads,
                    // and the finally block pairs it with EndUpdate even if the reload throws.
                    this.publisherListBox.BeginUpdate();
                    // The list takes its media type from the bar before reloading, so the rows
                    // always match the type the bar shows.
                    this.listOfPublishers.MediaType = medaTypeBarControl.Media;
                    this.listOfPublishers.Refresh();
                    this.ToggleControls();
                }
                finally
                {
                    this.publisherListBox.EndUpdate();
                    UI.ShowBusy(false);
                }
            }

            private void ToggleControls()
            {
                int index;
                int rowIndex;

                if(allowMediaTypeChange)
                    medaTypeBarControl.AllowMediaTypeChange = true;
                else
                    medaTypeBarControl.AllowMediaTypeChange = false;

                if(listOfPublishers.Count >= 1)
                {
                    // Reselects the remembered row; if FindRow gives -1, as Find treats a miss,
                    // setting SelectedIndex to -1 clears the selection.
                    rowIndex = listOfPublishers.FindRow("ID", IDOfSeletedRow);
                    publisherListBox.SelectedIndex = rowIndex;

                    emptyPublisherListLabel.Visible = false;
                    publisherListBox.Enabled = true;

                    // Change the context menu.
                    index = contextMenu.MenuItems.IndexOf(addPublisherList);
                    // Menu items are found by IndexOf so the enabling holds however the separators
                    // are placed among them.
                    contextMenu.MenuItems[index].Enabled = true;
                    index = contextMenu.MenuItems.IndexOf(editPublisherList);
                    contextMenu.MenuItems[index].Enabled = true;
                    editButton.Enabled = true;
                    index = contextMenu.MenuItems.IndexOf(removePublisherList);
                    contextMenu.MenuItems[index].Enabled = true;
                    removeButton.Enabled = true;
                }
                else
                {
                    // With no rows, only adding stays available, and the label replaces the
                    // disabled list box.
                    emptyPublisherListLabel.Visible = true;
                    publisherListBox.Enabled = false;
                    addButton.Enabled = true;
                    editButton.Enabled = false;
                    removeButton.Enabled = false;

					// Change the context menu.
                    index = contextMenu.MenuItems.IndexOf(addPublisherList);
                    contextMenu.MenuItems[index].Enabled = true;
                    index = contextMenu.MenuItems.IndexOf(editPublisherList);
                    contextMenu.MenuItems[index].Enabled = false;
                    index = contextMenu.MenuItems.IndexOf(removePublisherList);
                    contextMenu.MenuItems[index].Enabled = false;
                }
            }

            private void Find(string textToFind)
            {
                try
                {
                    UI.ShowBusy(true);

                    // A miss leaves the current selection as it was rather than clearing it.
                    int rowIndex = listOfPublishers.FindRow("Name", textToFind);
                    if(rowIndex != -1)
                        publisherListBox.SelectedIndex = rowIndex;
                }
                finally
                {
                    UI.ShowBusy(false);
                }
            }

            private void Edit()
			{
                if(listOfPublishers.Count < 1)
                    return;

                if(publisherListBox.SelectedIndex == -1)
                    return; // Nothing selected.

                // Storing the ID before the dialog opens lets Refresh reselect the same publisher
                // after its details change.
                IDOfSeletedRow = UI.GetIDColumnForBoundList(publisherListBox);
                if(IDOfSeletedRow != -1)
                {
                    PublisherDetailForm publisherDetailForm = new PublisherDetailForm(IDOfSeletedRow);
                    try
                    {
                        // Only OK reloads the list; Cancel leaves both list and selection
                        // untouched.
                        if(publisherDetailForm.ShowDialog() == DialogResult.OK)
                            this.Refresh();
                    }
                    finally
                    {
                        if(publisherDetailForm != null)
                            (publisherDetailForm as IDisposable).Dispose();
                    }
                }
            }
            
            public void Add()
            {
                // A new publisher is created for the media type the bar shows now, which can
                // differ from the one the form opened with.
                PublisherDetailForm publisherDetailForm = new PublisherDetailForm(medaTypeBarControl.Media);
                try
                {
                    if(publisherDetailForm.ShowDialog() == DialogResult.OK)
                    {
                        // Taking the new publisher's ID makes the reload select the row just
                        // added.
                        IDOfSeletedRow = publisherDetailForm.ID;
                        this.Refresh();
                    }
                }
                finally
                {
                    if(publisherDetailForm != null)
                        (publisherDetailForm as IDisposable).Dispose();
                }
            }
            
            public void Remove()
            {
                int priorRowID;

                if(listOfPublishers.Count < 1)
                    return;

                if(publisherListBox.SelectedIndex == -1)
                    return; // Nothing selected.

                IDOfSeletedRow = UI.GetIDColumnForBoundList(publisherListBox);
                // The prior row's ID is read before deletion, because once the row is gone its
                // neighbour can no longer be found by position.
                priorRowID = UI.GetIDOfPriorRowForBoundList(publisherListBox);
                if(IDOfSeletedRow != -1)
                {
                    if(UI.ShowQueryDialog("Would you like to remove this publisher?") == DialogResult.Yes)
                    {
                        // A false result means the list refused the removal; the list is then not
                        // reloaded and the selection stays on that publisher.
                        if(listOfPublishers.Remove(IDOfSeletedRow))
                        {
                            // After a removal the selection moves to the row before it; for
                            // example removing the row with ID 12 whose prior row has ID 9 leaves
                            // ID 9 selected.
                            if(priorRowID != -1)
                                IDOfSeletedRow = priorRowID;
                            this.Refresh();
                        }
                        else
                            UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
                    }
                }
            }
            
            /// <summary>
            /// Setting DialogResult to OK closes a modal dialog and hands IDOfSeletedRow back
            /// through SelectedRowID. The Done button returns Cancel instead, but SelectedRowID
            /// still holds the last ID set, such as the row last edited.
            /// </summary>
            private void Close()
			{
                if(listOfPublishers.Count < 1)
                    return;

                if(publisherListBox.SelectedIndex == -1)
                    return; // Nothing selected.

                IDOfSeletedRow = UI.GetIDColumnForBoundList(publisherListBox);
                if(IDOfSeletedRow != -1)
                    this.DialogResult = DialogResult.OK;
            }
            #region Dispose and InitializeComponent
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if(disposing)
                {
                    if(components != null) 
                    {
                        components.Dispose();
                    }
                    if(listOfPublishers != null)
                        listOfPublishers.Dispose();
                    // Removing a new delegate for the same target and method detaches the handler
                    // added in Initialize, because delegates with the same target and method are
                    // equal.
                    listViewBarControl.OnFindButtonClickedEvent -= new ListViewBarControl.OnFindButtonClickedDelegate(Find);
                    medaTypeBarControl.OnMediaTypeChangedEvent -= new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
                    UI.ClearDataBindings(this);
                }
                base.Dispose( disposing );
            }
		
            /// <summary>
            /// Builds and lays out the controls; the context menu items reuse the button click
            /// handlers, so both routes go through Add, Edit and Remove. The Done button is the
            /// CancelButton, so Escape also returns Cancel.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublisherListForm));
                this.headerPanel = new System.Windows.Forms.Panel();
                this.medaTypeBarControl = new LE.MedaTypeBarControl();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.publisherHeader2Label = new System.Windows.Forms.Label();
                this.publisherHeaderLabel = new System.Windows.Forms.Label();
                this.codePictureBox = new System.Windows.Forms.PictureBox();
                this.emptyPublisherListLabel = new System.Windows.Forms.Label();
                this.publisherListBox = new System.Windows.Forms.ListBox();
                this.removeButton = new System.Windows.Forms.Button();
                this.editButton = new System.Windows.Forms.Button();
                this.addButton = new System.Windows.Forms.Button();
                this.contextMenu = new System.Windows.Forms.ContextMenu();
                this.addPublisherList = new System.Windows.Forms.MenuItem();
                this.menuItem1 = new System.Windows.Forms.MenuItem();
                this.editPublisherList = new System.Windows.Forms.MenuItem();
                this.menuItem2 = new System.Windows.Forms.MenuItem();
                this.removePublisherList = new System.Windows.Forms.MenuItem();
                this.doneButton = new System.Windows.Forms.Button();
                this.div1Box = new System.Windows.Forms.GroupBox();
                this.listViewBarControl = new LE.ListViewBarControl();
                this.headerPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).BeginInit();
                this.SuspendLayout();
                // 
                // headerPanel
                // 
                this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
                this.headerPanel.Controls.Add(this.medaTypeBarControl);
                this.headerPanel.Controls.Add(this.groupBox1);
                this.headerPanel.Controls.Add(this.publisherHeader2Label);
                this.headerPanel.Controls.Add(this.publisherHeaderLabel);
                this.headerPanel.Controls.Add(this.codePictureBox);
                this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
                this.headerPanel.Location = new System.Drawing.Point(0, 0);
                this.headerPanel.Name = "headerPanel";
                this.headerPanel.Size = new System.Drawing.Size(481, 64);
                this.headerPanel.TabIndex = 104;
                // 
                // medaTypeBarControl
                // 
                this.medaTypeBarControl.BackColor = System.Drawing.Color.White;
                this.medaTypeBarControl.Location = new System.Drawing.Point(297, 11);
                this.medaTypeBarControl.Name = "medaTypeBarControl";
                this.medaTypeBarControl.Size = new System.Drawing.Size(178, 28);
                this.medaTypeBarControl.TabIndex = 76;
                // 
                // groupBox1
                // 
                this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
                this.groupBox1.Location = new System.Drawing.Point(0, 60);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(492, 4);
                this.groupBox1.TabIndex = 75;
                this.groupBox1.TabStop = false;
                // 
                // publisherHeader2Label
                // 
                this.publisherHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                this.publisherHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                this.publisherHeader2Label.Location = new System.Drawing.Point(74, 40);
                this.publisherHeader2Label.Name = "publisherHeader2Label";
                this.publisherHeader2Label.Size = new System.Drawing.Size(286, 17);
                this.publisherHeader2Label.TabIndex = 74;
                this.publisherHeader2Label.Text = "Add and manage common list of publishers.";
                // 
                // publisherHeaderLabel
                // 
                this.publisherHeaderLabel.Font = new System.Drawing.Font("Verdana", 19F);
                this.publisherHeaderLabel.Location = new System.Drawing.Point(70, 6);
                this.publisherHeaderLabel.Name = "publisherHeaderLabel";
                this.publisherHeaderLabel.Size = new System.Drawing.Size(258, 38);
                this.publisherHeaderLabel.TabIndex = 73;
                this.publisherHeaderLabel.Text = "List of Publishers";
                // 
                // codePictureBox
                // 
                this.codePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("codePictureBox.Image")));
                this.codePictureBox.Location = new System.Drawing.Point(14, 7);
                this.codePictureBox.Name = "codePictureBox";
                this.codePictureBox.Size = new System.Drawing.Size(48, 48);
                this.codePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
                this.codePictureBox.TabIndex = 72;
                this.codePictureBox.TabStop = false;
                // 
                // emptyPublisherListLabel
                // 
                this.emptyPublisherListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
                this.emptyPublisherListLabel.BackColor = System.Drawing.SystemColors.Window;
                this.emptyPublisherListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                this.emptyPublisherListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
                this.emptyPublisherListLabel.Location = new System.Drawing.Point(22, 123);
                this.emptyPublisherListLabel.Name = "emptyPublisherListLabel";
                this.emptyPublisherListLabel.Size = new System.Drawing.Size(360, 17);
                this.emptyPublisherListLabel.TabIndex = 116;
                this.emptyPublisherListLabel.Text = "No items to display in this list.";
                this.emptyPublisherListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                this.emptyPublisherListLabel.UseMnemonic = false;
                this.emptyPublisherListLabel.Visible = false;
                // 
                // publisherListBox
                // 
                this.publisherListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
                this.publisherListBox.FormattingEnabled = true;
                this.publisherListBox.IntegralHeight = false;
                this.publisherListBox.Location = new System.Drawing.Point(16, 112);
                this.publisherListBox.Name = "publisherListBox";
                this.publisherListBox.Size = new System.Drawing.Size(369, 207);
                this.publisherListBox.TabIndex = 115;
                this.publisherListBox.DoubleClick += new System.EventHandler(this.publisherListBox_DoubleClick);
                this.publisherListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.publisherListBox_KeyUp);
                // 
                // removeButton
                // 
                this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.removeButton.Location = new System.Drawing.Point(395, 173);
                this.removeButton.Name = "removeButton";
                this.removeButton.Size = new System.Drawing.Size(70, 23);
                this.removeButton.TabIndex = 120;
                this.removeButton.Text = "Remove";
                this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
                // 
                // editButton
                // 
                this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.editButton.Location = new System.Drawing.Point(395, 142);
                this.editButton.Name = "editButton";
                this.editButton.Size = new System.Drawing.Size(70, 23);
                this.editButton.TabIndex = 119;
                this.editButton.Text = "Edit";
                this.editButton.Click += new System.EventHandler(this.editButton_Click);
                // 
                // addButton
                // 
                this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.addButton.Location = new System.Drawing.Point(395, 111);
                this.addButton.Name = "addButton";
                this.addButton.Size = new System.Drawing.Size(70, 23);
                this.addButton.TabIndex = 118;
                this.addButton.Text = "Add";
                this.addButton.Click += new System.EventHandler(this.addButton_Click);
                // 
                // contextMenu
                // 
                this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                            this.addPublisherList,
                                                                                            this.menuItem1,
                                                                                            this.editPublisherList,
                                                                                            this.menuItem2,
                                                                                            this.removePublisherList});
                // 
                // addPublisherList
                // 
                this.addPublisherList.Index = 0;
                this.addPublisherList.Text = "Add";
                this.addPublisherList.Click += new System.EventHandler(this.addButton_Click);
                // 
                // menuItem1
                // 
                this.menuItem1.Index = 1;
                this.menuItem1.Text = "-";
                // 
                // editPublisherList
                // 
                this.editPublisherList.Index = 2;
                this.editPublisherList.Text = "Edit";
                this.editPublisherList.Click += new System.EventHandler(this.editButton_Click);
                // 
                // menuItem2
                // 
                this.menuItem2.Index = 3;
                this.menuItem2.Text = "-";
                // 
                // removePublisherList
                // 
                this.removePublisherList.Index = 4;
                this.removePublisherList.Text = "Remove";
                this.removePublisherList.Click += new System.EventHandler(this.removeButton_Click);
                // 
                // doneButton
                // 
                this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.doneButton.Location = new System.Drawing.Point(390, 345);
                this.doneButton.Name = "doneButton";
                this.doneButton.Size = new System.Drawing.Size(75, 25);
                this.doneButton.TabIndex = 121;
                this.doneButton.Text = "Done";
                // 
                // div1Box
                // 
                this.div1Box.Location = new System.Drawing.Point(0, 335);
                this.div1Box.Name = "div1Box";
                this.div1Box.Size = new System.Drawing.Size(500, 2);
                this.div1Box.TabIndex = 122;
                this.div1Box.TabStop = false;
                // 
                // listViewBarControl
                // 
                this.listViewBarControl.AllowSearching = true;
                this.listViewBarControl.AllowSizing = true;
                this.listViewBarControl.AllowSorting = true;
                this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                this.listViewBarControl.Location = new System.Drawing.Point(16, 80);
                this.listViewBarControl.Name = "listViewBarControl";
                this.listViewBarControl.Size = new System.Drawing.Size(369, 31);
                this.listViewBarControl.TabIndex = 117;
                // 
                // PublisherListForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.doneButton;
                this.ClientSize = new System.Drawing.Size(481, 378);
                this.Controls.Add(this.div1Box);
                this.Controls.Add(this.doneButton);
                this.Controls.Add(this.removeButton);
                this.Controls.Add(this.editButton);
                this.Controls.Add(this.addButton);
                this.Controls.Add(this.listViewBarControl);
                this.Controls.Add(this.emptyPublisherListLabel);
                this.Controls.Add(this.publisherListBox);
                this.Controls.Add(this.headerPanel);
                this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "PublisherListForm";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "PublisherListForm";
                this.headerPanel.ResumeLayout(false);
                this.headerPanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).EndInit();
                this.ResumeLayout(false);

            }
            #endregion

        }
}
