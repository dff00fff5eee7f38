/*
 * Shows a dialog listing the codes of one type and media, bound to a CodeList that the constructor
 * creates and Initialize opens. The category combo box and the media type bar both lead to
 * Refresh, which pushes the chosen type and media into the list, reloads it and calls
 * ToggleControls to match the buttons and menu items to whether any rows exist. Add, Edit and
 * Remove go through CodeDetailForm or the list, store the ID to reselect in IDOfSeletedRow, then
 * refresh so ToggleControls can restore the selection. With CloseOnDoubleClick set, a double click
 * ends the dialog with OK and leaves the chosen ID in SelectedRowID.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace LE
{
    /// <summary>
    /// Represents a form to house and display the list of codes associated with a list of codes.
    /// </summary>
    public class CodeListForm : Form
    {
        #region Stubs

        private const string ITEMS_COUNT = "items.";
        private const string ITEMS_NOITEMS = "No items.";

        #endregion

        #region Member variables

        /// <summary>
        /// Represents the list of codes.
        /// </summary>
        private CodeList listOfCodes;

        /// <summary>
        /// Indicates whether we should close the form on double click.
        /// </summary>
        private bool closeOnDoubleClick;

        /// <summary>
        /// Represents the ID of the selected row.
        /// </summary>
        int IDOfSeletedRow;

        #endregion

        #region Windows Controls

        private System.Windows.Forms.ListBox codeListBox;
        private System.Windows.Forms.ComboBox typesComboBox;
        private System.Windows.Forms.GroupBox divBox;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem addCodeList;
		private System.Windows.Forms.MenuItem editCodeList;
		private System.Windows.Forms.MenuItem removeCodeList;
		private System.Windows.Forms.Label emptyCodeListLabel;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label codeHeader2Label;
		private System.Windows.Forms.Label codeHeaderLabel;
		private System.Windows.Forms.PictureBox codePictureBox;
		private LE.MedaTypeBarControl medaTypeBarControl;
		private LE.ListViewBarControl listViewBarControl;

        #endregion

		#region Properties

		/// <summary>
		/// Gets/sets whether to close the form on double click.
		/// </summary>
		public bool CloseOnDoubleClick
		{
			get {	return closeOnDoubleClick;	}
			set {	closeOnDoubleClick = value;	}
		}

		/// <summary>
		/// Gets the selected row's ID.
		/// </summary>
		public int SelectedRowID
		{
			// Starts as the constructor's ID and is then overwritten by Edit, Add, Remove and
			// Close, so after the dialog closes it holds the last code acted on, or -1 when the
			// bound list gave no ID.
			get {	return IDOfSeletedRow;	}
		}

		#endregion

        /// <summary>
        /// Write-only; ignored while Helper.IsDesigning() reports design mode, otherwise applied to
        /// the media type bar at once through ToggleControls.
        /// </summary>
        public bool AllowMediaTypeChange
        {
            set 
            {
                if (Helper.IsDesigning()) return;

                allowMediaTypeChange = value;
                ToggleControls();
            }
        }
        /// <summary>
        /// Defaults to false, so the media type bar is locked by Initialize's call to
        /// ToggleControls unless a caller enables it.
        /// </summary>
        private bool allowMediaTypeChange = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Creates a form that lets the user select an existing code or add a new one.
		/// </summary>
        /// <param name="codeType">The type of code to open.</param>
		public CodeListForm(Code.CodeTypes codeType, int ID, Media mediaType)
		{
            // ensure mediaType is valid
            if (codeType.ToString() == String.Empty)
            {
                // The exception is built by Log from this type and the current method, then thrown
                // here.
                ArgumentNullException e = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "codeType");
                throw e;
            }
            if (mediaType == null)
            {
                ArgumentNullException e = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
                throw e;
            }

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // create the list of codes
            listOfCodes = new CodeList(codeType, mediaType);
			// Stored before Initialize so that ToggleControls can select the row with this ID once
			// the list has loaded.
			IDOfSeletedRow = ID;

			// Must follow the creation of listOfCodes, because Initialize opens, binds and reads
			// that list.
			Initialize();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			// The handlers attached in Initialize are detached and the list of codes is disposed
			// on both the disposing and finalizer paths, not only when disposing is true.
			if (listViewBarControl != null) listViewBarControl.OnFindButtonClickedEvent -= new ListViewBarControl.OnFindButtonClickedDelegate(Find);
			if (medaTypeBarControl != null) medaTypeBarControl.OnMediaTypeChangedEvent -= new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
			if (listOfCodes != null) listOfCodes.Dispose();
			UI.ClearDataBindings(this);
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The category combo box is sorted and lists names with spaces; Initialize appends custom
		/// names, and Refresh strips spaces before mapping a name to a code type. doneButton
		/// carries DialogResult Cancel and is the CancelButton, so Done or Escape ends the dialog
		/// with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeListForm));
			this.divBox = new System.Windows.Forms.GroupBox();
			this.codeListBox = new System.Windows.Forms.ListBox();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addCodeList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editCodeList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeCodeList = new System.Windows.Forms.MenuItem();
			this.typesComboBox = new System.Windows.Forms.ComboBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.typeLabel = new System.Windows.Forms.Label();
			this.addButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.emptyCodeListLabel = new System.Windows.Forms.Label();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.medaTypeBarControl = new LE.MedaTypeBarControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.codeHeader2Label = new System.Windows.Forms.Label();
			this.codeHeaderLabel = new System.Windows.Forms.Label();
			this.codePictureBox = new System.Windows.Forms.PictureBox();
			this.listViewBarControl = new LE.ListViewBarControl();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(0, 369);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(485, 2);
			this.divBox.TabIndex = 0;
			this.divBox.TabStop = false;
			// 
			// codeListBox
			// 
			this.codeListBox.ContextMenu = this.contextMenu;
			this.codeListBox.FormattingEnabled = true;
			this.codeListBox.Location = new System.Drawing.Point(16, 141);
			this.codeListBox.Name = "codeListBox";
			this.codeListBox.Size = new System.Drawing.Size(369, 212);
			this.codeListBox.TabIndex = 3;
			this.codeListBox.DoubleClick += new System.EventHandler(this.codeListBox_DoubleClick);
			this.codeListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.codeListBox_KeyUp);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.addCodeList,
																						this.menuItem1,
																						this.editCodeList,
																						this.menuItem2,
																						this.removeCodeList});
			// 
			// addCodeList
			// 
			this.addCodeList.Index = 0;
			this.addCodeList.Text = "Add";
			this.addCodeList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editCodeList
			// 
			this.editCodeList.Index = 2;
			this.editCodeList.Text = "Edit";
			this.editCodeList.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// removeCodeList
			// 
			this.removeCodeList.Index = 4;
			this.removeCodeList.Text = "Remove";
			this.removeCodeList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// typesComboBox
			// 
			this.typesComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.typesComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typesComboBox.FormattingEnabled = true;
			this.typesComboBox.Items.AddRange(new object[] {
														   "Age Rating",
														   "Appraiser",
														   "Aspect Ratio",
														   "Audio Format",
														   "Award",
														   "Case Type",
														   "Color",
														   "Condition",
														   "Content Type",
														   "Country",
														   "Cover Condition",
														   "Currency",
														   "Disc Layers",
														   "Extra Item",
														   "File Format",
														   "Format",
														   "Gender",
														   "Group",
														   "Insurer",
														   "Language",
														   "Location",
														   "Mix",
														   "Nationality",
														   "Paper Type",
														   "Region",
														   "Role",
														   "Role Type",
														   "Status",
														   "Storage",
														   "Studio",
														   "Style",
														   "Title",
														   "Tour",
														   "Type Face",
														   "User Content 1",
														   "User Content 2",
														   "Vendor",
														   "Venue",
														   "Video Standard"});
			this.typesComboBox.Location = new System.Drawing.Point(194, 80);
			this.typesComboBox.Name = "typesComboBox";
			this.typesComboBox.Size = new System.Drawing.Size(134, 21);
			this.typesComboBox.Sorted = true;
			this.typesComboBox.TabIndex = 1;
			this.typesComboBox.SelectionChangeCommitted += new System.EventHandler(this.typesComboBox_SelectionChangeCommitted);
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(390, 379);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 7;
			this.doneButton.Text = "Done";
			// 
			// typeLabel
			// 
			this.typeLabel.Location = new System.Drawing.Point(16, 83);
			this.typeLabel.Name = "typeLabel";
			this.typeLabel.Size = new System.Drawing.Size(157, 13);
			this.typeLabel.TabIndex = 4;
			this.typeLabel.Text = "Filter this list by category:";
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(395, 109);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 4;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(395, 140);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 5;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(395, 171);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 6;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// emptyCodeListLabel
			// 
			this.emptyCodeListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyCodeListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyCodeListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyCodeListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyCodeListLabel.Location = new System.Drawing.Point(18, 149);
			this.emptyCodeListLabel.Name = "emptyCodeListLabel";
			this.emptyCodeListLabel.Size = new System.Drawing.Size(364, 17);
			this.emptyCodeListLabel.TabIndex = 100;
			this.emptyCodeListLabel.Text = "No items to display in this list.";
			this.emptyCodeListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyCodeListLabel.UseMnemonic = false;
			this.emptyCodeListLabel.Visible = false;
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.medaTypeBarControl);
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.codeHeader2Label);
			this.headerPanel.Controls.Add(this.codeHeaderLabel);
			this.headerPanel.Controls.Add(this.codePictureBox);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(481, 64);
			this.headerPanel.TabIndex = 103;
			// 
			// medaTypeBarControl
			// 
			this.medaTypeBarControl.BackColor = System.Drawing.Color.White;
			this.medaTypeBarControl.Location = new System.Drawing.Point(253, 11);
			this.medaTypeBarControl.Name = "medaTypeBarControl";
			this.medaTypeBarControl.Size = new System.Drawing.Size(196, 28);
			this.medaTypeBarControl.TabIndex = 0;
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
			// codeHeader2Label
			// 
			this.codeHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.codeHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.codeHeader2Label.Location = new System.Drawing.Point(74, 40);
			this.codeHeader2Label.Name = "codeHeader2Label";
			this.codeHeader2Label.Size = new System.Drawing.Size(286, 17);
			this.codeHeader2Label.TabIndex = 74;
			this.codeHeader2Label.Text = "Add and manage common list of codes.";
			// 
			// codeHeaderLabel
			// 
			this.codeHeaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.codeHeaderLabel.Location = new System.Drawing.Point(70, 6);
			this.codeHeaderLabel.Name = "codeHeaderLabel";
			this.codeHeaderLabel.Size = new System.Drawing.Size(258, 38);
			this.codeHeaderLabel.TabIndex = 73;
			this.codeHeaderLabel.Text = "List of Codes";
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
			// listViewBarControl
			// 
			this.listViewBarControl.AllowSearching = true;
			this.listViewBarControl.AllowSizing = true;
			this.listViewBarControl.AllowSorting = true;
			this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewBarControl.Location = new System.Drawing.Point(16, 109);
			this.listViewBarControl.Name = "listViewBarControl";
			this.listViewBarControl.Size = new System.Drawing.Size(369, 31);
			this.listViewBarControl.TabIndex = 2;
			// 
			// CodeListForm
			// 
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(481, 410);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.listViewBarControl);
			this.Controls.Add(this.emptyCodeListLabel);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.typeLabel);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.typesComboBox);
			this.Controls.Add(this.codeListBox);
			this.Controls.Add(this.divBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CodeListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CodeListForm";
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region CodeListForm Events

		/// <summary>
		/// SelectionChangeCommitted fires only on a user's choice, so setting SelectedIndex from
		/// code in Initialize does not trigger a reload.
		/// </summary>
		private void typesComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// shortcircuit
            if (listOfCodes != null) Refresh();
		}

		/// <summary>
		/// Delete and Insert take the same paths as the Remove and Add buttons and menu items.
		/// </summary>
		private void codeListBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete) Remove();
			if (e.KeyCode == Keys.Insert) Add();
		}

		/// <summary>
		/// In picking mode a double click tries to accept the selected code; otherwise it opens
		/// that code for editing.
		/// </summary>
		private void codeListBox_DoubleClick(object sender, EventArgs e)
		{
			if (closeOnDoubleClick)	Close();
			else Edit();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// Makes picking mode the default, opens the list, adds the custom code names to the
		/// category box, hooks the find and media type events and binds Description to the list
		/// box. When a single code type was requested, its category is selected and locked. The
		/// busy indicator is cleared in finally even if a step throws.
		/// </summary>
		private void Initialize()
		{
			try
			{
				// initialize variables
				this.Text = "List of Codes";
				UI.ShowBusy(true);
				closeOnDoubleClick = true;

				// open codes
				Open();
				// Turned off after the list opens, overriding the designer's true values for this
				// dialog.
				listViewBarControl.AllowSorting = false;
				listViewBarControl.AllowSizing = false;

				// build list of codes on the front fly
				StringList customList = Code.GetListOfCustomerUserCodes();
				for (int i = 0; i < customList.Count(); i++) typesComboBox.Items.Add(customList[i]);

				// attach to events
				listViewBarControl.OnFindButtonClickedEvent += new ListViewBarControl.OnFindButtonClickedDelegate(Find);
				medaTypeBarControl.Initialize(listOfCodes.MediaType);
				medaTypeBarControl.OnMediaTypeChangedEvent += new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
				codeListBox.ContextMenu = contextMenu;

				// bind
				UI.BindToControl(listOfCodes, "Description", codeListBox);

				// get the type of code
				if	(listOfCodes.TypeOfCode != Code.CodeTypes.All)
				{
					// Starts from the enum name; for the renamable types below the name to look
					// for comes from Code.GetCustomNameForCode instead.
					string code = listOfCodes.TypeOfCode.ToString();

					if (listOfCodes.TypeOfCode == Code.CodeTypes.User1 ||
						listOfCodes.TypeOfCode == Code.CodeTypes.User2 ||
						listOfCodes.TypeOfCode == Code.CodeTypes.User3 ||
						listOfCodes.TypeOfCode == Code.CodeTypes.User4 ||
						listOfCodes.TypeOfCode == Code.CodeTypes.User5 ||
						listOfCodes.TypeOfCode == Code.CodeTypes.Appraiser ||
						listOfCodes.TypeOfCode == Code.CodeTypes.CaseType ||
						listOfCodes.TypeOfCode == Code.CodeTypes.ContentType ||
						listOfCodes.TypeOfCode == Code.CodeTypes.CoverCondition ||
						listOfCodes.TypeOfCode == Code.CodeTypes.Insurer ||
						listOfCodes.TypeOfCode == Code.CodeTypes.FileFormat ||
						listOfCodes.TypeOfCode == Code.CodeTypes.Mix ||
						listOfCodes.TypeOfCode == Code.CodeTypes.PaperType ||
						listOfCodes.TypeOfCode == Code.CodeTypes.Studio ||
						listOfCodes.TypeOfCode == Code.CodeTypes.Style || 
						listOfCodes.TypeOfCode == Code.CodeTypes.Tour || 
						listOfCodes.TypeOfCode == Code.CodeTypes.TypeFace || 
						listOfCodes.TypeOfCode == Code.CodeTypes.Venue) code = Code.GetCustomNameForCode(listOfCodes.TypeOfCode);

					// FindString matches the start of an item without regard to case; when that
					// fails, each item is compared again after Helper.TrimAllWhiteSpace, so an
					// item written with spaces can match a name without them. If nothing matches,
					// the box stays at -1 but is still disabled, and Refresh then keeps the list's
					// own type.
					typesComboBox.SelectedIndex = typesComboBox.FindString(code);
					if	(typesComboBox.SelectedIndex == -1)
					{
						for (int i = 0; i < typesComboBox.Items.Count; i++)
						{
							string trimmedItem = Helper.TrimAllWhiteSpace(typesComboBox.Items[i].ToString());

							if	(trimmedItem == code)
							{
								typesComboBox.SelectedIndex = i;
								break;
							}
						}
					}

					// and lock it since it's set
					typesComboBox.Enabled = false;
				}
				else
				{
					// enable the function if none is set
					typesComboBox.Enabled = true;
				}

				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Open()
		{
			// open the list of codes
			listOfCodes.Open();
		}

		/// <summary>
		/// Removes spaces from the chosen category before mapping it, so Age Rating is looked up as
		/// AgeRating, then takes the media from the bar, reloads and reapplies control states.
		/// Redrawing the list box is held off between BeginUpdate and EndUpdate, and the finally
		/// always releases it.
		/// </summary>
		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);

				// defer redrawing of listbox
				codeListBox.BeginUpdate();

				// update type
				if	(typesComboBox.SelectedIndex != -1)
				{
					string type = typesComboBox.Items[typesComboBox.SelectedIndex].ToString();
					type = type.Replace(" ", "");

					// check the string
					Code.CodeTypes codeType = Code.CodeTypeFromString(type);
					listOfCodes.TypeOfCode = codeType;
				}

				listOfCodes.MediaType = medaTypeBarControl.Media;
				listOfCodes.Refresh();
			
				ToggleControls();
        
				UI.ShowBusy(false);
			}
			finally
			{
				codeListBox.EndUpdate();
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// An empty list shows the placeholder label and leaves only Add active. Otherwise the row
		/// whose ID equals IDOfSeletedRow is selected, and Edit is enabled while Remove is enabled
		/// for every category except Gender.
		/// </summary>
		private void ToggleControls()
		{
            if (!allowMediaTypeChange) medaTypeBarControl.AllowMediaTypeChange = false;
            else medaTypeBarControl.AllowMediaTypeChange = true;

			if	(listOfCodes.Count < 1) 
			{
				emptyCodeListLabel.Visible = true;
				codeListBox.Enabled = false;
				addButton.Enabled = true;
				editButton.Enabled = false;
				removeButton.Enabled = false;

				// update context menu
				int index = contextMenu.MenuItems.IndexOf(this.addCodeList);
				contextMenu.MenuItems[index].Enabled = true;
				index = contextMenu.MenuItems.IndexOf(this.editCodeList);
				contextMenu.MenuItems[index].Enabled = false;
				index = contextMenu.MenuItems.IndexOf(this.removeCodeList);
				contextMenu.MenuItems[index].Enabled = false;
			}
			else 
			{
				// When FindRow gives -1 because no row has that ID, setting SelectedIndex to -1
				// leaves nothing selected.
				int index = listOfCodes.FindRow("ID", IDOfSeletedRow);
				codeListBox.SelectedIndex = index;
				emptyCodeListLabel.Visible = false;
				codeListBox.Enabled = true;

				// update context menu
				index = contextMenu.MenuItems.IndexOf(this.addCodeList);
				contextMenu.MenuItems[index].Enabled = true;
				index = contextMenu.MenuItems.IndexOf(this.editCodeList);
				contextMenu.MenuItems[index].Enabled = true;
				editButton.Enabled = true;
				index = contextMenu.MenuItems.IndexOf(this.removeCodeList);
				if	(typesComboBox.SelectedIndex != -1)
				{
					Code.CodeTypes type = Code.CodeTypeFromString(typesComboBox.Items[typesComboBox.SelectedIndex].ToString());
					if	(type != Code.CodeTypes.Gender)
					{
						removeButton.Enabled = true;
						contextMenu.MenuItems[index].Enabled = true;
					}
					else
					{
						contextMenu.MenuItems[index].Enabled = false;
						removeButton.Enabled = false;
					}
				}
				else
				{
					removeButton.Enabled = true;
					contextMenu.MenuItems[index].Enabled = true;
				}
			}
		}

		#endregion

		#region CodeListForm Functions

		/// <summary>
		/// Selects the row FindRow returns for the Description text; a miss (-1) leaves the current
		/// selection unchanged.
		/// </summary>
		private void Find(string textToFind)
		{
			try
			{
				UI.ShowBusy(true);

				// search
				int index = listOfCodes.FindRow("Description", textToFind);
				if	(index != -1) codeListBox.SelectedIndex = index;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Needs a non-empty list and a selection. The selected row's ID is stored so that the
		/// refresh after an OK edit reselects it, and the child dialog is disposed in finally
		/// whatever its result.
		/// </summary>
		private void Edit()
		{
			// shortcircuit
			if (listOfCodes.Count < 1) return;
			if (codeListBox.SelectedIndex == -1) return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(codeListBox);
			if	(IDOfSeletedRow != -1)
			{
				CodeDetailForm child = new CodeDetailForm(IDOfSeletedRow);
				try
				{
					if	(child.ShowDialog() == DialogResult.OK) Refresh();
				}
				finally
				{
					if (child != null) child.Dispose();
				}
			}
		}

        /// <summary>
        /// Opens a blank detail form for the list's current type and the bar's media. On OK the new
        /// code's ID becomes the row to select after the refresh, and on Cancel the list is left
        /// untouched.
        /// </summary>
        public void Add()
        {
            CodeDetailForm child = new CodeDetailForm(listOfCodes.TypeOfCode, medaTypeBarControl.Media);
            try
            {
                if (child.ShowDialog() == DialogResult.OK)
                {
                    IDOfSeletedRow = child.ID;
                    Refresh();
                }
            }
            finally
            {
                if (child != null) child.Dispose();
            }
        }

		/// <summary>
		/// The prior row's ID is read before deleting, so after a successful removal the selection
		/// moves to the preceding row; when there is none, the removed ID stays in IDOfSeletedRow.
		/// A false result from listOfCodes.Remove leaves the list as it was and shows a stop
		/// message.
		/// </summary>
		public void Remove()
		{
			// shortcircuit
			if (listOfCodes.Count < 1) return;
			if (codeListBox.SelectedIndex == -1) return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(codeListBox);
			int priorCodeID = UI.GetIDOfPriorRowForBoundList(codeListBox);
			if	(IDOfSeletedRow != -1)
			{
				if	(UI.ShowQueryDialog("Would you like to remove this code?") == DialogResult.Yes)
				{
					// remove the code
					if	(listOfCodes.Remove(IDOfSeletedRow))
					{
						if	(priorCodeID != -1) IDOfSeletedRow = priorCodeID;
						Refresh();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("This item cannot be removed because it is associated with entries in your database.", "Library Express", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it. An empty list, no selection or an ID of
		/// -1 returns without setting it, so the dialog stays open.
		/// </summary>
		private void Close()
		{
			if	(closeOnDoubleClick)
			{
				// shortcircuit
				if (listOfCodes.Count < 1) return;
				if (codeListBox.SelectedIndex == -1) return;

				IDOfSeletedRow = UI.GetIDColumnForBoundList(codeListBox);
				if	(IDOfSeletedRow != -1) DialogResult = DialogResult.OK;
			}
			else DialogResult = DialogResult.Cancel;
		}

		#endregion
    }
}
