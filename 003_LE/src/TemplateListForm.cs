/*
 * A modal dialog that lists the preview templates for one media type and lets the user import,
 * replace, view, remove and mark a default template. The constructor checks its arguments, builds
 * the TemplateList and calls Initialize. Initialize opens the list, binds it to the list box and
 * subscribes to three events: media-type changes, browser document completion and preview-update
 * progress. Each action changes data and then calls Refresh, which reloads the list and reselects
 * the row whose ID is in IDOfSeletedRow. Selecting a row loads its Layout HTML into a hidden
 * WebBrowser; when loading completes, the page is drawn into a bitmap, scaled and shown in
 * pictureBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using DORBENIX;

namespace LE
{
	/// <summary>
	/// Summary description for TemplateListForm.
	/// </summary>
	public class TemplateListForm : Form
	{
		// Constants
		private const string TEXT_HELPTOPIC = "Previews.html";
		/// <summary>
		/// Each file dialog call sets this filter again, replacing the narrower filter set in
		/// InitializeComponent.
		/// </summary>
		private const string TEXT_OPENFILEFILTER = "HTML files (*.html;*.htm)|*.html;*.htm";
		public const string ERROR_FAILEDTOIMPORT = "There were the following error(s) importing the file:";
		public const string QUERY_UPDATETEMPLATE = "Are you sure you want to update this template?";
		public const string ERROR_FAILEDTOOPEN = "There were the following error(s) opening the file:";
		private const string ITEMS_COUNT = "items.";
		private const string ITEMS_NOITEMS = "No items.";
		private const string QUERY_SETDEFAULT = "Are you sure you want to set this item as the default template?";
		private const string TEXT_EXPORTFILEEXT = ".txt ";
		private const string QUERY_UPDATEPREVIEW = "Are you sure you want to update the preview for all items?";
		private System.Windows.Forms.Panel headerPanel;
		private MedaTypeBarControl medaTypeBarControl;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label codeHeader2Label;
		private System.Windows.Forms.Label codeHeaderLabel;
		private System.Windows.Forms.PictureBox codePictureBox;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.ListBox templateListBox;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editTemplateList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeTemplateList;
		public System.Windows.Forms.MenuItem addTemplateList;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.WebBrowser webBrowser;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.CheckBox isDefaultCheckBox;
		private System.Windows.Forms.MenuItem defaultTemplateList;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.Button setDefaultButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button viewButton;
		private System.Windows.Forms.MenuItem viewTemplateList;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Button rebuildButton;
		private System.Windows.Forms.Button helpButton;

		// Storage
		private TemplateList listOfTemplates;
		/// <summary>
		/// Holds the ID of the template last acted on, not a row index. ToggleControls uses it to
		/// restore the selection after a Refresh, and SelectedRowID exposes it to the caller; it
		/// starts at 0.
		/// </summary>
		private int IDOfSeletedRow;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set only after a rebuild, so the caller can tell through IsDirty that item previews were
		/// regenerated.
		/// </summary>
		private bool isDirty = false;
		/// <summary>
		/// Created once in Initialize and reused by every rebuild; Rebuild hides it rather than
		/// closing it, and Dispose releases it.
		/// </summary>
		private BusyForm busyForm = null;
		#region Constructors

		public TemplateListForm(Template.TemplateTypes templateType, Media mediaType)
		{
		
			// Both arguments are checked before any control exists; a failed check throws the
			// ArgumentNullException built and logged by Log.
			if (templateType.ToString() == String.Empty) 
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "templateType");
				throw(ex);
			}

			if (mediaType == null) 
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
				throw(ex);
			}

			InitializeComponent();
			listOfTemplates = new TemplateList(templateType, mediaType);
			Initialize();
		}

		#endregion

		#region Work Methods

		protected override void Dispose( bool disposing ) 
		{
			if( disposing ) 
			{
				{
					if( components != null ) 
						components.Dispose();
				}
			}

			// Removing a handler with a new delegate instance works because delegates compare
			// equal when their target and method match.
			listOfTemplates.OnItemPreviewdUpdatedEvent -= new TemplateList.OnItemPreviewdUpdatedDelegate(RefreshRebuildStatus);

			medaTypeBarControl.OnMediaTypeChangedEvent -= new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
			webBrowser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);

			// Free other state (managed objects).
			if (listOfTemplates != null) listOfTemplates.Dispose();

			if (busyForm != null) busyForm.Dispose();

			// Clean up "bag" of information to free bound resources
			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}

		// Designer generated code


		#region Windows Form Designer generated code
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateListForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.medaTypeBarControl = new LE.MedaTypeBarControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.codeHeader2Label = new System.Windows.Forms.Label();
			this.codeHeaderLabel = new System.Windows.Forms.Label();
			this.codePictureBox = new System.Windows.Forms.PictureBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.templateListBox = new System.Windows.Forms.ListBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addTemplateList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editTemplateList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.viewTemplateList = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.defaultTemplateList = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.removeTemplateList = new System.Windows.Forms.MenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.textBox = new System.Windows.Forms.TextBox();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.isDefaultCheckBox = new System.Windows.Forms.CheckBox();
			this.setDefaultButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.viewButton = new System.Windows.Forms.Button();
			this.rebuildButton = new System.Windows.Forms.Button();
			this.helpButton = new System.Windows.Forms.Button();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.medaTypeBarControl,
                                                                                      this.groupBox1,
                                                                                      this.codeHeader2Label,
                                                                                      this.codeHeaderLabel,
                                                                                      this.codePictureBox});
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(481, 64);
			this.headerPanel.TabIndex = 104;
			// 
			// medaTypeBarControl
			// 
			this.medaTypeBarControl.BackColor = System.Drawing.Color.White;
			this.medaTypeBarControl.Location = new System.Drawing.Point(314, 12);
			this.medaTypeBarControl.Name = "medaTypeBarControl";
			this.medaTypeBarControl.Size = new System.Drawing.Size(164, 28);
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
			this.codeHeader2Label.Size = new System.Drawing.Size(310, 17);
			this.codeHeader2Label.TabIndex = 74;
			this.codeHeader2Label.Text = "Add and manage common list of item templates.";
			// 
			// codeHeaderLabel
			// 
			this.codeHeaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.codeHeaderLabel.Location = new System.Drawing.Point(70, 6);
			this.codeHeaderLabel.Name = "codeHeaderLabel";
			this.codeHeaderLabel.Size = new System.Drawing.Size(258, 38);
			this.codeHeaderLabel.TabIndex = 73;
			this.codeHeaderLabel.Text = "List of Templates";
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
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(390, 346);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 8;
			this.doneButton.Text = "Done";
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-4, 336);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(485, 2);
			this.divBox.TabIndex = 105;
			this.divBox.TabStop = false;
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(20, 90);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(206, 17);
			this.emptyListLabel.TabIndex = 109;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// templateListBox
			// 
			this.templateListBox.FormattingEnabled = true;
			this.templateListBox.Location = new System.Drawing.Point(16, 82);
			this.templateListBox.Name = "templateListBox";
			this.templateListBox.Size = new System.Drawing.Size(214, 238);
			this.templateListBox.TabIndex = 1;
			this.templateListBox.SelectedIndexChanged += new System.EventHandler(this.templateListBox_Click);
			this.templateListBox.Click += new System.EventHandler(this.templateListBox_Click);
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(395, 173);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 5;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(395, 112);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 4;
			this.editButton.Text = "Update";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(395, 81);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 3;
			this.addButton.Text = "Import";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.addTemplateList,
                                                                                        this.menuItem1,
                                                                                        this.editTemplateList,
                                                                                        this.menuItem2,
                                                                                        this.viewTemplateList,
                                                                                        this.menuItem4,
                                                                                        this.defaultTemplateList,
                                                                                        this.menuItem3,
                                                                                        this.removeTemplateList});
			// 
			// addTemplateList
			// 
			this.addTemplateList.Index = 0;
			this.addTemplateList.Text = "Add";
			this.addTemplateList.Click += new System.EventHandler(this.addTemplateList_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editTemplateList
			// 
			this.editTemplateList.Index = 2;
			this.editTemplateList.Text = "Update";
			this.editTemplateList.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// viewTemplateList
			// 
			this.viewTemplateList.Index = 4;
			this.viewTemplateList.Text = "View";
			this.viewTemplateList.Click += new System.EventHandler(this.viewButton_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 5;
			this.menuItem4.Text = "-";
			// 
			// defaultTemplateList
			// 
			this.defaultTemplateList.Index = 6;
			this.defaultTemplateList.Text = "Set as default";
			this.defaultTemplateList.Click += new System.EventHandler(this.defaultTemplateList_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 7;
			this.menuItem3.Text = "-";
			// 
			// removeTemplateList
			// 
			this.removeTemplateList.Index = 8;
			this.removeTemplateList.Text = "Remove";
			this.removeTemplateList.Click += new System.EventHandler(this.removeTemplateList_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "HTML Files|*.html";
			// 
			// webBrowser
			// 
			this.webBrowser.AllowWebBrowserDrop = false;
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.Location = new System.Drawing.Point(81, 356);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.ScriptErrorsSuppressed = true;
			this.webBrowser.ScrollBarsEnabled = false;
			this.webBrowser.Size = new System.Drawing.Size(400, 500);
			this.webBrowser.TabIndex = 110;
			this.webBrowser.Visible = false;
			this.webBrowser.WebBrowserShortcutsEnabled = false;
			// 
			// textBox
			// 
			this.textBox.Enabled = false;
			this.textBox.Location = new System.Drawing.Point(235, 82);
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(148, 218);
			this.textBox.TabIndex = 113;
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox.Location = new System.Drawing.Point(236, 83);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(146, 216);
			this.pictureBox.TabIndex = 114;
			this.pictureBox.TabStop = false;
			// 
			// isDefaultCheckBox
			// 
			this.isDefaultCheckBox.AutoSize = true;
			this.isDefaultCheckBox.Enabled = false;
			this.isDefaultCheckBox.Location = new System.Drawing.Point(236, 305);
			this.isDefaultCheckBox.Name = "isDefaultCheckBox";
			this.isDefaultCheckBox.Size = new System.Drawing.Size(139, 17);
			this.isDefaultCheckBox.TabIndex = 115;
			this.isDefaultCheckBox.TabStop = false;
			this.isDefaultCheckBox.Text = "Template is default.";
			this.isDefaultCheckBox.UseVisualStyleBackColor = true;
			// 
			// setDefaultButton
			// 
			this.setDefaultButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.setDefaultButton.Location = new System.Drawing.Point(395, 214);
			this.setDefaultButton.Name = "setDefaultButton";
			this.setDefaultButton.Size = new System.Drawing.Size(70, 23);
			this.setDefaultButton.TabIndex = 6;
			this.setDefaultButton.Text = "Default";
			this.setDefaultButton.Click += new System.EventHandler(this.defaultTemplateList_Click);
			// 
			// label1
			// 
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(402, 204);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 2);
			this.label1.TabIndex = 117;
			// 
			// viewButton
			// 
			this.viewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.viewButton.Location = new System.Drawing.Point(395, 143);
			this.viewButton.Name = "viewButton";
			this.viewButton.Size = new System.Drawing.Size(70, 22);
			this.viewButton.TabIndex = 118;
			this.viewButton.Text = "View";
			this.viewButton.Click += new System.EventHandler(this.viewButton_Click);
			// 
			// rebuildButton
			// 
			this.rebuildButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rebuildButton.Location = new System.Drawing.Point(395, 245);
			this.rebuildButton.Name = "rebuildButton";
			this.rebuildButton.Size = new System.Drawing.Size(70, 23);
			this.rebuildButton.TabIndex = 7;
			this.rebuildButton.Text = "Rebuild";
			this.rebuildButton.Click += new System.EventHandler(this.rebuildButton_Click);
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpButton.Location = new System.Drawing.Point(15, 346);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 119;
			this.helpButton.TabStop = false;
			this.helpButton.Text = "Help";
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// TemplateListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(481, 377);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.rebuildButton);
			this.Controls.Add(this.viewButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.setDefaultButton);
			this.Controls.Add(this.isDefaultCheckBox);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.templateListBox);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#endregion

		#region Event Handlers

		/// <summary>
		/// Wired to both SelectedIndexChanged and Click, so clicking the already selected item
		/// renders its thumbnail again.
		/// </summary>
		private void templateListBox_Click(object sender, System.EventArgs e)
		{
			ShowThumbnail();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			Import();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void viewButton_Click(object sender, System.EventArgs e)
		{
			View();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void rebuildButton_Click(object sender, System.EventArgs e)
		{
			Rebuild();
		}

		private void addTemplateList_Click(object sender, System.EventArgs e)
		{
			Import();
		}

		private void defaultTemplateList_Click(object sender, System.EventArgs e)
		{
			SetDefault();
		}

		private void removeTemplateList_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			OpenHelpTopic();		
		}


		#endregion

		#region Updates to the UI & Administrative methods

		/// <summary>
		/// Initializes this window
		/// </summary>
		private void Initialize()
		{
			try
			{
				this.Text = "List of Templates";
				// The busy indicator is switched off in the finally block, so it is cleared even
				// if Open or the bindings throw.
				UI.ShowBusy(true);
				Open();
				medaTypeBarControl.Initialize(listOfTemplates.MediaType);
				medaTypeBarControl.OnMediaTypeChangedEvent += new MedaTypeBarControl.OnMediaTypeChangedDelegate(this.Refresh);
				templateListBox.ContextMenu = contextMenu;
				// Binds the Name column, so list box index N is TemplateList row N; FindRow,
				// GetFieldAsString and the other field getters depend on that match.
				UI.BindToControl(listOfTemplates, "Name", templateListBox);
				webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
				listOfTemplates.OnItemPreviewdUpdatedEvent += new TemplateList.OnItemPreviewdUpdatedDelegate(RefreshRebuildStatus);
				busyForm = new BusyForm();
				// Runs last so the empty-list state and the selection reflect the freshly opened
				// data.
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public int SelectedRowID 
		{ 
			get 
			{ 
				return IDOfSeletedRow; 
			} 
		}
		public bool IsDirty { get { return isDirty; } }


		
		/// <summary>
		/// Opens the template list.
		/// </summary>
		private void Open()
		{	
		
			listOfTemplates.Open();

		}

		/// <summary>
		/// Refreshes the content and presentation of the window
		/// </summary>
		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				// The old image belongs to the previous list contents, so it is removed before
				// reloading.
				ClearThumbnail();
				// Suppresses list box redraws while the bound list reloads; EndUpdate runs in
				// finally so drawing always resumes.
				templateListBox.BeginUpdate();
				// The type is forced to Preview, and the media is read from the bar control, which
				// holds the user's current choice.
				listOfTemplates.TypeOfTemplate = Template.TemplateTypes.Preview;
				listOfTemplates.MediaType = medaTypeBarControl.Media;
				listOfTemplates.Refresh();
				ToggleControls();
			}
			finally
			{
				templateListBox.EndUpdate();
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Sets the state of a controls based on the data being shown
		/// </summary>
		private void ToggleControls()
		{
			if (listOfTemplates.Count < 1)
			{
				emptyListLabel.Visible = true;
				templateListBox.Enabled = false;
				addButton.Enabled = true;
				editButton.Enabled = false;
				removeButton.Enabled = false;
				setDefaultButton.Enabled = false;
				int itemIndex = contextMenu.MenuItems.IndexOf(addTemplateList);
				contextMenu.MenuItems[itemIndex].Enabled = true;
				itemIndex = contextMenu.MenuItems.IndexOf(editTemplateList);
				contextMenu.MenuItems[itemIndex].Enabled = false;
				itemIndex = contextMenu.MenuItems.IndexOf(removeTemplateList);
				contextMenu.MenuItems[itemIndex].Enabled = false;
			}
			else
			{

				// Finds the row of the remembered ID. Assigning the index raises
				// SelectedIndexChanged, which redraws the thumbnail; an index of -1 clears the
				// list box selection.
				int rowIndex = listOfTemplates.FindRow("ID", IDOfSeletedRow);

				templateListBox.SelectedIndex = rowIndex;
				emptyListLabel.Visible = false;
				templateListBox.Enabled = true;
				addButton.Enabled = true;
				editButton.Enabled = true;
				removeButton.Enabled = true;
				setDefaultButton.Enabled = true;
				int itemIndex = contextMenu.MenuItems.IndexOf(addTemplateList);
				contextMenu.MenuItems[itemIndex].Enabled = true;
				itemIndex = contextMenu.MenuItems.IndexOf(editTemplateList);
				contextMenu.MenuItems[itemIndex].Enabled = true;
				editButton.Enabled = true;
				itemIndex = contextMenu.MenuItems.IndexOf(removeTemplateList);
				contextMenu.MenuItems[itemIndex].Enabled = true;
			}
		}

		/// <summary>
		/// Sets the item list focus to the first item which starts with the specified text
		/// </summary>
		/// <param name="textToFind">The text the find</param>
		private void Find(string textToFind)
		{
			try
			{
				UI.ShowBusy(true);
				// A result of -1 means no match and leaves the current selection unchanged.
				int rowIndex = listOfTemplates.FindRow("Name", textToFind);
				if (rowIndex != -1) templateListBox.SelectedIndex = rowIndex;
			}
			finally
			{
				
				UI.ShowBusy(false);

			}
		}

		private void View() 
		{
			// Validate there is data to view
			if (listOfTemplates.Count < 1) return;

			// Validate that an item is selected in the list
			if (templateListBox.SelectedIndex == -1) return;


			// The ID is read from the bound row, while the file name comes from the Name field of
			// the same row index.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(templateListBox);
			StringList ex = new StringList();
			int selectedRow = templateListBox.SelectedIndex;
			string fileName = listOfTemplates.GetFieldAsString(selectedRow, "Name");
			// The export path is the temp folder, the template name and the TEXT_EXPORTFILEEXT
			// suffix; Helper.OpenFile then opens that file.
			string exportFile = Helper.GetTempFolder() + "\\" + fileName + TEXT_EXPORTFILEEXT;
			
		
			Template selectedTemplate = new Template(IDOfSeletedRow);
			try
			{
				// Errors are collected in ex and shown joined under the failure heading; the
				// Template is disposed in finally whether saving succeeds or not.
				if (selectedTemplate.SaveLayoutToFile(exportFile, ref ex))
					Helper.OpenFile(exportFile);
				else UI.ShowErrorDialog(ERROR_FAILEDTOOPEN + "\r\n" + ex.Text);
			}
			finally 
			{
				if (selectedTemplate != null) selectedTemplate.Dispose();
			}
		}


		private void Edit() 
		{
			// Validate there is data to view
			if (listOfTemplates.Count < 1) return;

			// Validate that an item is selected in the list
			if (templateListBox.SelectedIndex == -1) return;

			// Get the import file name
			openFileDialog.Filter = TEXT_OPENFILEFILTER;
			// The file is chosen before the user confirms, so choosing No discards the selection
			// and changes nothing.
			if (openFileDialog.ShowDialog() == DialogResult.OK) 
			{
				if (UI.ShowQueryDialog(QUERY_UPDATETEMPLATE) == DialogResult.No)
					return;

				IDOfSeletedRow = UI.GetIDColumnForBoundList(templateListBox);
				StringList e = new StringList();

				// Constructing with an ID loads the existing record; its layout is replaced from
				// the file and then saved. Refresh reselects it because IDOfSeletedRow was just
				// set.
				Template newTemplate = new Template(IDOfSeletedRow);
				try 
				{
					string importFileName = openFileDialog.FileName;
					if (!(newTemplate.LoadLayoutFromFile(importFileName, ref e)))
						UI.ShowErrorDialog(ERROR_FAILEDTOIMPORT + "\r\n" + e.Text);
					else 
					{
						if (newTemplate.Save(ref e)) 
							Refresh();
						else UI.ShowErrorDialog(ERROR_FAILEDTOIMPORT + "\r\n" + e.Text);
					}
				}
				finally 
				{
					if (newTemplate != null) newTemplate.Dispose();
				}
			}
		}
		
		
		private void Import() 
		{

			// Get the import file name
			openFileDialog.Filter = TEXT_OPENFILEFILTER;

			if (openFileDialog.ShowDialog() == DialogResult.OK) 
			{
				// The new record is always a Preview template for the media shown in the bar.
				Template newTemplate = new Template(Template.TemplateTypes.Preview, listOfTemplates.MediaType);
				try 
				{
					StringList e = new StringList();
					string importFileName = openFileDialog.FileName;
					if (!(newTemplate.LoadLayoutFromFile(importFileName, ref e)))
						UI.ShowErrorDialog(ERROR_FAILEDTOIMPORT + "\r\n" + e.Text);
					else 
					{
						// The template name is the file name without its extension, so a file
						// named Invoice.html imports as "Invoice".
						string fileName = Helper.GetFilenameWithoutExt(openFileDialog.FileName);
						newTemplate.SetFieldValue("Name", fileName);
						if (newTemplate.Save(ref e)) 
							Refresh();
						else UI.ShowErrorDialog(ERROR_FAILEDTOIMPORT + "\r\n" + e.Text);
					}
				}
				finally 
				{
					if (newTemplate != null) newTemplate.Dispose();
				}
			}
		}

		/// <summary>
		/// Removes a template from the list and the system.
		/// </summary>
		public void Remove() 
		{
			// Validate there is data to view
			if (listOfTemplates.Count < 1) return;

			// Validate that an item is selected in the list
			if (templateListBox.SelectedIndex == -1) return;

			StringList e = new StringList();
			IDOfSeletedRow = UI.GetIDColumnForBoundList(templateListBox);

			// A -1 ID means the bound row supplied no usable ID, so no confirmation dialog is
			// shown.
			if (IDOfSeletedRow != -1) 
			{
				if (UI.ShowQueryDialog("Would you like to remove this template?") == DialogResult.Yes) 
				{
					if (listOfTemplates.Remove(IDOfSeletedRow, ref e))
						Refresh();
					else UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
				}
			}
		}

		private void Rebuild() 
		{
			// The empty branch makes No a no-op; only Yes rebuilds.
			if (UI.ShowQueryDialog(QUERY_UPDATEPREVIEW) == DialogResult.No)
			{
			}
			else
			{
				try 
				{
					busyForm.Show();
					// Lets the busy form paint before UpdatePreviewForItems blocks the UI thread.
					// Progress text arrives during the rebuild through RefreshRebuildStatus.
					Application.DoEvents();
					listOfTemplates.UpdatePreviewForItems();
				}
				finally 
				{
					if (busyForm != null) 
					{
						busyForm.Hide();
					}
					// Set in finally, so IsDirty reports true even if the rebuild throws partway.
					isDirty = true;
				}
			}

		}

		/// <summary>
		/// Handler for OnItemPreviewdUpdatedEvent; it shows each status string in the busy form
		/// while previews are rebuilt.
		/// </summary>
		private void RefreshRebuildStatus(string status)
		{
			if (busyForm != null) 
				busyForm.Message = status;
		}

		/// <summary>
		/// Declared with the same name as Form.Close. On a modal form, setting DialogResult to OK
		/// closes the dialog with that result.
		/// </summary>
		private void Close() 
		{
			DialogResult = DialogResult.OK;
		}

		private void SetDefault() 
		{
			// Validate there is data to view
			if (listOfTemplates.Count < 1) return;

			// Validate that an item is selected in the list
			if (templateListBox.SelectedIndex == -1)return;

			int selectedRow = templateListBox.SelectedIndex;
			if (UI.ShowQueryDialog(QUERY_SETDEFAULT) == DialogResult.No) return;
			// The ID is read with GetFieldAsInt at the selected index, then passed with the
			// Preview type and the current media ID so the default is set within that media.
			IDOfSeletedRow = listOfTemplates.GetFieldAsInt(selectedRow, "ID");
			listOfTemplates.SetDefault(IDOfSeletedRow, Template.TemplateTypes.Preview, listOfTemplates.MediaType.ID);
			Refresh();
		}

		private void ShowThumbnail() 
		{
			// Validate there is data to view
			if (listOfTemplates.Count < 1) return;

			// Validate that an item is selected in the list
			if (templateListBox.SelectedIndex == -1) return;

			int selectedRow = templateListBox.SelectedIndex;
			bool isDefault = listOfTemplates.GetFieldAsBool(selectedRow, "IsDefaultYN");
			isDefaultCheckBox.Checked = isDefault;
			string layout = listOfTemplates.GetFieldAsString(selectedRow, "Layout");
			// Setting DocumentText starts an asynchronous load into the hidden browser; the
			// picture is produced later in webBrowser_DocumentCompleted.
			webBrowser.DocumentText = layout;
		}

		private void ClearThumbnail() 
		{
			Image oldImage = pictureBox.Image;
			pictureBox.Image = null;
			if (oldImage != null) oldImage.Dispose();
		}

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			
			// Runs after each completed load and fills the 146 by 216 picture box with a scaled
			// capture of the rendered page.
			Image oldImage = pictureBox.Image;
			pictureBox.Image = GetBitmap(pictureBox.Width, pictureBox.Height);
			if (oldImage != null) oldImage.Dispose();
			
		}

		private Bitmap GetBitmap(int thumbwidth, int thumbheight)
		{
			// Both capture sides use the browser width, so the 400 by 500 browser gives a 400 by
			// 400 capture.
			Bitmap bmp = new Bitmap(webBrowser.Width, webBrowser.Width);
			Rectangle rect = new Rectangle(0, 0, webBrowser.Width, webBrowser.Width);
			webBrowser.DrawToBitmap(bmp,rect);
			// Returns the capture unscaled only when both requested sides equal the browser width;
			// otherwise it is stretched, for example from 400 by 400 to 146 by 216.
			if ((thumbheight == webBrowser.Width) && (thumbwidth == webBrowser.Width))return bmp;
			Bitmap thumb = new Bitmap(thumbwidth, thumbheight);
			Graphics g = Graphics.FromImage(thumb);
			g.DrawImage(bmp, new Rectangle(0,0,thumbwidth, thumbheight), rect, GraphicsUnit.Pixel);
			g.Dispose();
			// The full-size capture is released once it has been drawn into the thumbnail.
			bmp.Dispose();

			return thumb;
		}

		private void OpenHelpTopic() 
		{
			// Opens the Previews.html help topic with this form as the owner.
			Helper.OpenHelpTopic(this, TEXT_HELPTOPIC);
		}

		#endregion
	}
}
