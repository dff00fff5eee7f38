/*
 * Lists the printers of one media type in a list box bound to the Name column of a PrinterList,
 * and returns the one picked. The constructor checks the media type, builds the list and stores a
 * starting ID. Initialize then wires up the find and media-change events and binds the data. Add
 * and Edit open PrinterDetailForm, and on OK, Refresh reloads the list; ToggleControls then
 * reselects the row whose ID equals IDOfSeletedRow. Remove asks first and reports a failed
 * PrinterList.Remove. Double-clicking stores the row's ID and sets DialogResult to OK, while Done
 * sets Cancel; callers read SelectedRowID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;



namespace LE
{
	public class PrinterListForm : System.Windows.Forms.Form
	{
		#region Properties

		private PrinterList listOfPrinters = null;
		/// <summary>
		/// Starts as the constructor's ID and is overwritten by Edit, Add, Remove and Close; every
		/// ToggleControls call uses it to choose which row to select.
		/// </summary>
		private int IDOfSeletedRow;

		
		/// <summary>
		/// Meaningful after an OK result; after Cancel it may still hold the ID last set by Edit,
		/// Add or Remove.
		/// </summary>
		public int SelectedRowID
		{
			get 
			{
				return IDOfSeletedRow;
			}
		}
	
		#endregion Properties

		#region Designer Code

		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label PrinterHeader2Label;
		private System.Windows.Forms.Label PrinterHeaderLabel;
		private System.Windows.Forms.PictureBox codePictureBox;
		private System.Windows.Forms.Label emptyPrinterListLabel;
		private System.Windows.Forms.ListBox PrinterListBox;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addPrinterList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editPrinterList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removePrinterList;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox div1Box;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private ListViewBarControl listViewBarControl;
		private MedaTypeBarControl medaTypeBarControl;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Unsubscribing with new delegate instances works because delegates compare equal when
			// they share the same target and method.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}

				// Clean Up
				if (listOfPrinters != null)
					listOfPrinters.Dispose();

				// Event Handlers
				listViewBarControl.OnFindButtonClickedEvent -= new ListViewBarControl.OnFindButtonClickedDelegate(Find);
				medaTypeBarControl.OnMediaTypeChangedEvent -= new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);

				// Data Bindings
				UI.ClearDataBindings(this);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterListForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.medaTypeBarControl = new MedaTypeBarControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.PrinterHeader2Label = new System.Windows.Forms.Label();
			this.PrinterHeaderLabel = new System.Windows.Forms.Label();
			this.codePictureBox = new System.Windows.Forms.PictureBox();
			this.emptyPrinterListLabel = new System.Windows.Forms.Label();
			this.PrinterListBox = new System.Windows.Forms.ListBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addPrinterList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editPrinterList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removePrinterList = new System.Windows.Forms.MenuItem();
			this.doneButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.listViewBarControl = new ListViewBarControl();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.medaTypeBarControl);
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.PrinterHeader2Label);
			this.headerPanel.Controls.Add(this.PrinterHeaderLabel);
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
			this.medaTypeBarControl.Enabled = false;
			this.medaTypeBarControl.Location = new System.Drawing.Point(259, 12);
			this.medaTypeBarControl.Name = "medaTypeBarControl";
			this.medaTypeBarControl.Size = new System.Drawing.Size(204, 28);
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
			// PrinterHeader2Label
			// 
			this.PrinterHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PrinterHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.PrinterHeader2Label.Location = new System.Drawing.Point(74, 40);
			this.PrinterHeader2Label.Name = "PrinterHeader2Label";
			this.PrinterHeader2Label.Size = new System.Drawing.Size(286, 17);
			this.PrinterHeader2Label.TabIndex = 74;
			this.PrinterHeader2Label.Text = "Add and manage common list of Printers.";
			// 
			// PrinterHeaderLabel
			// 
			this.PrinterHeaderLabel.Font = new System.Drawing.Font("Verdana", 19F);
			this.PrinterHeaderLabel.Location = new System.Drawing.Point(70, 6);
			this.PrinterHeaderLabel.Name = "PrinterHeaderLabel";
			this.PrinterHeaderLabel.Size = new System.Drawing.Size(258, 38);
			this.PrinterHeaderLabel.TabIndex = 73;
			this.PrinterHeaderLabel.Text = "List of Printers";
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
			// emptyPrinterListLabel
			// 
			this.emptyPrinterListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyPrinterListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyPrinterListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyPrinterListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyPrinterListLabel.Location = new System.Drawing.Point(22, 123);
			this.emptyPrinterListLabel.Name = "emptyPrinterListLabel";
			this.emptyPrinterListLabel.Size = new System.Drawing.Size(360, 17);
			this.emptyPrinterListLabel.TabIndex = 116;
			this.emptyPrinterListLabel.Text = "No items to display in this list.";
			this.emptyPrinterListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyPrinterListLabel.UseMnemonic = false;
			this.emptyPrinterListLabel.Visible = false;
			// 
			// PrinterListBox
			// 
			this.PrinterListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.PrinterListBox.FormattingEnabled = true;
			this.PrinterListBox.IntegralHeight = false;
			this.PrinterListBox.Location = new System.Drawing.Point(16, 112);
			this.PrinterListBox.Name = "PrinterListBox";
			this.PrinterListBox.Size = new System.Drawing.Size(369, 207);
			this.PrinterListBox.TabIndex = 115;
			this.PrinterListBox.DoubleClick += new System.EventHandler(this.PrinterListBox_DoubleClick);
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
																						this.addPrinterList,
																						this.menuItem1,
																						this.editPrinterList,
																						this.menuItem2,
																						this.removePrinterList});
			// 
			// addPrinterList
			// 
			this.addPrinterList.Index = 0;
			this.addPrinterList.Text = "Add";
			this.addPrinterList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editPrinterList
			// 
			this.editPrinterList.Index = 2;
			this.editPrinterList.Text = "Edit";
			this.editPrinterList.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// removePrinterList
			// 
			this.removePrinterList.Index = 4;
			this.removePrinterList.Text = "Remove";
			this.removePrinterList.Click += new System.EventHandler(this.removeButton_Click);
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
			// PrinterListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(481, 378);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.listViewBarControl);
			this.Controls.Add(this.emptyPrinterListLabel);
			this.Controls.Add(this.PrinterListBox);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrinterListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PrinterListForm";
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Constructor

		/// <summary>
		/// InitializeComponent must run before Initialize, because Initialize configures the
		/// controls it creates.
		/// </summary>
		public PrinterListForm(int ID, Media mediaType)
		{
			if (mediaType == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "mediaType");
				throw e;
			}

			InitializeComponent();

			listOfPrinters = new PrinterList(mediaType);
			IDOfSeletedRow = ID;
			Initialize();
		}
		/// <summary>
		/// Leaves listOfPrinters null and never calls Initialize, so none of the list methods below
		/// can run on a form built this way.
		/// </summary>
		public PrinterListForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Events
		/// <summary>
		/// Calls the private Close below, which only sets DialogResult; the modal dialog then
		/// closes itself.
		/// </summary>
		private void PrinterListBox_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				Close();
			}
			catch(Exception)
			{
				throw;
			}
		}
	
		/// <summary>
		/// The context menu items share these handlers, so a button and its menu item behave the
		/// same way.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			try
			{
				Add();
			}
			catch(Exception)
			{
				throw;
			}
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			try
			{
				Edit();
			}
			catch(Exception)
			{
				throw;
			}
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			try
			{
				Remove();
			}
			catch(Exception)
			{
				throw;
			}
		}
		#endregion Events

		#region Method
		
		private void Initialize()
		{
			try
			{
				this.Text = "List of Printers";
				UI.ShowBusy(true);

				// Set context menus
				PrinterListBox.ContextMenu = contextMenu;

				// Set list binding 
				listViewBarControl.AllowSorting = false;
				listViewBarControl.AllowSizing = false;
				
				// Listen to Specific Events
				listViewBarControl.OnFindButtonClickedEvent += new ListViewBarControl.OnFindButtonClickedDelegate(Find);
				// Gives the media bar the list's media type, so that Refresh can later read it
				// back from medaTypeBarControl.Media.
				medaTypeBarControl.Initialize(listOfPrinters.MediaType);
				medaTypeBarControl.OnMediaTypeChangedEvent += new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);

				// Bind Data
				UI.BindToControl(listOfPrinters, "Name", PrinterListBox);

				// Display
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
	
		/// <summary>
		/// Copies the media bar's choice into the list before reloading, so a media change shows
		/// that type's printers. BeginUpdate and EndUpdate sit in try/finally so repainting always
		/// resumes, even if the reload throws.
		/// </summary>
		private void Refresh()
		{
			try
			{	
				UI.ShowBusy(true);
				PrinterListBox.BeginUpdate();
				listOfPrinters.MediaType = medaTypeBarControl.Media;
				listOfPrinters.Refresh();
				ToggleControls();								
			}
			finally
			{
				PrinterListBox.EndUpdate();
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// With an empty list, only Add stays enabled and a notice replaces the disabled list box.
		/// Menu items are found with IndexOf rather than fixed positions, so reordering the menu
		/// does not break this.
		/// </summary>
		private void ToggleControls()
		{
			if (listOfPrinters.Count < 1)
			{
				emptyPrinterListLabel.Visible = true;
				PrinterListBox.Enabled = false;			
				addButton.Enabled = true;
				editButton.Enabled = false;
				removeButton.Enabled = false;

				// Context Menu
				// -- Add
				int index = contextMenu.MenuItems.IndexOf(addPrinterList);
				contextMenu.MenuItems[index].Enabled = true;
				// -- Edit
				index = contextMenu.MenuItems.IndexOf(editPrinterList);
				contextMenu.MenuItems[index].Enabled = false;
				// -- Remove
				index = contextMenu.MenuItems.IndexOf(removePrinterList);
				contextMenu.MenuItems[index].Enabled = false;
			}
			else
			{
				//Set ListBox to selected Printer 
				int rowIndex = listOfPrinters.FindRow("ID", IDOfSeletedRow);
				// Unlike Find, this does not check for -1; a ListBox given SelectedIndex -1 clears
				// its selection.
				PrinterListBox.SelectedIndex = rowIndex;

				emptyPrinterListLabel.Visible = false;
				PrinterListBox.Enabled = true;						
				
				// Context Menu
				// -- Add
				int index = contextMenu.MenuItems.IndexOf(addPrinterList);
				contextMenu.MenuItems[index].Enabled = true;
				
				// -- Edit
				index = contextMenu.MenuItems.IndexOf(editPrinterList);
				contextMenu.MenuItems[index].Enabled = true;
				editButton.Enabled = true;
				
				// -- Remove
				index = contextMenu.MenuItems.IndexOf(removePrinterList);
				contextMenu.MenuItems[index].Enabled = true;
				removeButton.Enabled = true;
			}
		}
		
		/// <summary>
		/// Matches the typed text against the Name column; when nothing matches, the current
		/// selection stays as it is.
		/// </summary>
		private void Find(string textToFind)
		{
			try
			{
				UI.ShowBusy(true);
				int rowIndex = listOfPrinters.FindRow("Name", textToFind);
				if (rowIndex != -1)
					PrinterListBox.SelectedIndex = rowIndex;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Returns quietly when the list is empty or nothing is selected, and also when the bound
		/// row yields ID -1. The list reloads only when the detail form returns OK.
		/// </summary>
		private void Edit()
		{
			if (listOfPrinters.Count < 1)
				return;
			if (PrinterListBox.SelectedIndex == -1)
				return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(PrinterListBox);

			if (IDOfSeletedRow != -1)
			{
				using (PrinterDetailForm form = new PrinterDetailForm(IDOfSeletedRow))
				{
					if (form.ShowDialog() == DialogResult.OK)
						Refresh();
				}

			}
		}
		
		/// <summary>
		/// The new printer gets the media bar's current type, and storing form.ID makes the
		/// following Refresh select the new printer.
		/// </summary>
		public void Add()
		{					
			using (PrinterDetailForm form = new PrinterDetailForm(medaTypeBarControl.Media))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					IDOfSeletedRow = form.ID;
					
					Refresh();
				}
			}
		}
		
		/// <summary>
		/// PrinterList.Remove returns false when the printer is still in use; the list then stays
		/// unchanged and an error is shown.
		/// </summary>
		public void Remove()
		{
			if (listOfPrinters.Count < 1)
				return;
			if (PrinterListBox.SelectedIndex == -1)
				return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(PrinterListBox);

			if (IDOfSeletedRow != -1)
			{
				if (UI.ShowQueryDialog("Would you like to remove this printer?") == DialogResult.Yes)
				{
					bool success = listOfPrinters.Remove(IDOfSeletedRow);
					if (success)
						Refresh();
					else
						UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
				}
			}
		}		
		
		/// <summary>
		/// Setting DialogResult to OK closes the modal form; with an empty list, no selection or an
		/// ID of -1, the dialog stays open.
		/// </summary>
		private void Close()
		{
			if (listOfPrinters.Count < 1)
				return;
			if (PrinterListBox.SelectedIndex == -1)
				return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(PrinterListBox);

			if (IDOfSeletedRow != -1)
				DialogResult = DialogResult.OK;
		}
		#endregion Methods


	}
}
