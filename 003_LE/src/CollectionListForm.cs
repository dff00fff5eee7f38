/*
 * Shows the library's collections in an owner-drawn list box bound to a CollectionList, and lets
 * staff add, edit or remove them through CollectionDetailForm dialogs. The ID constructor stores
 * the ID to preselect, then Initialize wires the list bar's search and track bar, creates the
 * drawing resources and binds the list. Each change runs Refresh, which reloads the data and calls
 * ToggleControls; that method reselects the row whose ID is in IDOfSeletedRow and enables the
 * controls. DrawItem paints each row's background, and DrawList paints its text or thumbnail for
 * the track bar level. In picker mode a double-click ends the dialog with OK, and SelectedRowID
 * gives the chosen ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class CollectionListForm : System.Windows.Forms.Form
	{
		#region Private Variables
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label collectionHeader2Label;
		private System.Windows.Forms.Label collectionHeaderLabel;
		private System.Windows.Forms.PictureBox codePictureBox;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button doneButton;
		private ListViewBarControl listViewBarControl;
		private System.Windows.Forms.Label emptyCollectionListLabel;
		private System.Windows.Forms.ListBox collectionListBox;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addCollectionList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editCollectionList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeCollectionList;

		/// <summary>
		/// Bound to collectionListBox; DrawList reads fields by the list box's e.Index, so its rows
		/// are expected in the same order as the bound items.
		/// </summary>
		private CollectionList listOfCollections;
		/// <summary>
		/// Replaced by each level 2 row that DrawList paints; Dispose disposes whichever thumbnail
		/// was fetched last.
		/// </summary>
		private System.Drawing.Image  thumbnailOfCollection;
		private Font               regularFont		= null;
		private Font               boldFont			= null;
		/// <summary>
		/// Set anew for every row in collectionListBox_DrawItem and read by DrawList: the normal
		/// colour for name and description, the highlight colour for the code.
		/// </summary>
		private Color              normalFontColor	= Color.Empty;
		private Color              highlightFontColor	= Color.Empty;
		/// <summary>
		/// The three brushes are created in Initialize and disposed in Dispose.
		/// </summary>
		private Brush              highlightBrush	= null;
		private Brush              alternateRowBrush	= null;
		private Brush              windowBrush		= null;
		/// <summary>
		/// Initialize sets this to true, so a form built with an ID acts as a picker: a
		/// double-click closes it instead of opening the editor.
		/// </summary>
		private bool               closeOnDoubleClick = false;
		/// <summary>
		/// ID of the row to select. ToggleControls selects the row whose "ID" column matches it,
		/// and Edit, Add and Remove update it so the selection follows the changed row.
		/// </summary>
		private int IDOfSeletedRow=-1;

		#endregion
		#region Public Properties
		public bool CloseOnDoubleClick {
			get {return closeOnDoubleClick;}
			set	{closeOnDoubleClick = value; }
		}

		/// <summary>
		/// Read after the dialog closes to get the picked collection; it also holds the last edited
		/// or added ID, or the neighbour ID after a removal.
		/// </summary>
		public int SelectedRowID {
			get { return IDOfSeletedRow; }
		}
		#endregion
		#region Constructors and Destructor
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The ID is stored before Initialize runs, so the first ToggleControls call already
		/// selects that collection.
		/// </summary>
		public CollectionListForm(int ID)
		{
			InitializeComponent();
			listOfCollections = new CollectionList();
			IDOfSeletedRow = ID;
			Initialize();
		}

		/// <summary>
		/// Builds only the designer controls. Initialize is not run, so the list, fonts and brushes
		/// are not created.
		/// </summary>
		public CollectionListForm()
		{
			InitializeComponent();
		}
		#endregion
		#region Event Handlers
		private void collectionListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try 
			{
				// Index -1 comes with no item to paint; returning early avoids reading row -1 from
				// the data.
				if (e.Index == -1) return;
				if (listOfCollections.Count < 1)	return;

				// A selected row counts as selected only while the list box has focus; otherwise
				// it keeps its plain or alternate background.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && collectionListBox.Focused)	
				{
					normalFontColor			= SystemColors.HighlightText;
					highlightFontColor		= SystemColors.HighlightText; 
        		}
				else
				{
					normalFontColor			= SystemColors.WindowText;
					highlightFontColor		= SystemColors.ControlDarkDark; 
				}

				e.DrawBackground();
				e.DrawFocusRectangle();

				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && collectionListBox.Focused)	
				{
					e.Graphics.FillRectangle(highlightBrush, e.Bounds);
				}
				else
				{
					// Odd rows (1, 3, 5…) get the ALTERNATEGRIDROW application colour, and even
					// rows get the window colour, giving striped rows.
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

		private void CollectionListForm_ResizeBegin(object sender, System.EventArgs e)
		{
			// Paired with EndUpdate in ResizeEnd to hold off list repaints during a resize.
			collectionListBox.BeginUpdate();
		}

		private void CollectionListForm_ResizeEnd(object sender, System.EventArgs e)
		{
			collectionListBox.EndUpdate();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void collectionListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// In picker mode a double-click ends the dialog; otherwise it opens the editor for the
			// row.
			if (closeOnDoubleClick)
				Close();
			else
				Edit();
		}

		private void collectionListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Handled on key release, so each press of Delete or Insert runs Remove or Add once.
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
				Remove();

			if (e.KeyCode == System.Windows.Forms.Keys.Insert)
				Add();
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Fonts and brushes are created before the list is bound, because DrawItem reads them for
		/// every row. The try/finally clears the busy indicator even if setup throws.
		/// </summary>
		private void Initialize()
		{
			try
			{
				this.Text							= "List of Collections";
				UI.ShowBusy(true);
				
				closeOnDoubleClick					= true;
				collectionListBox.ContextMenu		= this.contextMenu;
				// When the async fetch finishes, the list is invalidated so rows repaint with the
				// loaded data.
				listOfCollections.OnAsyncFetchCompleteEvent		+= new AsyncDataObject.OnAsyncFetchCompleteDelegate(RedrawList);

				this.listViewBarControl.AllowSorting = false;
				listViewBarControl.OnFindButtonClickedEvent		+= new ListViewBarControl.OnFindButtonClickedDelegate(Find);
				// A track bar change only invalidates the list; DrawList reads TrackBarValue on
				// the next paint and resizes the rows.
				listViewBarControl.OnTrackBarChangedEvent		+= new ListViewBarControl.OnTrackBarChangedDelegate(RedrawList);
				
				regularFont							= new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
				boldFont							= new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
				highlightBrush						= new SolidBrush(SystemColors.Highlight);
				alternateRowBrush					= new SolidBrush(Helper.GetAppColour("ALTERNATEGRIDROW"));
				windowBrush							= new SolidBrush(SystemColors.Window);

				UI.BindToControl(listOfCollections, "Name", collectionListBox);
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Level 0 draws one line, with the code and the name in regular type. Level 1 adds a bold
		/// name and the description at Top+18. Level 2 draws a thumbnail with name, code and
		/// description in a column 80 px from the left. Any other level draws nothing.
		/// </summary>
		private void DrawList(System.Windows.Forms.DrawItemEventArgs e)
		{
			SolidBrush normalTextBrush		= new SolidBrush(normalFontColor);
			SolidBrush highlightTextBrush	= new SolidBrush(highlightFontColor);
			try
			{
				// Holds the width of the drawn code. It stays zero when the code is empty, so the
				// name starts at Left+2. If "ABC:" measures 30 px, the name starts at Left+32.
				SizeF    stringWidth	= new Size(0,0);
				int      level			= this.listViewBarControl.TrackBarValue;
				string   wholeStr		= "";
				string   nameStr		= "";
				string   descStr		= "";
				
				// With OwnerDrawFixed every row shares one ItemHeight, so setting it while
				// painting resizes the whole list: 20, 33 or 70 px by level.
				if (level == 0)		
					collectionListBox.ItemHeight = 20;	

				if (level == 1)		
					collectionListBox.ItemHeight = 33;
				
				if (level == 2)
					collectionListBox.ItemHeight = 70;

				if (level == 0 || level == 1)
				{
					nameStr = listOfCollections.GetFieldAsString(e.Index, "Code");
					if (nameStr != "")
					{
						Rectangle boundingRectangle = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30);
						nameStr		 = Helper.GetTrimmedString(nameStr, 10, true) + ":";
						e.Graphics.DrawString(nameStr, regularFont, highlightTextBrush, boundingRectangle);
						stringWidth = e.Graphics.MeasureString(nameStr, regularFont);
					}

					// Placed just right of the code measured above, on the same top line.
					Rectangle boundingRectangle2		= new Rectangle(e.Bounds.Left + 2 + (int)stringWidth.Width, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30);
					wholeStr = nameStr					= listOfCollections.GetFieldAsString(e.Index, "Name");
					wholeStr							= Helper.GetTrimmedString(wholeStr, 45, true);
					
					if (level == 0)
						e.Graphics.DrawString(wholeStr, regularFont, normalTextBrush, boundingRectangle2);
					if (level == 1)
						e.Graphics.DrawString(wholeStr, boldFont, normalTextBrush, boundingRectangle2);	
				}

				if (level == 1)	
				{
					Rectangle boundingRectangle2		= new Rectangle(e.Bounds.Left + 2 + (int)stringWidth.Width, e.Bounds.Top + 18, e.Bounds.Right, e.Bounds.Top + 28);
					wholeStr = descStr					= listOfCollections.GetFieldAsString(e.Index, "Description");
					wholeStr							= Helper.GetTrimmedString(wholeStr, 41, true);

					e.Graphics.DrawString(wholeStr, regularFont, normalTextBrush, boundingRectangle2);

					nameStr = listOfCollections.GetFieldAsString(e.Index, "Code");
					if (nameStr != "")
					{
						Rectangle boundingRectangle = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30);
						nameStr		 = Helper.GetTrimmedString(nameStr, 10, true) + ":";
						e.Graphics.DrawString(nameStr, regularFont, highlightTextBrush, boundingRectangle);
						stringWidth = e.Graphics.MeasureString(nameStr, regularFont);
					}
				}

				if (level == 2)
				{
					thumbnailOfCollection				= listOfCollections.GetThubnailOfCollection(e.Index);
					if (thumbnailOfCollection!=null)
					{
						int x1=0;
						int y1=0;

						// A thumbnail 40 px wide is offset (24, 8) in the row, and any other size
						// is offset (15, 11). It is drawn at its own width and height.
						if (thumbnailOfCollection.Width==40)
						{
							x1 = 24;
							y1 = 8;
						}
						else
						{
							x1 = 15;
							y1 = 11;
						}

								
						e.Graphics.DrawImage(thumbnailOfCollection, e.Bounds.Left + x1, e.Bounds.Top+y1, thumbnailOfCollection.Width, thumbnailOfCollection.Height);
					}

					// Text lines sit at Top+10, Top+25 and Top+40, right of the thumbnail area.
					Rectangle boundingRectangle2		= new Rectangle(e.Bounds.Left + 80, e.Bounds.Top + 10, e.Bounds.Right, e.Bounds.Top + 30);
					wholeStr = nameStr					= listOfCollections.GetFieldAsString(e.Index, "Name");
					wholeStr							= Helper.GetTrimmedString(wholeStr, 30, true);

					e.Graphics.DrawString(wholeStr, boldFont, normalTextBrush, boundingRectangle2);

					nameStr = listOfCollections.GetFieldAsString(e.Index, "Code");
					if (nameStr != "")
					{
						Rectangle boundingRectangle = new Rectangle(e.Bounds.Left + 80, e.Bounds.Top + 25, e.Bounds.Right, e.Bounds.Top + 45);
						nameStr		 = Helper.GetTrimmedString(nameStr, 30, true);
						e.Graphics.DrawString(nameStr, regularFont, highlightTextBrush, boundingRectangle);
						stringWidth = e.Graphics.MeasureString(nameStr, regularFont);
					}

					Rectangle boundingRectangle3		= new Rectangle(e.Bounds.Left + 80, e.Bounds.Top + 40, e.Bounds.Right, e.Bounds.Top + 60);
					wholeStr = descStr					= listOfCollections.GetFieldAsString(e.Index, "Description");
					wholeStr							= Helper.GetTrimmedString(wholeStr, 41, true);

					e.Graphics.DrawString(wholeStr, regularFont, normalTextBrush, boundingRectangle3);
				}
			}
			finally
			{
				normalTextBrush.Dispose();
				highlightTextBrush.Dispose();
			}
		 }
			 
		/// <summary>
		/// BeginUpdate keeps the list box from repainting while the data reloads. ToggleControls
		/// then reselects IDOfSeletedRow and sets the controls for the new row count. The finally
		/// block ends the update and clears the busy indicator even on an exception.
		/// </summary>
		private void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				collectionListBox.BeginUpdate();
				
				listOfCollections.Refresh();
				ToggleControls();
			}
			finally
			{
				collectionListBox.EndUpdate();
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Public so it can serve as the handler for both the fetch-complete and track bar events;
		/// it only schedules a repaint.
		/// </summary>
		public void RedrawList()
		{
			collectionListBox.Invalidate();
		}
        
		private void ToggleControls()
		{
			int idx=0;
			// With no rows, only Add stays enabled, and the empty-list label replaces the disabled
			// list.
			if (listOfCollections.Count < 1)
			{
				emptyCollectionListLabel.Visible				= true;
				collectionListBox.Enabled				= false;
				addButton.Enabled						= true;
				editButton.Enabled						= false;
				removeButton.Enabled					= false;

				idx=contextMenu.MenuItems.IndexOf(addCollectionList);
				contextMenu.MenuItems[idx].Enabled		= true;
				idx=contextMenu.MenuItems.IndexOf(editCollectionList);
				contextMenu.MenuItems[idx].Enabled		= false;
				idx=contextMenu.MenuItems.IndexOf(removeCollectionList);
				contextMenu.MenuItems[idx].Enabled		= false;
			}
			else
			{
				// As in Find, -1 means no row matched; setting SelectedIndex to -1 then clears the
				// selection.
				int rowIdx = listOfCollections.FindRow("ID",IDOfSeletedRow);
				this.collectionListBox.SelectedIndex=rowIdx;
				emptyCollectionListLabel.Visible			= false;
				collectionListBox.Enabled				= true;
				idx=contextMenu.MenuItems.IndexOf(addCollectionList);
				contextMenu.MenuItems[idx].Enabled		= true;
				idx=contextMenu.MenuItems.IndexOf(editCollectionList);
				contextMenu.MenuItems[idx].Enabled		= true;
				editButton.Enabled						= true;
				idx=contextMenu.MenuItems.IndexOf(removeCollectionList);
				contextMenu.MenuItems[idx].Enabled		= true;
				removeButton.Enabled					= true;
			}
		}

		/// <summary>
		/// Matches on Name first and falls back to Code. The hit is focused as well as selected,
		/// because DrawItem highlights a selected row only while the list has focus.
		/// </summary>
		private void Find(string value)
		{
			try
			{
				UI.ShowBusy(true);
				if (listOfCollections.Count < 1) return;
				
				int rowSelected						= -1;
				rowSelected							= listOfCollections.FindRow("Name", value);
				if (rowSelected == -1) 
					rowSelected						= listOfCollections.FindRow("Code", value);

				if (rowSelected != -1)
				{
					collectionListBox.SelectedIndex	= rowSelected;
					collectionListBox.Focus();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Edit()
		{
			if (listOfCollections.Count < 1) return;
			if (collectionListBox.SelectedIndex == -1) return;

			// Stored so that the Refresh after a save reselects the same collection; nothing
			// reloads if the dialog is cancelled.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(collectionListBox);
			if (IDOfSeletedRow != -1) 
			{
				using (CollectionDetailForm editForm = new CollectionDetailForm(IDOfSeletedRow))
				{
					if (editForm.ShowDialog() == DialogResult.OK)
						Refresh();
				}
			}
		}

		public void Add()
		{
			// The edition limit is checked before the detail dialog opens, so no form is shown
			// once the limit is reached.
			if (License.IsMaximumNoOfCollectionsExceeded())
			{
				UI.ShowErrorDialog("The maximum number of items has been reached for this edition of the software.");
				return;
			}
			using (CollectionDetailForm addForm = new CollectionDetailForm(-1))
			{
				if (addForm.ShowDialog() == DialogResult.OK)
				{
					// The new collection's ID becomes the selection target, so Refresh selects the
					// added row.
					IDOfSeletedRow = addForm.ID;
					Refresh();
				}
			}
		}

		public void Remove()
		{
			if (listOfCollections.Count < 1) return;
			if (collectionListBox.SelectedIndex == -1) return;
			IDOfSeletedRow = UI.GetIDColumnForBoundList(collectionListBox);
			// Read before removal, since the removed row is gone after Refresh. If it is -1,
			// IDOfSeletedRow keeps the removed ID, which then matches no row.
			int PriorRowID= UI.GetIDOfPriorRowForBoundList(collectionListBox);
			if (IDOfSeletedRow != -1) 
			{
				if (UI.ShowQueryDialog("Would you like to remove this collection?") == DialogResult.Yes)
				{
					// A false result leaves the list unchanged and reports that the collection is
					// still in use.
					if (listOfCollections.Remove(IDOfSeletedRow))
					{
						if (PriorRowID!=-1)IDOfSeletedRow=PriorRowID;
						Refresh();
					}
					else
						UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
				}
			}
		}
		
		private void Close()
		{
			// Setting DialogResult on a modal form closes it. OK is set only when a row is
			// selected and its ID is valid, so SelectedRowID is never -1 after OK.
			if (closeOnDoubleClick)
			{
				if (listOfCollections.Count < 1) return;
				if (collectionListBox.SelectedIndex == -1) return;
				
				IDOfSeletedRow = UI.GetIDColumnForBoundList(collectionListBox);
				if (IDOfSeletedRow != -1) 
					DialogResult = DialogResult.OK;
			}
			else
				DialogResult = DialogResult.Cancel;
		}
		#endregion
		#region Designer Generated Code
		/// <summary>
		/// Detaches the three event handlers and disposes the fonts, brushes and last thumbnail
		/// before clearing the form's data bindings.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
				if (listOfCollections != null)
					listOfCollections.Dispose();

				listViewBarControl.OnFindButtonClickedEvent		-= new ListViewBarControl.OnFindButtonClickedDelegate(Find);
				listViewBarControl.OnTrackBarChangedEvent			-= new ListViewBarControl.OnTrackBarChangedDelegate(RedrawList);
				if (listOfCollections != null)
					listOfCollections.OnAsyncFetchCompleteEvent		-= new AsyncDataObject.OnAsyncFetchCompleteDelegate(RedrawList);
				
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
				if (thumbnailOfCollection != null)
					thumbnailOfCollection.Dispose();

				UI.ClearDataBindings(this);
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// OwnerDrawFixed hands all row painting to DrawItem. The context menu items share the
		/// buttons' click handlers. Done is the CancelButton with DialogResult Cancel, so Esc or
		/// Done closes the dialog with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionListForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.collectionHeader2Label = new System.Windows.Forms.Label();
			this.collectionHeaderLabel = new System.Windows.Forms.Label();
			this.codePictureBox = new System.Windows.Forms.PictureBox();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.emptyCollectionListLabel = new System.Windows.Forms.Label();
			this.collectionListBox = new System.Windows.Forms.ListBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addCollectionList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editCollectionList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeCollectionList = new System.Windows.Forms.MenuItem();
			this.listViewBarControl = new ListViewBarControl();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).BeginInit();
			this.SuspendLayout();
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
			this.headerPanel.Size = new System.Drawing.Size(481, 64);
			this.headerPanel.TabIndex = 105;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(492, 4);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			// 
			// collectionHeader2Label
			// 
			this.collectionHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.collectionHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.collectionHeader2Label.Location = new System.Drawing.Point(74, 40);
			this.collectionHeader2Label.Name = "collectionHeader2Label";
			this.collectionHeader2Label.Size = new System.Drawing.Size(286, 17);
			this.collectionHeader2Label.TabIndex = 74;
			this.collectionHeader2Label.Text = "Add and manage common list of collections.";
			// 
			// collectionHeaderLabel
			// 
			this.collectionHeaderLabel.Font = new System.Drawing.Font("Verdana", 19F);
			this.collectionHeaderLabel.Location = new System.Drawing.Point(70, 6);
			this.collectionHeaderLabel.Name = "collectionHeaderLabel";
			this.collectionHeaderLabel.Size = new System.Drawing.Size(258, 38);
			this.collectionHeaderLabel.TabIndex = 73;
			this.collectionHeaderLabel.Text = "List of Collections";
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
			// div1Box
			// 
			this.div1Box.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.div1Box.Location = new System.Drawing.Point(0, 335);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(500, 2);
			this.div1Box.TabIndex = 123;
			this.div1Box.TabStop = false;
			// 
			// doneButton
			// 
			this.doneButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.Location = new System.Drawing.Point(390, 345);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 124;
			this.doneButton.Text = "Done";
			// 
			// emptyCollectionListLabel
			// 
			this.emptyCollectionListLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.emptyCollectionListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyCollectionListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyCollectionListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyCollectionListLabel.Location = new System.Drawing.Point(22, 123);
			this.emptyCollectionListLabel.Name = "emptyCollectionListLabel";
			this.emptyCollectionListLabel.Size = new System.Drawing.Size(360, 17);
			this.emptyCollectionListLabel.TabIndex = 127;
			this.emptyCollectionListLabel.Text = "No items to display in this list.";
			this.emptyCollectionListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyCollectionListLabel.UseMnemonic = false;
			this.emptyCollectionListLabel.Visible = false;
			// 
			// collectionListBox
			// 
			this.collectionListBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.collectionListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.collectionListBox.FormattingEnabled = true;
			this.collectionListBox.IntegralHeight = false;
			this.collectionListBox.Location = new System.Drawing.Point(16, 112);
			this.collectionListBox.Name = "collectionListBox";
			this.collectionListBox.Size = new System.Drawing.Size(369, 207);
			this.collectionListBox.TabIndex = 126;
			this.collectionListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.collectionListBox_DrawItem);
			this.collectionListBox.DoubleClick += new System.EventHandler(this.collectionListBox_DoubleClick);
			this.collectionListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.collectionListBox_KeyUp);
			// 
			// removeButton
			// 
			this.removeButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(395, 173);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 130;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(395, 142);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 129;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(395, 111);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 128;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.addCollectionList,
																						this.menuItem1,
																						this.editCollectionList,
																						this.menuItem2,
																						this.removeCollectionList});
			// 
			// addCollectionList
			// 
			this.addCollectionList.Index = 0;
			this.addCollectionList.Text = "Add";
			this.addCollectionList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editCollectionList
			// 
			this.editCollectionList.Index = 2;
			this.editCollectionList.Text = "Edit";
			this.editCollectionList.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// removeCollectionList
			// 
			this.removeCollectionList.Index = 4;
			this.removeCollectionList.Text = "Remove";
			this.removeCollectionList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// listViewBarControl
			// 
			this.listViewBarControl.AllowSearching = true;
			this.listViewBarControl.AllowSizing = true;
			this.listViewBarControl.AllowSorting = true;
			this.listViewBarControl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewBarControl.Location = new System.Drawing.Point(16, 80);
			this.listViewBarControl.Name = "listViewBarControl";
			this.listViewBarControl.Size = new System.Drawing.Size(369, 31);
			this.listViewBarControl.TabIndex = 125;

			// 
			// CollectionListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(481, 378);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.emptyCollectionListLabel);
			this.Controls.Add(this.collectionListBox);
			this.Controls.Add(this.listViewBarControl);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectionListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CollectionListForm";
			this.ResizeBegin += new System.EventHandler(this.CollectionListForm_ResizeBegin);
			this.ResizeEnd += new System.EventHandler(this.CollectionListForm_ResizeEnd);
			this.headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
