/*
 * A Windows Forms control that binds a Janus grid to a DocumentLinkList's DataSet and lets the
 * user open, add, edit and remove links through a context menu, toolbar buttons, the Insert and
 * Delete keys, and drag and drop. Initialize must run first, because ParentID, Count and every
 * action read documentLinkList. Each successful add, edit or remove records a link ID in
 * IDOfSeletedRow and calls Refresh. Refresh reloads the list, reselects that ID, updates the count
 * label and empty-list hint, then raises OnRefreshEvent. The disabled flag gates every user
 * action, and IsDesigning unbinds and disables the grid while it is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Janus.Windows.GridEX;

using LE;

namespace LE
{
	/// <summary>
	/// Summary description for DocumentLinkListControl.
	/// </summary>
	public class DocumentLinkListControl : System.Windows.Forms.UserControl
	{
		#region Events
		public delegate void OnRefreshDelegate();

		/// <summary>
		/// Raised at the end of every Refresh, after the busy indicator is cleared, so subscribers
		/// see the reloaded list, selection and count label; Initialize does not raise it.
		/// </summary>
		public event DocumentLinkListControl.OnRefreshDelegate OnRefreshEvent;
		#endregion
 
		#region Fields
		/// <summary>
		/// Every action and drag handler returns early when this is true, but the buttons and grid
		/// keep their enabled look because the setter changes nothing else.
		/// </summary>
		private bool disabled = false;
		private DocumentLinkList documentLinkList;
		/// <summary>
		/// ID of the link to reselect on the next Refresh, or -1 for none. Adds set it to the new
		/// link's ID, View and Edit to the selected row's ID, and Remove to the prior row's ID when
		/// one exists, otherwise it keeps the removed link's ID.
		/// </summary>
		private int IDOfSeletedRow = -1;

		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolTip toolTip;

		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem documentListAdd;
		private System.Windows.Forms.MenuItem documentListRemove;
		private System.Windows.Forms.MenuItem documentListEdit;
		private System.Windows.Forms.MenuItem documentListOpen;
		private System.Windows.Forms.MenuItem menuItem1;
		private Janus.Windows.GridEX.GridEX documentListGrid;
		private System.Windows.Forms.Label emptyDocumentLabel;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label countOfItemsLabel;
		private System.Windows.Forms.Label documentsLabel;
		private System.Windows.Forms.Panel div1Panel;
		private Janus.Windows.EditControls.UIButton removeButton;
		private Janus.Windows.EditControls.UIButton addButton;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.ComponentModel.IContainer components;
		private bool isDesigning  = false;
		#endregion
		
		#region Properties
		/// <summary>
		/// Setting this, even to its current value, immediately reapplies the designing state
		/// through ToggleDesigningState.
		/// </summary>
		public bool IsDesigning
		{
			get{ return this.isDesigning; }
			set 
			{ 
				isDesigning = value; 
				this.ToggleDesigningState();
			}
		}

		/// <summary>
		/// Determines whether the control should allow interaction with its members.
		/// </summary>
		public bool Disabled
		{
			get{return this.disabled;}
			set{this.disabled = value;}
		}

		public int ParentID
		{
			get
			{ 
				// Before Initialize supplies a list, this throws an InvalidOperationException
				// built by Log; New reaches this through ParentID.
				if (this.documentLinkList == null)
				{
					InvalidOperationException exc = Log.InvalidOperationException(GetType(),MethodInfo.GetCurrentMethod(),"documentLinkList");
					throw exc;
				}
				return this.documentLinkList.ParentID;
			}
		}

		public int Count
		{
			get 
			{ 						
				if (this.documentLinkList == null)
				{
					InvalidOperationException exc = Log.InvalidOperationException(GetType(),MethodInfo.GetCurrentMethod(),"documentLinkList");
					throw exc;
				}
				return this.documentLinkList.Count;
			}
		}
		#endregion

		#region Constructor
		public DocumentLinkListControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion
		
		#region Handlers
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The list passed to Initialize is disposed with the control, so the control owns
				// it from then on.
				if (this.documentLinkList != null)
					this.documentLinkList.Dispose();
				UI.ClearDataBindings(this);
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentLinkListControl));
			Janus.Windows.GridEX.GridEXLayout documentListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.documentListOpen = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.documentListAdd = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.documentListEdit = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.documentListRemove = new System.Windows.Forms.MenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.documentListGrid = new Janus.Windows.GridEX.GridEX();
			this.emptyDocumentLabel = new System.Windows.Forms.Label();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.countOfItemsLabel = new System.Windows.Forms.Label();
			this.documentsLabel = new System.Windows.Forms.Label();
			this.div1Panel = new System.Windows.Forms.Panel();
			this.removeButton = new Janus.Windows.EditControls.UIButton();
			this.addButton = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.documentListGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.documentListOpen,
																						this.menuItem1,
																						this.documentListAdd,
																						this.menuItem2,
																						this.documentListEdit,
																						this.menuItem3,
																						this.documentListRemove});
			// 
			// documentListOpen
			// 
			this.documentListOpen.Index = 0;
			this.documentListOpen.Text = "Open";
			this.documentListOpen.Click += new System.EventHandler(this.documentListOpen_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// documentListAdd
			// 
			this.documentListAdd.Index = 2;
			this.documentListAdd.Text = "Add";
			this.documentListAdd.Click += new System.EventHandler(this.documentListAdd_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// documentListEdit
			// 
			this.documentListEdit.Index = 4;
			this.documentListEdit.Text = "Edit";
			this.documentListEdit.Click += new System.EventHandler(this.documentListEdit_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 5;
			this.menuItem3.Text = "-";
			// 
			// documentListRemove
			// 
			this.documentListRemove.Index = 6;
			this.documentListRemove.Text = "Remove";
			this.documentListRemove.Click += new System.EventHandler(this.documentListRemove_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList.Images.SetKeyName(0, "");
			this.imageList.Images.SetKeyName(1, "");
			// 
			// documentListGrid
			// 
			this.documentListGrid.AllowDrop = true;
			this.documentListGrid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.documentListGrid.ColumnAutoResize = true;
			this.documentListGrid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.documentListGrid.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			documentListGrid_DesignTimeLayout.LayoutString = resources.GetString("documentListGrid_DesignTimeLayout.LayoutString");
			this.documentListGrid.DesignTimeLayout = documentListGrid_DesignTimeLayout;
			this.documentListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.documentListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.documentListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.documentListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.ItemOutside;
			this.documentListGrid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.documentListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.documentListGrid.GroupByBoxVisible = false;
			this.documentListGrid.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.documentListGrid.ImageList = this.imageList;
			this.documentListGrid.Location = new System.Drawing.Point(3, 35);
			this.documentListGrid.Name = "documentListGrid";
			this.documentListGrid.Size = new System.Drawing.Size(219, 104);
			this.documentListGrid.TabIndex = 101;
			this.documentListGrid.SelectionChanged += new System.EventHandler(this.documentListGrid_SelectionChanged);
			this.documentListGrid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.documentListGrid_FormattingRow);
			this.documentListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.documentListGrid_KeyUp);
			this.documentListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.documentListGrid_RowDoubleClick);
			this.documentListGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.documentListGrid_DragDrop);
			this.documentListGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.documentListGrid_DragEnter);
			// 
			// emptyDocumentLabel
			// 
			this.emptyDocumentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyDocumentLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyDocumentLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyDocumentLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyDocumentLabel.Location = new System.Drawing.Point(17, 44);
			this.emptyDocumentLabel.Name = "emptyDocumentLabel";
			this.emptyDocumentLabel.Size = new System.Drawing.Size(187, 32);
			this.emptyDocumentLabel.TabIndex = 102;
			this.emptyDocumentLabel.Text = "Click \'Add\' or drag a file onto this list.";
			this.emptyDocumentLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyDocumentLabel.UseMnemonic = false;
			this.emptyDocumentLabel.Visible = false;
			// 
			// explorerBar
			// 
			this.explorerBar.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			// 
			// explorerBar.Container
			// 
			// 
			// explorerBar.Container.Background
			// 
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
			this.explorerBar.Controls.Add(this.countOfItemsLabel);
			this.explorerBar.Controls.Add(this.documentsLabel);
			this.explorerBar.Controls.Add(this.div1Panel);
			this.explorerBar.Controls.Add(this.removeButton);
			this.explorerBar.Controls.Add(this.addButton);
			this.explorerBar.Location = new System.Drawing.Point(3, 3);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Size = new System.Drawing.Size(219, 31);
			this.explorerBar.TabIndex = 110;
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
			// 
			// countOfItemsLabel
			// 
			this.countOfItemsLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
			this.countOfItemsLabel.Location = new System.Drawing.Point(139, 9);
			this.countOfItemsLabel.Name = "countOfItemsLabel";
			this.countOfItemsLabel.Size = new System.Drawing.Size(66, 13);
			this.countOfItemsLabel.TabIndex = 42;
			this.countOfItemsLabel.Text = "x items.";
			this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// documentsLabel
			// 
			this.documentsLabel.AutoSize = true;
			this.documentsLabel.BackColor = System.Drawing.Color.Transparent;
			this.documentsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.documentsLabel.Location = new System.Drawing.Point(89, 9);
			this.documentsLabel.Name = "documentsLabel";
			this.documentsLabel.Size = new System.Drawing.Size(71, 13);
			this.documentsLabel.TabIndex = 41;
			this.documentsLabel.Text = "Documents";
			// 
			// div1Panel
			// 
			this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.div1Panel.Location = new System.Drawing.Point(85, 9);
			this.div1Panel.Name = "div1Panel";
			this.div1Panel.Size = new System.Drawing.Size(1, 14);
			this.div1Panel.TabIndex = 40;
			// 
			// removeButton
			// 
			this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject("removeButton.Image")));
			this.removeButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.removeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.removeButton.Location = new System.Drawing.Point(45, 4);
			this.removeButton.Name = "removeButton";
			this.removeButton.ShowFocusRectangle = false;
			this.removeButton.Size = new System.Drawing.Size(30, 24);
			this.removeButton.TabIndex = 1;
			this.removeButton.ToolTipText = "Remove";
			this.removeButton.Click += new System.EventHandler(this.documentListRemove_Click);
			// 
			// addButton
			// 
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
			this.addButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.addButton.ImageSize = new System.Drawing.Size(24, 24);
			this.addButton.Location = new System.Drawing.Point(8, 4);
			this.addButton.Name = "addButton";
			this.addButton.ShowFocusRectangle = false;
			this.addButton.Size = new System.Drawing.Size(30, 24);
			this.addButton.TabIndex = 0;
			this.addButton.ToolTipText = "Add";
			this.addButton.Click += new System.EventHandler(this.documentListAdd_Click);
			// 
			// DocumentLinkListControl
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.explorerBar);
			this.Controls.Add(this.emptyDocumentLabel);
			this.Controls.Add(this.documentListGrid);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "DocumentLinkListControl";
			this.Size = new System.Drawing.Size(225, 142);
			((System.ComponentModel.ISupportInitialize)(this.documentListGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.explorerBar.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code


		private void documentListGrid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			this.FormatRow(e);
		}

		private void documentListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			this.View();
		}

		private void documentListGrid_SelectionChanged(object sender, System.EventArgs e)
		{
			this.UpdateToolTip();
		}

		private void documentListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Insert opens the add dialog and Delete starts removal; both are handled on key-up,
			// so a held key runs the action only once.
			if (e.KeyCode == Keys.Insert)
				this.New();
			if (e.KeyCode == Keys.Delete)
				this.Remove();
		}
		#region Drag and Drop
		private void documentListGrid_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (this.disabled)
				return;
			// DragObject picks the effect from the dragged data; when disabled the effect is left
			// untouched.
			e.Effect = LE.DragObject.GetDragEffect(e);
		}

		private void documentListGrid_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (this.disabled)
				return;
			// The drop is classified once, so at most one branch runs and unrecognised types are
			// ignored.
			DragObject.DragFileType type = DragObject.GetType(e); 
			if (type == DragObject.DragFileType.EmbeddedObject)
			{  
				this.AddDroppedEmbeddedFile(e); 
			}
			if (type == DragObject.DragFileType.Hyperlink)
			{  
				this.AddDroppedHyperlink(e); 
			}
			if (type == DragObject.DragFileType.File)
			{
				this.AddDroppedFiles(e); 
			}
		}
		#endregion
		
		private void documentListOpen_Click(object sender, System.EventArgs e)
		{
			this.View();
		}

		private void documentListAdd_Click(object sender, System.EventArgs e)
		{
			this.New();
		}
		
		private void documentListEdit_Click(object sender, System.EventArgs e)
		{
			this.Edit();
		}

		private void documentListRemove_Click(object sender, System.EventArgs e)
		{
			this.Remove();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Latches onto a DocumentLinkList object.
		/// </summary>
		public void Initialize(DocumentLinkList listOfLinkedDocuments, LE.DocumentLink.DocumentTypes documentType)
		{
			// Binds the grid with an empty data member and attaches the context menu only here, so
			// the menu is unavailable until a list exists. The finally block clears the busy
			// indicator even if binding throws.
			try
			{
				UI.ShowBusy(true);
				if (Helper.IsVista())
					this.explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
				this.documentLinkList = listOfLinkedDocuments;
				this.documentListGrid.SetDataBinding(this.documentLinkList.DataSet,"");
				this.documentListGrid.ContextMenu = this.contextMenu;
				this.ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				// After reloading, the grid row whose ID matches IDOfSeletedRow is selected. The
				// grid takes focus only when an ID was recorded, so a refresh with no recorded
				// selection does not steal focus.
				this.documentLinkList.Refresh();
				UI.SelectGridRowIndexByID(this.documentListGrid, IDOfSeletedRow);
				if (this.IDOfSeletedRow != -1)
					this.documentListGrid.Focus();
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
			if (this.OnRefreshEvent != null)
				this.OnRefreshEvent();
		}

		private void ToggleControls()
		{
			if (this.documentLinkList == null)
				return;
			
			// With no links, the count label shows the empty text, the hint label covers the grid
			// and Remove is disabled; with 3 links the label reads "3" followed by ITEMS_COUNT.
			if (this.documentLinkList.Count < 1)
			{
				this.countOfItemsLabel.Text = LE.Constants.ITEMS_EMPTY;
				this.emptyDocumentLabel.Visible = true;
				this.removeButton.Enabled = false;
			}
			else
			{
				this.countOfItemsLabel.Text = this.documentLinkList.Count.ToString() + LE.Constants.ITEMS_COUNT;
				this.emptyDocumentLabel.Visible = false;
				this.removeButton.Enabled = true;
			}
		}
		#endregion

		#region Designer
		public void ToggleDesigningState()
		{
			// Designing mode unbinds the grid and disables every input.
			if (this.isDesigning)
			{
				this.addButton.Enabled = false;
				this.removeButton.Enabled = false;
				this.countOfItemsLabel.Text = string.Empty;
				this.countOfItemsLabel.Enabled = false;
				this.documentListGrid.Enabled = false;
				this.documentListGrid.SetDataBinding(null,"");
			}	
			else
			{
				// Remove is enabled before ToggleControls so that an empty list can disable it
				// again.
				this.addButton.Enabled = true;
				this.removeButton.Enabled = true;
				this.countOfItemsLabel.Enabled = true;
				ToggleControls();
				this.documentListGrid.Enabled = true;
				// The grid is rebound only when a list exists and the grid has no data source, so
				// an existing binding is not reset.
				if (this.documentLinkList == null || this.documentListGrid.DataSource != null)
					return;	
				this.documentListGrid.SetDataBinding(documentLinkList.DataSet, "");
			}
		}
		#endregion
	
		#region Private Methods
		private void FormatRow(Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Rows with a null DocumentName keep their current icon.
			if (e.Row.Cells["DocumentName"].Value == DBNull.Value)
				return;
			
			string docName = (string)e.Row.Cells["DocumentName"].Value;
			
			// Image 0 marks names that Helper.IsFileURL accepts, image 1 marks all others.
			if (Helper.IsFileURL(docName))
				e.Row.Cells["TypeImage"].ImageIndex = 0; 
			else
				e.Row.Cells["TypeImage"].ImageIndex = 1;
		}
		
		private void AddDroppedEmbeddedFile(System.Windows.Forms.DragEventArgs e)
		{    
			if (this.disabled)
				return;
			DocumentLinkCopyQueryForm f = null;
			
			try
			{
				f = new DocumentLinkCopyQueryForm(DragObject.DragFileType.EmbeddedObject);
				// The link is added only when the question form returns OK. A result of -1 means
				// the add failed; any other value is the new link's ID and becomes the selection
				// for Refresh.
				if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					
					int result = this.documentLinkList.AddLinkToDraggedObject(this.documentLinkList.ParentID, this.documentLinkList.DocumentType, e);
					if (result == -1)
						UI.ShowErrorDialog("The item(s) could not be added as link.");
					else
					{
						this.IDOfSeletedRow = result;
						this.Refresh();
					}
				} 
			}
			finally
			{
				if (f != null)
					f.Dispose();
			}
		}

		private void AddDroppedHyperlink(System.Windows.Forms.DragEventArgs e)
		{    
			if (this.disabled)
				return;
			DocumentLinkCopyQueryForm f = null;
			
			try
			{
				// Follows the same confirm, add and reselect flow as the embedded-object drop, but
				// for a dragged hyperlink.
				f = new DocumentLinkCopyQueryForm(DragObject.DragFileType.Hyperlink);
				if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					
					int result = this.documentLinkList.AddLinkToDraggedHyperlink(this.documentLinkList.ParentID, this.documentLinkList.DocumentType, e);
					if (result == -1)
						UI.ShowErrorDialog("The item(s) could not be added as link.");
					else
					{
						this.IDOfSeletedRow = result;
						this.Refresh();
					}
				} 
			}
			finally
			{
				if (f != null)
					f.Dispose();
			}
		}

		private void AddDroppedFiles(System.Windows.Forms.DragEventArgs e)
		{    
			if (this.disabled)
				return;
			// Invalid file drops are rejected before any dialog appears.
			if (!DragObject.IsValidDraggedFile(e))
				return;
			int fileCount = DragObject.GetCountOfDraggedFiles(e);
			DocumentLinkCopyQueryForm f = null;
            
			try
			{
				f = new DocumentLinkCopyQueryForm(DragObject.DragFileType.File);
				if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					
					// The form's CopyFile choice is passed on, so the list decides whether to copy
					// the dropped file(s) into the media folder.
					int result = this.documentLinkList.AddLinkToDraggedFile(this.documentLinkList.ParentID, this.documentLinkList.DocumentType, e, f.CopyFile);
					if (result == -1)
						UI.ShowErrorDialog("The item(s) could not be added as link.");
					else
					{
						this.IDOfSeletedRow = result;
						this.Refresh();
					}
				} 
			}
			finally
			{
				f.Dispose();
			}
		}

		private void UpdateToolTip()
		{
			// The tip is cleared first so an empty list or an unusable row leaves no stale text.
			this.toolTip.SetToolTip(this.documentListGrid,"");
			if (this.documentLinkList.Count < 1)
				return;
			
			int selectedRow = this.documentListGrid.Row;
			if (selectedRow < 0 || selectedRow > this.documentLinkList.Count)
				return;
			
			// The tip shows the Description and the DocumentName on two lines, both read from the
			// list by the grid's row index.
			string tip = this.documentLinkList.GetFieldAsString(selectedRow, "Description");
            tip += "\n" + this.documentLinkList.GetFieldAsString(selectedRow, "DocumentName");
			this.toolTip.SetToolTip(this.documentListGrid,tip);
		}

		public void New()
		{    
			if (this.disabled)
				return;
			// Public so a host can start an add. ParentID throws if Initialize has not run. On OK,
			// the dialog's ID becomes the selection for Refresh; Cancel changes nothing.
			DocumentLinkDetailForm dialog = new DocumentLinkDetailForm(this.ParentID, documentLinkList.DocumentType);
			try
			{
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.IDOfSeletedRow = dialog.ID;
					this.Refresh();
				} 
			}
			finally
			{
				if (dialog != null)
					dialog.Dispose();
			}
		}

		private void View()
		{    
			if (this.disabled)
				return;
			// The count check avoids reading a selection from an empty grid, and an ID of -1 means
			// no row is selected.
			if (documentLinkList.Count < 1)
				return;
			
			IDOfSeletedRow = UI.GetIDColumnForBoundList(this.documentListGrid);			
			if (this.IDOfSeletedRow != -1)
				this.documentLinkList.OpenFile(this.IDOfSeletedRow); 
		}

		private void Edit()
		{    
			if (this.disabled)
				return;
			DocumentLinkDetailForm dialog = null;
			if (documentLinkList.Count < 1)
				return;
			
			// The selected row's ID is kept so Refresh returns to the same link after the edit
			// dialog closes with OK.
			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.documentListGrid);			
			if (this.IDOfSeletedRow != -1)
			{
				dialog = new DocumentLinkDetailForm(this.IDOfSeletedRow);
				try
				{
					if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						this.Refresh();
				}
				finally
				{
					if (dialog != null)
						dialog.Dispose();
				}
			}
		}

		public void Remove()
		{    
			if (this.disabled)
				return;
			int priorRow;
			
			if (documentLinkList.Count < 1)
				return;
			
			IDOfSeletedRow = UI.GetIDColumnForBoundList(this.documentListGrid);
			// The prior row's ID is read before removal, while the selected row still exists, so
			// the selection can move to the neighbouring link afterwards.
			priorRow = UI.GetIDOfPriorRowForBoundList(this.documentListGrid);			
			if (this.IDOfSeletedRow != -1)
			{
				if (UI.ShowQueryDialog("Would you like to remove this document link?") == System.Windows.Forms.DialogResult.Yes)
				{
					string documentName =UI.GetColumnValueForBoundList(this.documentListGrid,"DocumentName").ToString();
					// The second question, about deleting the file, is asked only for non-URL
					// names that are in the media folder; every other path removes only the link.
					if (!Helper.IsFileURL(documentName))
					{
						if (Helper.IsFileInMediaFolder(documentName))
						{
                            if (UI.ShowQueryDialog("The link to this file will be removed, would you also like to delete the file associated with the link too?") == System.Windows.Forms.DialogResult.Yes)
								this.documentLinkList.Remove(IDOfSeletedRow, true);
							else
								this.documentLinkList.Remove(IDOfSeletedRow, false);
						}
						else
							this.documentLinkList.Remove(IDOfSeletedRow, false);
					}
					else
						this.documentLinkList.Remove(IDOfSeletedRow, false);
					
					if (priorRow != -1)
						this.IDOfSeletedRow = priorRow;
					this.Refresh();
				}
			}
		}
		#endregion
	}
}
