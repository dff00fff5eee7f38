/*
 * Shows the awards of one AwardList in an owner-drawn listbox, with add, edit and remove through
 * the buttons, the context menu, the Insert and Delete keys and double-click. Initialize must run
 * first: it stores the list and media type and binds the listbox. Add and Edit show
 * AwardDetailForm modally; on OK, Refresh reloads the list, reselects the remembered row ID,
 * updates the count and the empty state, and raises OnRefreshEvent. Remove asks for confirmation
 * and afterwards selects the prior row. Disabled blocks add, edit and remove, and IsDesigning
 * switches off the controls and the item text.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using Janus.Windows.EditControls;

#endregion

namespace LE
{
	#region AwardListDisplay

	/// <summary>Displays a list of Awards in a listbox, and has control buttons to
	/// add, edit and remove Awards. Usercontrol is generic, you initialize it to handle
	/// awards for a organisation, media or person.</summary>
	public class AwardListControl : System.Windows.Forms.UserControl
	{
		#region Delegate Definitions

		/// <summary>Defines the delegate to put into the onRefresh event.</summary>
		public delegate void OnRefreshDelegate();

		#endregion

		#region Windows Designer Variables

		/// <summary>The main listbox for all controls in this usercontrol.</summary>
		private ListBox awardListBox;

		/// <summary>Private label to identify when awardListbox is Empty.</summary>
		private Label emptyAwardLabel;

		/// <summary>Contextmenu showed on Right-Mouse-Click.</summary>
		private ContextMenu contextMenu;

		/// <summary>Contextmenuitem Add.</summary>
		private MenuItem awardListAdd;

		/// <summary>Contextmenuitem Remove.</summary>
		private MenuItem awardListRemove;

		/// <summary>Contextmenuitem Edit.</summary>
		private MenuItem awardListEdit;

		/// <summary>Explorerbar on top of this UC.</summary>
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		
		private UIButton addButton;
		private UIButton removeButton;
		private System.Windows.Forms.Label awardsLabel;
		private System.Windows.Forms.Panel div1Panel;
		private System.Windows.Forms.Label countOfItemsLabel;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;

		#endregion		

		#region Constants
		/// <summary>
		/// Shown by ShowQueryDialog before a removal; only a Yes answer removes the award.
		/// </summary>
		private string QUERY_REMOVEAWARD =	@"Would you like to remove this award?";
		/// <summary>
		/// While true, DrawItem draws only the background and focus rectangle, and
		/// toggleDesigningState disables the buttons, count label and listbox.
		/// </summary>
		private bool isDesigning = false;

		#endregion
		#region Variables
		/// <summary>Awardlist with data.</summary>
		private AwardList awardList;
		
		/// <summary>The type of media.</summary>
		private Media mediaTypeOfCollectionItem;

		/// <summary>Used for keeping focus while updating the bounded listbox.</summary>
		private int IDOfSeletedRow;

		/// <summary>Holds the refresh event and its methods.</summary>
		private AwardListControl.OnRefreshDelegate onRefreshEvent;

		/// <summary>
		/// When true, New, Edit and Remove return at once; setting it changes nothing else on
		/// screen.
		/// </summary>
		private bool disabled;

		#endregion

		#region Properties
		/// <summary>Gets or sets the DesignerState.</summary>
		public bool IsDesigning
		{
			get 
			{
				return isDesigning;
			}
			set 
			{
				isDesigning = value;
				toggleDesigningState();

			}
		}


		/// <summary>Gets or sets the awardListBox trueFalse.</summary>
		public bool Disabled
		{
			get 
			{
				return disabled;
			}
			set 
			{
				disabled = value;
			}
		}

		/// <summary>Gets the ParentID of award.</summary>
		public int ParentID
		{
			get 
			{
				// Reads through awardList, so it is valid only after Initialize.
				return awardList.ParentID;
			}
		}

		/// <summary>Gets the count of the list.</summary>
		public int Count
		{
			get 
			{
				if ( awardList == null )
				{
					// Count before Initialize throws a logged InvalidOperationException instead of
					// returning zero.
					InvalidOperationException e = Log.InvalidOperationException( this.GetType(), MethodInfo.GetCurrentMethod(), "awardList" );
					throw e;
				}	
				
				return awardList.Count;
			}
		}

		#endregion

		#region Events
		/// <summary>Defines the onRefresh event.</summary>
		public event OnRefreshDelegate OnRefreshEvent
		{
			add 
			{
				// Handlers are stored in the private delegate, which Refresh invokes after each
				// reload.
				onRefreshEvent += value;
			}
			remove 
			{
				onRefreshEvent -= value;
			}
		}

		#endregion

		#region Required designer variable.
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors

		/// <summary>Runs initializing routines.</summary>
		public AwardListControl()
		{
			// -1 means there is no remembered row yet; Edit, New and Remove set it before calling
			// Refresh.
			IDOfSeletedRow = -1;

			InitializeComponent();
		}

		#endregion

		#region Dispose

		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			// The control disposes the AwardList passed to Initialize on both paths, then clears
			// its data bindings before the base disposal.
			if ( awardList != null ) awardList.Dispose();

            UI.ClearDataBindings( this );

			base.Dispose( disposing );
		}
		
		#endregion

		#region Windoes Form Designer Code
		/// <summary>Required method for Designer support
		/// place it in private so you cannot mess with this method /// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AwardListControl));
            this.awardListBox = new System.Windows.Forms.ListBox();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.awardListAdd = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.awardListEdit = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.awardListRemove = new System.Windows.Forms.MenuItem();
            this.emptyAwardLabel = new System.Windows.Forms.Label();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.countOfItemsLabel = new System.Windows.Forms.Label();
            this.awardsLabel = new System.Windows.Forms.Label();
            this.div1Panel = new System.Windows.Forms.Panel();
            this.removeButton = new Janus.Windows.EditControls.UIButton();
            this.addButton = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // awardListBox
            // 
            this.awardListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.awardListBox.ContextMenu = this.contextMenu;
            this.awardListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.awardListBox.IntegralHeight = false;
            this.awardListBox.ItemHeight = 41;
            this.awardListBox.Location = new System.Drawing.Point(3, 35);
            this.awardListBox.Name = "awardListBox";
            this.awardListBox.Size = new System.Drawing.Size(219, 104);
            this.awardListBox.TabIndex = 2;
            this.awardListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.awardListBox_DrawItem);
            this.awardListBox.DoubleClick += new System.EventHandler(this.awardListBox_DoubleClick);
            this.awardListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.awardListBox_KeyUp);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.awardListAdd,
            this.menuItem1,
            this.awardListEdit,
            this.menuItem2,
            this.awardListRemove});
            // 
            // awardListAdd
            // 
            this.awardListAdd.Index = 0;
            this.awardListAdd.Text = "Add";
            this.awardListAdd.Click += new System.EventHandler(this.addButton_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // awardListEdit
            // 
            this.awardListEdit.Index = 2;
            this.awardListEdit.Text = "Edit";
            this.awardListEdit.Click += new System.EventHandler(this.awardListBox_DoubleClick);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "-";
            // 
            // awardListRemove
            // 
            this.awardListRemove.Index = 4;
            this.awardListRemove.Text = "Remove";
            this.awardListRemove.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // emptyAwardLabel
            // 
            this.emptyAwardLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emptyAwardLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyAwardLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.emptyAwardLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyAwardLabel.Location = new System.Drawing.Point(11, 44);
            this.emptyAwardLabel.Name = "emptyAwardLabel";
            this.emptyAwardLabel.Size = new System.Drawing.Size(204, 17);
            this.emptyAwardLabel.TabIndex = 100;
            this.emptyAwardLabel.Text = "No items to display in this list.";
            this.emptyAwardLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyAwardLabel.UseMnemonic = false;
            this.emptyAwardLabel.Visible = false;
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
            this.explorerBar.Controls.Add(this.countOfItemsLabel);
            this.explorerBar.Controls.Add(this.awardsLabel);
            this.explorerBar.Controls.Add(this.div1Panel);
            this.explorerBar.Controls.Add(this.removeButton);
            this.explorerBar.Controls.Add(this.addButton);
            this.explorerBar.Location = new System.Drawing.Point(3, 3);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new System.Drawing.Size(219, 31);
            this.explorerBar.TabIndex = 0;
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // countOfItemsLabel
            // 
            this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
            this.countOfItemsLabel.Location = new System.Drawing.Point(138, 9);
            this.countOfItemsLabel.Name = "countOfItemsLabel";
            this.countOfItemsLabel.Size = new System.Drawing.Size(67, 13);
            this.countOfItemsLabel.TabIndex = 42;
            this.countOfItemsLabel.Text = "x items.";
            this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // awardsLabel
            // 
            this.awardsLabel.BackColor = System.Drawing.Color.Transparent;
            this.awardsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.awardsLabel.Location = new System.Drawing.Point(89, 9);
            this.awardsLabel.Name = "awardsLabel";
            this.awardsLabel.Size = new System.Drawing.Size(58, 13);
            this.awardsLabel.TabIndex = 41;
            this.awardsLabel.Text = "Awards";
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
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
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
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // AwardListControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.explorerBar);
            this.Controls.Add(this.emptyAwardLabel);
            this.Controls.Add(this.awardListBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "AwardListControl";
            this.Size = new System.Drawing.Size(225, 142);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>Handles the event when an item is owner drawn.</summary>
		private void awardListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// This item is described as a DropDownItem.
			// Draw the background of the ListBox control for each item.
			//
			Font		listBoxFontBold = null;
			Font		listBoxFontRegular = null;
			int			NUM_OF_CHARS;
			SizeF		offsetForImage;
			Rectangle	layoutRect;
			string		rowValue;
			Rectangle	layoutPublisher;
			
			try
			{

				// Background and focus are drawn before the early exits, so an item index of -1,
				// an empty list or design mode still gets a cleared item.
				e.DrawBackground();
			
				// Draw the focus rectangle.
				e.DrawFocusRectangle();
			
				// validate the event
				if (e.Index == -1 )return;

				if (awardList.Count < 1 ) return;
				
				if (IsDesigning ) return;

				// The offset stays zero, so text starts 4 pixels in from the item's left edge.
				offsetForImage = new SizeF( 0, 0);

				// create the font object
				listBoxFontBold = new Font(e.Font.Name, e.Font.Size, FontStyle.Bold);
				
				// Max num of Chars
				NUM_OF_CHARS = UI.GetMaxCountOfChars( e.Graphics, listBoxFontBold, e.Bounds.Width );

				// create the rect object for the Literal Field
				layoutRect = new Rectangle( e.Bounds.Left + 4 + (int)offsetForImage.Width , e.Bounds.Top + 4, e.Bounds.Right, e.Bounds.Top + 30);
				
				rowValue = awardList.GetFieldAsString( e.Index, "NameOfAward");
				// GetMaxCountOfChars measures how many bold characters fit in the item width, and
				// the award name is trimmed to that count.
				rowValue = Helper.GetTrimmedString(rowValue, NUM_OF_CHARS, true);

				using ( SolidBrush boldBrush = new SolidBrush( e.ForeColor ) )
				{
					e.Graphics.DrawString( rowValue, 
						listBoxFontBold,
						boldBrush,
						layoutRect );
				}
				
				
				// create the font object for the number of characters and other index information
				listBoxFontRegular = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
				
				// create the rect object for the Literal Field
				layoutPublisher = new Rectangle( e.Bounds.Left + 4 + (int)offsetForImage.Width , e.Bounds.Top + 22, e.Bounds.Right, e.Bounds.Top + 28);
				rowValue = awardList.GetFieldAsString( e.Index, "Details");
				
				// Recomputed with the regular font, because the count measured with the bold font
				// need not match.
				NUM_OF_CHARS = UI.GetMaxCountOfChars( e.Graphics, listBoxFontRegular, e.Bounds.Width );
				rowValue = Helper.GetTrimmedString(rowValue, NUM_OF_CHARS, true);
				using ( SolidBrush regularBrush = new SolidBrush( e.ForeColor ) )
				{
					e.Graphics.DrawString( rowValue, 
						listBoxFontRegular,
						regularBrush,
						layoutPublisher );
				}
				

				// if not selected draw the line.
				if ( ( e.State & DrawItemState.Selected ) != DrawItemState.Selected )
				{		
					// Create a pen object.	
					Pen penInactiveCaption = new Pen(System.Drawing.SystemColors.InactiveCaptionText);
			
					// Set the pen's style to Dot.
					penInactiveCaption.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					
					// Draw a line from one point to another point.
					Point	point1 = new Point(e.Bounds.Left + 15, e.Bounds.Top + 38  );
					// With ItemHeight 41 the name starts at Top+4, the details at Top+22, and the
					// dotted separator at Top+38, inset 15 pixels on each side and drawn only for
					// unselected rows.
					Point	point2 = new Point(e.Bounds.Right - 15, e.Bounds.Top + 38 );
					e.Graphics.DrawLine(penInactiveCaption, point1, point2);
					penInactiveCaption.Dispose();
				}
			}
			finally
			{
				// clean up
				if (listBoxFontBold != null ) listBoxFontBold.Dispose();
				// The fonts are created on every paint and disposed here; the null checks cover
				// returns that happen before they are created.
				if (listBoxFontRegular != null ) listBoxFontRegular.Dispose();
			}
		}


		/// <summary>Handles the event when the add button is clicked.</summary>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
		}

		/// <summary>Handles the event when the remove button is clicked.</summary>
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		/// <summary>Handles the event when a listbox item gets double clicked.</summary>
		private void awardListBox_DoubleClick(object sender, System.EventArgs e)
		{
			Edit();
		}

		/// <summary>Handles the event when a listbox item gets keyed up, NEW or REMOVE.</summary>		
		private void awardListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Insert adds and Delete removes; all other keys are ignored.
			switch ( e.KeyCode )
			{
				case System.Windows.Forms.Keys.Insert :
					New();
					break;
				case System.Windows.Forms.Keys.Delete:
					Remove();
					break;
			}
		}

		/// <summary>Initializes the awardlist, add data binding.</summary>
		public void Initialize ( AwardList listOfAwards, Media media )
		{
			try
			{
				UI.ShowBusy( true );

				// On Vista the explorer bar gradient is replaced with the colour from Helper.
				if ( Helper.IsVista() ) explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

				// Attach the contextmenu...
				awardListBox.ContextMenu = contextMenu;
				
				// The list and media type are stored before Open, so the binding and
				// ToggleControls see them.
				awardList = listOfAwards;		
				mediaTypeOfCollectionItem = media;
				
				Open();
			}
			finally
			{
				UI.ShowBusy( false );
			}
		}

		/// <summary>Binds the bindablecontrols to the awardlist.</summary>		
		private void Open()
		{
			// Bind the listbox to the awardlist..
			UI.BindToControl( awardList, "NameOfAward", awardListBox );

			// toggle the controls
			ToggleControls();
		}

		/// <summary>Refreshes the awardlist and keeps focus on a specific row.</summary>
		private void Refresh()
		{
			try
			{
				UI.ShowBusy( true );
               
				// BeginUpdate holds off repaints while the bound list reloads, and the finally
				// block ends it even on an exception.
				awardListBox.BeginUpdate();
				awardList.Refresh();
            
				// Reselects by ID rather than index, so after New the new award is selected and
				// after Remove the prior row is selected.
				awardListBox.SelectedIndex = awardList.FindRow( "ID", IDOfSeletedRow );

				ToggleControls();
			}
			finally
			{
				awardListBox.EndUpdate();
				// The refresh event fires after the busy state ends, and only when no exception
				// left the try block.
				UI.ShowBusy( false );
			}

			// Fire the onRefreshEvent
			if ( onRefreshEvent != null ) onRefreshEvent();
		}

		/// <summary>Toggles the bindablecontrol when there are zero rows in the list.</summary>
		private void ToggleControls()
		{
			if ( awardList == null ) return;

			// With zero rows the count label shows ITEMS_EMPTY, the empty label covers the list,
			// and the list and Remove are disabled while Add stays enabled.
			if ( awardList.Count < 1 )
			{
				countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				emptyAwardLabel.Visible = true;
				awardListBox.Enabled = false;
				removeButton.Enabled = false;
			}
			else
			{
				// For example, 3 rows gives "3" followed by Constants.ITEMS_COUNT.
				countOfItemsLabel.Text = awardList.Count.ToString()+ Constants.ITEMS_COUNT;
				emptyAwardLabel.Visible = false;
				awardListBox.Enabled = true;
				removeButton.Enabled = true;
			}
		}

		/// <summary>Handles DesignMode. </summary>
		public void toggleDesigningState()
		{
			if ( isDesigning == true )
			{
				addButton.Enabled = false;
				removeButton.Enabled = false;
				countOfItemsLabel.Text = System.String.Empty;
				countOfItemsLabel.Enabled = false;
				awardListBox.Enabled = false;
			}
			else
			{
				addButton.Enabled = true;
				removeButton.Enabled = true;
				countOfItemsLabel.Enabled = true;

				// Runs after Remove is re-enabled, so an empty list turns Remove off again.
				ToggleControls();
				
				awardListBox.Enabled = true;
			}
		}

		/// <summary>Edit an Award from the list.</summary>
		private void Edit()
		{
			// disable if required
			if ( disabled ) return;
			
			// Editing needs at least one row and a selection.
			if ( awardList.Count < 1 ) return;
			
			if ( awardListBox.SelectedIndex == -1 ) return;
						
			// The ID comes from the bound row's ID column, not the list index; -1 is treated as no
			// row.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(awardListBox);
			
			if ( IDOfSeletedRow != -1 )
			{
				AwardDetailForm awardDetail = new AwardDetailForm ( IDOfSeletedRow, mediaTypeOfCollectionItem );
			
				try
				{
					// Only OK reloads; on Cancel the list and the selection stay as they were.
					if ( awardDetail.ShowDialog() == DialogResult.OK ) Refresh();
				}
				finally
				{
					if ( awardDetail != null ) awardDetail.Dispose();
				}
			}	
		}

		/// <summary>Add an Award to the list.</summary>
		public void New()
		{				
			// disable if required
			if ( disabled ) return;
			
			// ParentID and AwardType are read from awardList, so Initialize must have run; the
			// form gets no award ID here.
			AwardDetailForm awardDetail = new AwardDetailForm( ParentID, awardList.AwardType, mediaTypeOfCollectionItem );
			
			try
			{
				if ( awardDetail.ShowDialog() == DialogResult.OK ) 
				{
					// Determine the ID of the Award...
					IDOfSeletedRow = awardDetail.ID;

					// The ID reported by the form is stored first, so Refresh selects the newly
					// saved award.
					Refresh( );
				}
			}
			finally
			{
				if ( awardDetail != null ) awardDetail.Dispose();
			}
		}	
		
		/// <summary>Remove an Award from the list.</summary>
		public void Remove()
		{				
			// disable if required
			if ( disabled ) return;
			
			if ( awardList.Count < 1 ) return;
			
			if ( awardListBox.SelectedIndex == -1 ) return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(awardListBox);
			// The prior row's ID is read before deletion, while the selected row still exists in
			// the bound list.
			int IDOfPriorRow = UI.GetIDOfPriorRowForBoundList( awardListBox);

			if ( IDOfSeletedRow != -1 )
			{					
			
				if ( UI.ShowQueryDialog( QUERY_REMOVEAWARD ) == DialogResult.Yes )
				{
					// Refresh runs only when the removal reports success; otherwise the list is
					// left as shown.
					if ( awardList.Remove ( IDOfSeletedRow ) )
					{
						// For example, removing the third of five awards selects the second one
						// afterwards; when there is no prior row, the removed ID stays in
						// IDOfSeletedRow.
						if ( IDOfPriorRow != -1 ) IDOfSeletedRow = IDOfPriorRow;
						Refresh();
					}
				}
			}
		}
	}	
	#endregion
}
