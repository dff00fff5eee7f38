/*
 * Lists the reviews of one collection item in a bound grid, with toolbar buttons, a context menu
 * and keys for add, edit and remove. Initialize must run first: it stores the ReviewList and media
 * type and binds the grid to the list's DataSet. Add and edit open ReviewDetailForm modally and,
 * on OK, keep the chosen review ID in IDOfSeletedRow and call Refresh. Refresh reloads the list,
 * reselects that row, and updates the count, the empty notice and the remove button through
 * ToggleControls. Grid row events turn ratings into star images and ordinal dates into display
 * text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;
using Janus.Windows.EditControls;

namespace LE
{
	/// <summary>
	/// Shows and maintains the list of reviews for a collection item.
	/// </summary>
	public class ReviewListForItemControl : System.Windows.Forms.UserControl
	{
		public const string QUERY_ADDCATEGORY = "The category '{0}', does not exist, would you like to create a new category?";

		private System.Windows.Forms.Label emptyLabel;
    private Janus.Windows.GridEX.GridEX reviewListGrid;
    /// <summary>
    /// Holds eleven images keyed Rating0 to Rating10, which FormattingRow picks by index.
    /// </summary>
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.ContextMenu contextMenu;
    /// <summary>
    /// The Add and Remove menu items share the toolbar button handlers, so they pass the same
    /// guards as the buttons.
    /// </summary>
    private System.Windows.Forms.MenuItem addArtistLinkList;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem editArtistLinkList;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.MenuItem removeArtistLinkList;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
    private Janus.Windows.EditControls.UIButton addButton;
    private Janus.Windows.EditControls.UIButton removeButton;
    private System.Windows.Forms.Panel div1Panel;
    private System.Windows.Forms.Label reviewsLabel;
    private System.Windows.Forms.Label countOfItemsLabel;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// When true, the buttons and grid are disabled and the grid is unbound; it is changed
		/// through IsDesigning so that the state is applied at once.
		/// </summary>
		private bool isDesigning = false;
		/// <summary>
		/// Makes New, Edit and Remove return without acting, but it does not change any control's
		/// Enabled state.
		/// </summary>
		private bool disabled = false;

		/// <summary>
		/// Null until Initialize runs. It is owned by this control and disposed with it. New, Edit
		/// and Remove use it without a null check, so Initialize must come before any user action.
		/// </summary>
		private ReviewList listOfReviews = null;
		private Media mediaTypeOfCollectionuItem;

		/// <summary>
		/// The review ID to reselect after a reload; Edit and Remove treat -1 as no selected row.
		/// </summary>
		private int IDOfSeletedRow;


		public ReviewListForItemControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}



		#region PROTECTED FUNCTIONS

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			// components is always created in InitializeComponent, so the review list is disposed
			// on any explicit dispose.
			if(disposing && components != null)
			{
				components.Dispose();

				if(listOfReviews != null)
					listOfReviews.Dispose();
			}

			base.Dispose( disposing);
		}

		#endregion PROTECTED FUNCTIONS

		#region DESIGNER INIT

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout reviewListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReviewListForItemControl));
			this.emptyLabel = new System.Windows.Forms.Label();
      this.reviewListGrid = new Janus.Windows.GridEX.GridEX();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.contextMenu = new System.Windows.Forms.ContextMenu();
      this.addArtistLinkList = new System.Windows.Forms.MenuItem();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.editArtistLinkList = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.removeArtistLinkList = new System.Windows.Forms.MenuItem();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
      this.countOfItemsLabel = new System.Windows.Forms.Label();
      this.reviewsLabel = new System.Windows.Forms.Label();
      this.div1Panel = new System.Windows.Forms.Panel();
      this.removeButton = new Janus.Windows.EditControls.UIButton();
      this.addButton = new Janus.Windows.EditControls.UIButton();
      ((System.ComponentModel.ISupportInitialize)(this.reviewListGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// emptyLabel
			// 
			this.emptyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyLabel.Location = new System.Drawing.Point(8, 89);
			this.emptyLabel.Name = "emptyLabel";
			this.emptyLabel.Size = new System.Drawing.Size(534, 17);
			this.emptyLabel.TabIndex = 104;
			this.emptyLabel.Text = "No items to display in this list.";
			this.emptyLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyLabel.UseMnemonic = false;
			this.emptyLabel.Visible = false;
			// 
			// reviewListGrid
			// 
			this.reviewListGrid.AllowColumnDrag = false;
      this.reviewListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
      this.reviewListGrid.ColumnAutoResize = true;
      reviewListGrid_DesignTimeLayout.LayoutString = resources.GetString("reviewListGrid_DesignTimeLayout.LayoutString");
      this.reviewListGrid.DesignTimeLayout = reviewListGrid_DesignTimeLayout;
      this.reviewListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.reviewListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
      this.reviewListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.reviewListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
      this.reviewListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.reviewListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
      this.reviewListGrid.GroupByBoxVisible = false;
      this.reviewListGrid.ImageList = this.imageList;
      this.reviewListGrid.Location = new System.Drawing.Point(3, 35);
      this.reviewListGrid.Name = "reviewListGrid";
      this.reviewListGrid.Size = new System.Drawing.Size(569, 150);
      this.reviewListGrid.TabIndex = 2;
      this.reviewListGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.reviewListGrid_LoadingRow);
      this.reviewListGrid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.reviewListGrid_FormattingRow);
      this.reviewListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.reviewListGrid_KeyUp);
      this.reviewListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.reviewListGrid_RowDoubleClick);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.White;
      this.imageList.Images.SetKeyName(0, "Rating0.bmp");
      this.imageList.Images.SetKeyName(1, "Rating1.bmp");
      this.imageList.Images.SetKeyName(2, "Rating2.bmp");
      this.imageList.Images.SetKeyName(3, "Rating3.bmp");
      this.imageList.Images.SetKeyName(4, "Rating4.bmp");
      this.imageList.Images.SetKeyName(5, "Rating5.bmp");
      this.imageList.Images.SetKeyName(6, "Rating6.bmp");
      this.imageList.Images.SetKeyName(7, "Rating7.bmp");
      this.imageList.Images.SetKeyName(8, "Rating8.bmp");
      this.imageList.Images.SetKeyName(9, "Rating9.bmp");
      this.imageList.Images.SetKeyName(10, "Rating10.bmp");
      // 
      // contextMenu
      // 
      this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                 this.addArtistLinkList,
                                                                                 this.menuItem1,
                                                                                 this.editArtistLinkList,
                                                                                 this.menuItem2,
                                                                                 this.removeArtistLinkList});
      // 
      // addArtistLinkList
      // 
      this.addArtistLinkList.Index = 0;
      this.addArtistLinkList.Text = "Add";
      this.addArtistLinkList.Click += new System.EventHandler(this.addButton_Click);
      // 
      // menuItem1
      // 
      this.menuItem1.Index = 1;
      this.menuItem1.Text = "-";
      // 
      // editArtistLinkList
      // 
      this.editArtistLinkList.Index = 2;
      this.editArtistLinkList.Text = "Edit";
      this.editArtistLinkList.Click += new System.EventHandler(this.editArtistLinkList_Click);
      // 
      // menuItem2
      // 
      this.menuItem2.Index = 3;
      this.menuItem2.Text = "-";
      // 
      // removeArtistLinkList
      // 
      this.removeArtistLinkList.Index = 4;
      this.removeArtistLinkList.Text = "Remove";
      this.removeArtistLinkList.Click += new System.EventHandler(this.removeButton_Click);
      // 
      // explorerBar
      // 
      this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
      this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
      this.explorerBar.Controls.Add(this.countOfItemsLabel);
      this.explorerBar.Controls.Add(this.reviewsLabel);
      this.explorerBar.Controls.Add(this.div1Panel);
      this.explorerBar.Controls.Add(this.removeButton);
      this.explorerBar.Controls.Add(this.addButton);
      this.explorerBar.Location = new System.Drawing.Point(3, 3);
      this.explorerBar.Name = "explorerBar";
      this.explorerBar.Size = new System.Drawing.Size(569, 31);
      this.explorerBar.TabIndex = 0;
      this.explorerBar.TabStop = false;
      this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
      this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Normal;
      // 
      // countOfItemsLabel
      // 
      this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
      this.countOfItemsLabel.Location = new System.Drawing.Point(482, 9);
      this.countOfItemsLabel.Name = "countOfItemsLabel";
      this.countOfItemsLabel.Size = new System.Drawing.Size(73, 13);
      this.countOfItemsLabel.TabIndex = 48;
      this.countOfItemsLabel.Text = "x items.";
      this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // reviewsLabel
      // 
      this.reviewsLabel.BackColor = System.Drawing.Color.Transparent;
      this.reviewsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.reviewsLabel.Location = new System.Drawing.Point(89, 9);
      this.reviewsLabel.Name = "reviewsLabel";
      this.reviewsLabel.Size = new System.Drawing.Size(70, 13);
      this.reviewsLabel.TabIndex = 47;
      this.reviewsLabel.Text = "Reviews";
      // 
      // div1Panel
      // 
      this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
      this.div1Panel.Location = new System.Drawing.Point(85, 9);
      this.div1Panel.Name = "div1Panel";
      this.div1Panel.Size = new System.Drawing.Size(1, 14);
      this.div1Panel.TabIndex = 46;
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
      // ReviewListForItemControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.explorerBar);
      this.Controls.Add(this.emptyLabel);
      this.Controls.Add(this.reviewListGrid);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.Name = "ReviewListForItemControl";
      this.Size = new System.Drawing.Size(575, 188);
      ((System.ComponentModel.ISupportInitialize)(this.reviewListGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
      this.explorerBar.ResumeLayout(false);
      this.ResumeLayout(false);

		}

		#endregion DESIGNER INIT

		#region PUBLIC PROPERTIES

		public bool IsDesigning
		{
			get{return this.isDesigning;}
			set
			{
				this.isDesigning = value;
				// Applies the new state immediately rather than waiting for the next refresh.
				toggleDesigningState();
			}
		}

    
		public bool Disabled
		{
			get{return this.disabled;}
			set
			{
				this.disabled = value;
			}
		}

		#endregion PUBLIC PROPERTIES
	
		#region UI HANDLERS

    private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
    }
    
    private void editArtistLinkList_Click(object sender, System.EventArgs e)
    {
      Edit();
    }

    private void reviewListGrid_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			Edit();		
		}
    
    private void removeButton_Click(object sender, System.EventArgs e)
    {
      Remove();
    }

    /// <summary>
    /// Insert and Delete reuse New and Remove, so they keep the same permission and disabled checks
    /// as the buttons.
    /// </summary>
    private void reviewListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Insert)
        this.New();
      if (e.KeyCode == System.Windows.Forms.Keys.Delete)
        this.Remove();
    }
    
    private void reviewListGrid_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      // Maps half-star ratings to image index rating times two; for example, 3.5 gives index 7. A
      // value that is not a whole or half step leaves the index the grid already had.
      decimal rating = 0;
      rating = (decimal)e.Row.Cells["Rating"].Value;
      
      if (rating == 0)
        e.Row.Cells["RatingImage"].ImageIndex = 0;
      if (rating == 0.5m)
        e.Row.Cells["RatingImage"].ImageIndex = 1;
      if (rating == 1)
        e.Row.Cells["RatingImage"].ImageIndex = 2;
      if (rating == 1.5m)
        e.Row.Cells["RatingImage"].ImageIndex = 3;
      if (rating == 2)
        e.Row.Cells["RatingImage"].ImageIndex = 4;
      if (rating == 2.5m)
        e.Row.Cells["RatingImage"].ImageIndex = 5;
      if (rating == 3)
        e.Row.Cells["RatingImage"].ImageIndex = 6;
      if (rating == 3.5m)
        e.Row.Cells["RatingImage"].ImageIndex = 7;
      if (rating == 4)
        e.Row.Cells["RatingImage"].ImageIndex = 8;
      if (rating == 4.5m)
        e.Row.Cells["RatingImage"].ImageIndex = 9;
      if (rating == 5)
        e.Row.Cells["RatingImage"].ImageIndex = 10;
    }
    
    private void reviewListGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
    {
      int date = 0;
      string formattedDate = null;
      
      // Blank reviewer names are shown as Anonymous.
      if (e.Row.Cells["Name"].Text == String.Empty)
        e.Row.Cells["Name"].Text = "Anonymous";

      // The Date cell holds an ordinal integer, which Helper turns into display text; an empty
      // value is left as it is.
      if (e.Row.Cells["Date"].Value.ToString() != String.Empty)
      {
        date = Convert.ToInt32(e.Row.Cells["Date"].Value);
        formattedDate = Helper.GetFormattedDateFromOrdinal(date);
        e.Row.Cells["Date"].Text = formattedDate;
      }
    }
    
    #endregion UI HANDLERS

		#region PUBLIC METHODS

    /// <summary>
		/// Initializes the control with the reviews
		/// of a collection item.
		/// </summary>
		public void Initialize(ReviewList reviewList, Media media)
		{
      if (Helper.IsVista())
				explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

      this.reviewListGrid.ContextMenu = contextMenu;

			this.listOfReviews = reviewList; 
			this.mediaTypeOfCollectionuItem = media;
      				
			// Binds the grid to the list's DataSet itself, with an empty data member.
			this.reviewListGrid.SetDataBinding(listOfReviews.DataSet, "");
				
			ToggleControls();
		}

		/// <summary>
		/// Causes the control to refresh itself.
		/// </summary>
		public override void Refresh()
		{
			try
			{
				// The busy indicator is always cleared in finally, even if the reload throws.
				UI.ShowBusy(true);
				
        listOfReviews.Refresh();
        // The reload rebuilds the rows, so the remembered ID has to be selected again.
        UI.SelectGridRowIndexByID(this.reviewListGrid, this.IDOfSeletedRow);
      
				if (IDOfSeletedRow != -1)
					this.reviewListGrid.Focus();

				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Enables or disables the control controls
		/// </summary>
		private void ToggleControls()
		{
			
			if (listOfReviews == null)
				return;

			// An empty list disables only Remove; Add stays enabled.
			if (listOfReviews.Count < 1)
			{
				countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				this.removeButton.Enabled = false;
				this.emptyLabel.Visible = true;
        
			}
			else
			{
        UI.SelectGridRowIndexByID(this.reviewListGrid, this.IDOfSeletedRow);
				this.reviewListGrid.Focus();
  
				// For example, three reviews show "3" followed by Constants.ITEMS_COUNT.
				countOfItemsLabel.Text = listOfReviews.Count.ToString() + Constants.ITEMS_COUNT;
				this.emptyLabel.Visible = false;
        this.removeButton.Enabled = true;
			}
		}

		/// <summary>
		/// Toggles the controls into or out of the designing state.
		/// </summary>
		public void toggleDesigningState()
		{
			if (this.isDesigning)
			{
				this.addButton.Enabled = false;
        this.removeButton.Enabled = false;
				countOfItemsLabel.Text = string.Empty;
				countOfItemsLabel.Enabled = false;
				this.reviewListGrid.Enabled = false;	
				this.reviewListGrid.SetDataBinding(null, "");
			}
			else
			{
				this.addButton.Enabled = true;
        this.removeButton.Enabled = true;
				countOfItemsLabel.Enabled = true;
				// ToggleControls runs after Remove is enabled, so an empty list ends with Remove
				// disabled again.
				ToggleControls();
				this.reviewListGrid.Enabled = true;		

				// The grid is rebound only when it has no source, so leaving the designing state
				// does not reset a grid that is already bound.
				if (this.listOfReviews != null)
					if (this.reviewListGrid.DataSource == null)
						this.reviewListGrid.SetDataBinding(this.listOfReviews.DataSet, "");
			}
		}
		
		private void UpdateToolTip()
		{
		}

		#endregion PUBLIC METHODS

		#region PRIVATE METHODS

		/// <summary>
		/// Adds a review to the list.
		/// </summary>
		private void New()
		{
      // Permission is checked before the disabled flag, so a user without AllowReview sees the
      // error even while the control is disabled.
      bool canModify = Security.MembershipRole.GetFieldAsBool("AllowReview");
      if (!canModify)
      {
        UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
        return;
      }

			if (this.disabled)
				return;

      // -1 asks the form for a new review of this list's collection item; after OK, the form's ID
      // becomes the row to select.
      ReviewDetailForm newItemForm = new ReviewDetailForm(-1, listOfReviews.CollectionItemID, this.mediaTypeOfCollectionuItem);
			try
			{
				if (newItemForm.ShowDialog() == DialogResult.OK)
				{
					IDOfSeletedRow = newItemForm.ID;
					Refresh();
				}
			}
			finally
			{
				if (newItemForm != null)
					newItemForm.Dispose();
			}
		}

		/// <summary>
		/// Edits the currently selected item.
		/// </summary>
		private void Edit()
		{
			ReviewDetailForm itemForm;
				
			if (this.disabled)
				return;

			// An empty list has nothing to edit, so no form opens.
			if (listOfReviews.Count < 1)
				return;
				
			// Reads the ID of the current grid row; -1 skips the edit.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(this.reviewListGrid);

			if (IDOfSeletedRow != -1)
			{
        itemForm = new ReviewDetailForm(IDOfSeletedRow, this.mediaTypeOfCollectionuItem);
					
				try
				{
					if (itemForm.ShowDialog() == DialogResult.OK)
						Refresh();
				}
				finally
				{
          if (itemForm != null)
						itemForm.Dispose();
				}
			}
		}

		/// <summary>
		/// Removes the selected item.
		/// </summary>
		private void Remove()
		{
			// The row above is captured before deletion so that the selection can move to it
			// afterwards.
			int idOfPriorRow = 0;

      bool canModify = Security.MembershipRole.GetFieldAsBool("AllowReview");
      if (!canModify)
      {
        UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
        return;
      }

			if (this.disabled)
				return;

			if (listOfReviews.Count < 1)
				return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList(this.reviewListGrid);
			idOfPriorRow = UI.GetIDOfPriorRowForBoundList(this.reviewListGrid);

			if (IDOfSeletedRow != -1)
			{
        if (UI.ShowQueryDialog("Would you like to remove the review?") == DialogResult.Yes)
				{
					if (this.listOfReviews.Remove(IDOfSeletedRow))
					{
						// With no prior row, IDOfSeletedRow keeps the removed review's ID.
						if (idOfPriorRow != -1)
							this.IDOfSeletedRow = idOfPriorRow;
						
						// Refresh runs only when the list reports a successful removal.
						Refresh();
					}
				}
			}
		}

		#endregion PRIVATE METHODS
	}
}
