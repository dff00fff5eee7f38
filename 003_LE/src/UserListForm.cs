/*
 * Shows the users in an owner-drawn list box bound to a UserList collection. The alphabet bar, the
 * search/sort/size bar and the inactive check box feed that collection's filters before it
 * reloads. Every reload goes through Refresh(bool), which copies the filters in, refreshes the
 * collection and then calls ToggleControls. ToggleControls reselects the row whose ID is held in
 * IDOfSeletedRow, so Add, Edit, Remove and Close set that ID first to make the list land on the
 * intended row. Painting is split between userListBox_DrawItem, which picks colors and the row
 * background, and DrawList, which lays out text for the display size chosen on the track bar.
 */
namespace LE
{
	#region UserListForm

    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using Janus.Windows.UI.CommandBars;

    /// <summary>
    /// This form displays the UserListForm data
    /// The following are public methods within this class
    /// Constructor()
    /// SelectedRowID.Get()
    /// CloseOnDoubleClick.Set()
    /// CloseOnDoubleClick.Get()
    /// Refresh()
    /// </summary>
    public class UserListForm : System.Windows.Forms.Form
	{        
		#region Constants
        #region List Constants
        /// <summary>
        /// Sort entry checked at startup; it is the same text as the sortLastName command's Text,
        /// so it names the same sort as choosing that entry.
        /// </summary>
        private const string LIST_DEFAULTSORTORDER = "Last Name";
        #endregion

        #region Query Constants
        /// <summary>
        /// Prompt shown by Remove; only a Yes answer goes on to delete.
        /// </summary>
        private const string QUERY_REMOVEUSER = "Would you like to remove this user?";
        #endregion
        #endregion

        #region Instance Variables
        /// <summary>
        /// Created in Initialize and bound to userListBox, filtered and reloaded by Refresh(bool),
        /// and read by row index for every item painted.
        /// </summary>
        private UserList listOfUsers;
		/// <summary>
		/// Thumbnail of the row last painted in the largest view; it is overwritten for each item
		/// drawn and disposed along with the form.
		/// </summary>
		private Image thumbnailOfUser; 

        // for fonts and colors
        private Font regularFont;
        /// <summary>
        /// Both fonts are built once from the form's font in Initialize and disposed in Dispose.
        /// </summary>
        private Font boldFont;
        /// <summary>
        /// Reset by userListBox_DrawItem for every row, right before DrawList reads it for the name
        /// and role text.
        /// </summary>
        private Color normalFontColor;
        /// <summary>
        /// Reset for every row like normalFontColor; DrawList uses it for the code text.
        /// </summary>
        private Color highlightFontColor;
        /// <summary>
        /// The three brushes are built once in Initialize and reused for every row background.
        /// </summary>
        private Brush highlightBrush;
        private Brush alternateRowBrush;
        private Brush windowBrush;
        
        /// <summary>
        /// When true, a double-click picks the row and ends the dialog; when false, it opens the
        /// editor instead.
        /// </summary>
        private bool closeOnDoubleClick;
        /// <summary>
        /// This is an ID, not a list index, so it still finds the same user after sorting,
        /// filtering or reloading; ToggleControls selects the row that matches it.
        /// </summary>
        private int IDOfSeletedRow;
        #endregion

        #region User Interface
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label artistheader2Label;
        public System.Windows.Forms.Label userHeaderLabel;
        private System.Windows.Forms.PictureBox artistPictureBox;
        private ListViewBarControl listViewBarControl;
        private System.Windows.Forms.ListBox userListBox;
        private System.Windows.Forms.Label emptyUserLabel;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.GroupBox div1Box;
        private AlphaBarControl alphaBarControl;        
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;

        private Janus.Windows.UI.CommandBars.UIContextMenu sortContextMenu;
        private Janus.Windows.UI.CommandBars.UICommand sortCode;
        private Janus.Windows.UI.CommandBars.UICommand sortLastName;
        private Janus.Windows.UI.CommandBars.UICommand sortCode1;
        private Janus.Windows.UI.CommandBars.UICommand sortLastName1;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem artistListAdd;
        private System.Windows.Forms.MenuItem artistListEdit;
        private System.Windows.Forms.MenuItem artistListRemove;
        private CheckBox showInactiveCheckBox;
        #endregion

        #region Public Members
        #region Properties
        public bool CloseOnDoubleClick
        {
            get
            {
                return this.closeOnDoubleClick;
            }
            set
            {
                this.closeOnDoubleClick = value;
            }
        }
        #endregion

        #region SelectedRowID.Get()
        /// <summary>
        /// Read by the caller after the dialog ends to learn which user was picked.
        /// </summary>
        public int SelectedRowID
        {
            get
            {
                return this.IDOfSeletedRow;
            }
        }
        #endregion
        #endregion
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Owns the designer-created components and is disposed first in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors
		#region Constructor()

		/// <summary>
		/// Creates a new instance of UserListForm.
		/// </summary>
		/// <param name="ID">the linking primary key</param>
        public UserListForm(int ID)
		{
            // The ID is stored before Initialize runs, because Initialize ends in ToggleControls,
            // which selects the row with this ID.
            this.closeOnDoubleClick = true;
            this.IDOfSeletedRow = ID;

			InitializeComponent();
            Initialize();
		}
		#endregion
		#endregion

		#region Events
		#region ResizeBegin
        private void UserListForm_ResizeBegin(object sender, System.EventArgs e)
        {
            // Rows are not repainted while the user drags the border; the matching EndUpdate comes
            // in ResizeEnd.
            this.userListBox.BeginUpdate();
        }
        #endregion

		#region ResizeEnd
        private void UserListForm_ResizeEnd(object sender, System.EventArgs e)
        {
            this.userListBox.EndUpdate();
        }
        #endregion

		#region sortContextMenu.CommandClick
        private void sortContextMenu_CommandClick(object sender, CommandEventArgs e)
        {
            // The command's Text ("Code" or "Last Name") doubles as the field name; Sort strips
            // the spaces from it.
            this.Sort(e.Command.Text);
        }
        #endregion

		#region userListBox_DrawItem
        private void userListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // An index of -1 means there is no item to paint.
                if (e.Index == -1) 
                    return;
                
                // With an empty collection there is no row data to read, so nothing is painted.
                if (listOfUsers.Count < 1) 
                    return;

                // Change the text color of the highlighted row
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && userListBox.Focused)
                {
                    // A selected row counts as highlighted only while the list box has focus; both
                    // colors become HighlightText so the code and name stay readable on the
                    // highlight fill.
                    this.normalFontColor    = System.Drawing.SystemColors.HighlightText;
                    this.highlightFontColor = System.Drawing.SystemColors.HighlightText;
                }
                else
                {
                    // Off the highlight, the code prefix uses the dimmer ControlDarkDark while the
                    // name keeps WindowText.
                    this.normalFontColor    = System.Drawing.SystemColors.WindowText;
                    this.highlightFontColor = System.Drawing.SystemColors.ControlDarkDark;
                }

                // Draw the background and focus rectangle according to the text colors
                e.DrawBackground();
                // The fills that follow paint over the default background: the highlight brush for
                // a focused selection, otherwise stripes by index, so index 3 gets
                // alternateRowBrush and index 4 gets windowBrush.
                e.DrawFocusRectangle();

                // Fill the item with a rectangle
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && userListBox.Focused) 
                    e.Graphics.FillRectangle(highlightBrush, e.Bounds);
                else
                    if (e.Index % 2 == 1) 
                        e.Graphics.FillRectangle(alternateRowBrush, e.Bounds);
                    else
                        e.Graphics.FillRectangle(windowBrush, e.Bounds);
                
                // Draw the list items
                DrawList(e);
            }
            finally
            {

            }
        }
        #endregion

		#region addButton_Click
        private void addButton_Click(object sender, System.EventArgs e)
        {
            this.Add();
        }
        #endregion

		#region editButton_Click
        private void editButton_Click(object sender, System.EventArgs e)
        {
            this.Edit();
        }
        #endregion

		#region removeButton_Click
        private void removeButton_Click(object sender, System.EventArgs e)
        {
            this.Remove();
        }
        #endregion

		#region userListBox_DoubleClick
        private void userListBox_DoubleClick(Object sender, System.EventArgs e)
        {
            // The same gesture either picks the row and ends the dialog or opens the editor,
            // depending on how the caller set CloseOnDoubleClick.
            if (this.closeOnDoubleClick)
                this.Close();
            else
                this.Edit();
        }
        #endregion

		#region userListBox_KeyUp
        private void userListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete and Insert act on KeyUp, so holding a key down fires only once.
            if (e.KeyCode == Keys.Delete) 
                this.Remove();

            if (e.KeyCode == Keys.Insert) 
                this.Add();
        }
        #endregion

        private void showInactiveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Refresh() always does a full reload, so the new ShowInactive value is copied into
            // the collection and the list reloads.
            this.Refresh();
        }
        #endregion

        #region Instance Methods
        #region Initialize
        /// <summary>
        /// Sets initial values for this form.
        /// </summary>
        private void Initialize()
        {
            // Runs once from the constructor, after InitializeComponent has created the controls
            // it wires up.
            try
			{
                UI.ShowBusy(true);
                
                // Set the title
                this.Text = "List of Users";

                // Repeats the constructor's default, so a caller wanting edit-on-double-click must
                // set CloseOnDoubleClick after construction.
                this.closeOnDoubleClick = true;

                // Populate the collection
                this.listOfUsers = new UserList();
                // When an asynchronous fetch finishes, the list box is only invalidated, so rows
                // painted before the data arrived are drawn again with it.
                this.listOfUsers.OnAsyncFetchCompleteEvent += new AsyncDataObject.OnAsyncFetchCompleteDelegate(this.RedrawList);

                // Populate the alphabar control
                this.alphaBarControl.Initialize(AlphaBarControl.AlphaGroups.ALL);
                // Changing the letter group triggers a full reload, but only while the form is
                // visible.
                this.alphaBarControl.OnAlphaGroupChangedEvent += new AlphaBarControl.OnAlphaGroupChangedDelegate(this.RefreshAlphaGroup);

                // Populate the suggestion list
                this.listViewBarControl.AttachSuggestionList(Setting.User.ListOfUserSuggestions.GetListAsSuggestionCollection());
                
                // Attach the context menu to the sort button
                this.listViewBarControl.AttachSortingContextMenu(sortContextMenu);

                // Attach the onclick searching delegate
                this.listViewBarControl.OnFindButtonClickedEvent += new ListViewBarControl.OnFindButtonClickedDelegate(this.Find);
                // A track bar change only repaints; DrawList itself switches the item height for
                // the new size.
                this.listViewBarControl.OnTrackBarChangedEvent += new ListViewBarControl.OnTrackBarChangedDelegate(RedrawList);
                // Every key typed in the search box refreshes the drop-down of matching names
                // through SuggestUser.
                this.listViewBarControl.OnSearchBoxKeyUpEvent += new ListViewBarControl.OnSearchBoxKeyUpDelegate(SuggestUser);

                // Mark the default sort by order in the sortContextMenu
                UI.CheckMarkContextMenuItemByText(sortContextMenu, LIST_DEFAULTSORTORDER);

                // Initialize the fonts and colors that will be used when drawing the list
                this.regularFont                = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                this.boldFont                   = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                this.highlightBrush             = new SolidBrush(SystemColors.Highlight);
                this.alternateRowBrush          = new SolidBrush(Helper.GetAppColour("ALTERNATEGRIDROW"));
                // The alternate stripe color comes from the application setting
                // "ALTERNATEGRIDROW"; the other brushes follow system colors.
                this.windowBrush                = new SolidBrush(SystemColors.Window);

                // Add the context menu to the user listbox
                this.userListBox.ContextMenu = contextMenu;
                
                // Bind the LastName field of the listOfUsers to the listbox control
                // (by default the listbox will use the Items.ToString() function to display the item)                
                UI.BindToControl(listOfUsers, "LastName", userListBox);

                // Toggle the navigation state of the collection
                this.ToggleControls();
            }
            finally
			{
                // The busy state is cleared in finally, so it ends even if a setup step throws.
                UI.ShowBusy(false);
            }
        }
        #endregion

        #region DrawList
        /// <summary>
        /// Draws the list view per record.
        /// </summary>
        /// <param name="e">the data of the item to draw</param>
        private void DrawList(DrawItemEventArgs e)
        {
            SolidBrush normalBrush = new SolidBrush(normalFontColor);
            SolidBrush highlightTextBrush = new SolidBrush(highlightFontColor);
            try
            {
                // The width starts at zero, so the name begins at Left+2 when a row has no code;
                // after a code is drawn, it holds that code's measured width.
                SizeF size = new Size(0,0);
                int textVerticalAdjustmentNeeded = 0;
                // Only the values 0, 1 and 2 draw anything; each branch below checks for one of
                // them.
                int viewMode = listViewBarControl.TrackBarValue;
                
                // -- Draw details
                string result        = "";
                string detailCode    = "";
                string detailTitle   = "";

                // Item height is set while painting, giving 20, 33 and 70 pixels for sizes 0, 1
                // and 2.
                if(viewMode == 0)
                    userListBox.ItemHeight = 20;

                if(viewMode == 1)
                    userListBox.ItemHeight = 33;

                if(viewMode == 2)
                    userListBox.ItemHeight = 70;

                // Draw the details
                if(viewMode == 0 || viewMode == 1)
                {
                    // Sizes 0 and 1 share a single first line: an optional "code:" prefix followed
                    // by the full name.
                    detailCode = listOfUsers.GetFieldAsString(e.Index, "Code");

                    // Draw the code before the name
                    if (detailCode != "")
                    {
                        Rectangle prefixRect = new Rectangle(
                            e.Bounds.Left + 2,
                            e.Bounds.Top + 2, 
                            e.Bounds.Right, 
                            e.Bounds.Top + 30);

                        // Trimmed with a limit of 10, then a colon is added; for example, "AB"
                        // becomes "AB:".
                        detailCode = Helper.GetTrimmedString(detailCode, 10, true) + ":";

                        e.Graphics.DrawString(detailCode, 
                            regularFont, 
                            highlightTextBrush, 
                            prefixRect);

                        // The measured prefix width pushes the name right; a prefix 20 pixels wide
                        // puts the name at Left+22.
                        size = e.Graphics.MeasureString(detailCode, regularFont);
                    }

                    Rectangle textRect = new Rectangle(
                        e.Bounds.Left + 2 + (int)size.Width,
                        e.Bounds.Top + 2, 
                        e.Bounds.Right, 
                        e.Bounds.Top + 30);
                    
                    result = listOfUsers.GetFullName(e.Index);
                    // The name on the first line is limited to 45 characters whatever the row
                    // width.
                    result = Helper.GetTrimmedString(result, 45, true);

                    // Size 0 draws the name in the regular font and size 1 in bold, both at the
                    // same position.
                    if (viewMode == 0)
                        e.Graphics.DrawString(result, regularFont, normalBrush, textRect);

                    if (viewMode == 1)
                        e.Graphics.DrawString(result, boldFont, normalBrush, textRect);
                }

                // Draw the details in the next line if the track value is set to "Detailed"
                if(viewMode == 1)
                {
                    // The second line sits 16 pixels below the first (Top+18 against Top+2) and
                    // uses the same left offset as the name.
                    Rectangle textRect2 = new Rectangle(
                        e.Bounds.Left + 2 + (int)size.Width,
                        e.Bounds.Top + 18, 
                        e.Bounds.Right, 
                        e.Bounds.Top + 28);

                    // Resize the text accordingly
                    detailTitle = listOfUsers.GetFieldAsString(e.Index, "MembershipRoleName");
                    // The role text is limited to however many characters GetMaxCountOfChars
                    // reports for the full row width.
                    textVerticalAdjustmentNeeded = UI.GetMaxCountOfChars(e.Graphics, regularFont, e.Bounds.Width);
                    detailTitle = Helper.GetTrimmedString(detailTitle, textVerticalAdjustmentNeeded, true);

                    e.Graphics.DrawString(detailTitle, 
                        regularFont, 
                        normalBrush, 
                        textRect2);

                    // The code is fetched and drawn again on the first line, in the same rectangle
                    // as before.
                    detailCode = listOfUsers.GetFieldAsString(e.Index, "Code");

                    // Draw the code before the name
                    if (detailCode != "")
                    {
                        Rectangle prefixRect = new Rectangle(
                            e.Bounds.Left + 2,
                            e.Bounds.Top + 2, 
                            e.Bounds.Right, 
                            e.Bounds.Top + 30);

                        textVerticalAdjustmentNeeded = UI.GetMaxCountOfChars(e.Graphics, regularFont, e.Bounds.Width);
                        // The same limit of 10 as the first draw is used, so the code plus its colon
                        // matches the prefix the name was placed after.
                        detailCode = Helper.GetTrimmedString(detailCode, 10, true) + ":";

                        e.Graphics.DrawString(detailCode, 
                            regularFont, 
                            highlightTextBrush, 
                            prefixRect);

                        size = e.Graphics.MeasureString(detailCode, regularFont);
                    }

                }
  
                // Draw the details if the track value is set to "Detailed"
                if(viewMode == 2)
                {
                    // A null thumbnail only skips the image; the name, code and role are still
                    // drawn in the text column.
                    this.thumbnailOfUser = listOfUsers.GetThubnailOfUser(e.Index);
                
                    // Draw the thumbnail image
                    if(this.thumbnailOfUser != null)
                    {
                        int horizontalAdjustmentNeeded = 0;
                        int verticalAdjustmentNeeded = 0;               
                        // The image offset depends on its width: a width of 40 draws it at
                        // Left+24, Top+8, and any other width at Left+15, Top+11.
                        if(this.thumbnailOfUser.Width == 40)
                        {
                            horizontalAdjustmentNeeded = 24;
                            verticalAdjustmentNeeded = 8;
                        }
                        else
                        {
                            horizontalAdjustmentNeeded = 15;
                            verticalAdjustmentNeeded = 11;
                        }

                        e.Graphics.DrawImage(this.thumbnailOfUser, 
                            e.Bounds.Left + horizontalAdjustmentNeeded,
                            e.Bounds.Top + verticalAdjustmentNeeded,
                            this.thumbnailOfUser.Width,
                            this.thumbnailOfUser.Height);
                    }

                    // Text starts 80 pixels in, to the right of the image area, with the name at
                    // Top+10, the code at Top+25 and the role at Top+40.
                    Rectangle textRect = new Rectangle(
                        e.Bounds.Left + 80,
                        e.Bounds.Top + 10, 
                        e.Bounds.Right, 
                        e.Bounds.Top + 30);

                    result = listOfUsers.GetFullName(e.Index);
                    // The bold font fits fewer characters than the regular font, so the name's
                    // limit is measured with boldFont.
                    textVerticalAdjustmentNeeded = UI.GetMaxCountOfChars(e.Graphics, boldFont, e.Bounds.Width);
                    result = Helper.GetTrimmedString(result, textVerticalAdjustmentNeeded, true);

                    e.Graphics.DrawString(result, 
                        boldFont, 
                        normalBrush, 
                        textRect);

                    detailCode = listOfUsers.GetFieldAsString(e.Index, "Code");

                    // Draw the code below the name
                    if (detailCode != "")
                    {
                        Rectangle prefixRect = new Rectangle(
                            e.Bounds.Left + 80,
                            e.Bounds.Top + 25, 
                            e.Bounds.Right, 
                            e.Bounds.Top + 45);

                        textVerticalAdjustmentNeeded = UI.GetMaxCountOfChars(e.Graphics, regularFont, e.Bounds.Width);
                        // In this size the code is drawn on its own line under the name, with no
                        // colon added.
                        detailCode = Helper.GetTrimmedString(detailCode, textVerticalAdjustmentNeeded, true);

                        e.Graphics.DrawString(detailCode, 
                            regularFont, 
                            highlightTextBrush, 
                            prefixRect);

                        size = e.Graphics.MeasureString(detailCode, regularFont);
                    }

                    Rectangle textRect2 = new Rectangle(
                        e.Bounds.Left + 80,
                        e.Bounds.Top + 40, 
                        e.Bounds.Right, 
                        e.Bounds.Top + 60);

                    // Resize the text accordingly
                    detailTitle = listOfUsers.GetFieldAsString(e.Index, "MembershipRoleName");
                    // Same width-based limit as size 1, applied to the role on the third line.
                    textVerticalAdjustmentNeeded = UI.GetMaxCountOfChars(e.Graphics, regularFont, e.Bounds.Width);
                    detailTitle = Helper.GetTrimmedString(detailTitle, textVerticalAdjustmentNeeded, true);

                    e.Graphics.DrawString(detailTitle, 
                        regularFont, 
                        normalBrush, 
                        textRect2);
                }
            }
            finally
            {
                normalBrush.Dispose();
                highlightTextBrush.Dispose();
            }
        }
        #endregion

        #region Refresh()
        /// <summary>
        /// Refreshes this form
        /// </summary>
        public override void Refresh() 
        {
            // The public refresh always forces a full reload, so the alpha-group shortcut in
            // Refresh(bool) never skips it.
            Refresh(true);
        }
        #endregion
        
        #region RedrawList()
        /// <summary>
        /// Redraws the listbox
        /// </summary>
        public void RedrawList() 
        {
            // Only schedules a repaint and never reloads data; used for async fetch completion and
            // display-size changes.
            this.userListBox.Invalidate();
        }
        #endregion

        #region Refresh(bool fullRefresh)
        /// <summary>
        /// Refreshes the current form.  If fullrefresh set, will refresh all data.  Otherwise, only data needed for quick refresh
        /// will be loaded.
        /// </summary>
        /// <param name="fullRefresh">true if full data refresh needed.</param>
        private void Refresh(bool fullRefresh) 
        {
            // Quick path: when the first letter group in the collection already matches the bar
            // and no full refresh is asked for, nothing reloads; for example, "A" against "A" with
            // false returns at once.
            if (listOfUsers.FirstAlphaGroup == alphaBarControl.FirstAlphaGroup && !fullRefresh) 
                return;

            try
            {
                UI.ShowBusy(true);
                // Updates are suspended while the collection reloads, and EndUpdate and
                // ShowBusy(false) run in finally, even if the reload throws.
                userListBox.BeginUpdate();

                // Set filterings and sorting for the search results
                listOfUsers.FirstAlphaGroup         = alphaBarControl.FirstAlphaGroup;
                listOfUsers.SecondAlphaGroup        = alphaBarControl.SecondAlphaGroup;
                this.listOfUsers.ShowInactive       = this.showInactiveCheckBox.Checked;
                // Both letter groups and the inactive flag must be set before this reload, because
                // it is what applies them.
                listOfUsers.Refresh();

                // Toggle the controls
                this.ToggleControls();
            }
            finally
            {
                userListBox.EndUpdate();
                UI.ShowBusy(false);
            }
        }
        #endregion

        #region RefreshAlphaGroup()
        /// <summary>
        /// Refreshes the listbox based on the firstAlphaGroup and the secondAlphaGroup
        /// </summary>
        private void RefreshAlphaGroup()
        {
            // Alpha bar changes made while the form is hidden are ignored.
            if (this.Visible) 
                this.Refresh(true);
        }
        #endregion

        #region Sort
        /// <summary>
        /// This method sorts the whole listOfUsers based on the specified field name
        /// </summary>
        /// <param name="fieldName">The name of the field</param>
        private void Sort(string fieldName)
        {
            try
            {
                // With an empty list, nothing is sorted and the menu checkmarks stay as they were.
                if (listOfUsers.Count < 1) 
                    return;
                
                userListBox.BeginUpdate();
                UI.ShowBusy(true);
                // All checkmarks are cleared before one is set, so only the chosen sort appears
                // checked.
                UI.ClearContextMenuItemCheckmarks(this.sortContextMenu);
                UI.CheckMarkContextMenuItemByText(this.sortContextMenu, fieldName);

                // Remove the space in the text
                fieldName = fieldName.Replace(" ", "");
                
                // The menu text with its spaces removed becomes the field name, so "Last Name"
                // becomes "LastName".
                this.listOfUsers.SortField = fieldName;
                // The reload applies the new sort and then reselects the stored ID, which can now
                // be at a different index.
                this.Refresh(true);
                this.ToggleControls();
            }
            finally
            {
                userListBox.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Find
        private void Find(string value)
        {
            try
            {
                if (this.listOfUsers.Count < 1) 
                    return;

                UI.ShowBusy(true);

                int result = -1;

                // Last name is searched first, and code only when no last name matched; -1 means
                // no row was found.
                result = this.listOfUsers.FindRow("LastName", value);

                if (result == -1)
                    result = this.listOfUsers.FindRow("Code", value);

                // Only successful searches are stored as suggestions.
                if (result != -1)
                {
                    // Add it in the suggestion list if found
                    Setting.User.ListOfUserSuggestions.Add(value);

                    // The row index from FindRow is used directly as the list box index, then
                    // focus moves to the list so the selection shows highlighted.
                    this.userListBox.SelectedIndex = result;                
                    this.userListBox.Focus();
                }
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }
        
        private void SuggestUser(string value)
        {
            // Empty search text is skipped; otherwise the suggestion list is replaced with the
            // names matching what was typed.
            if (value.Length > 0)
                this.listViewBarControl.SuggestionList = UserList.GetListOfUsersByName(value);
        }
        #endregion

        #region Toggles the controls based on availability of data in the collection
        /// <summary>
        /// Enable and Disable each button or control based on certain conditions
        /// </summary>
        private void ToggleControls()
        {
            // If the listOfUsers is empty
            if (this.listOfUsers.Count < 1)
            {
                // With no rows, only Add stays usable: the list, Edit and Remove are disabled, and
                // the empty-list label is shown.
                this.emptyUserLabel.Visible = true;

                this.userListBox.Enabled = false;

                this.editButton.Enabled = false;            
                this.removeButton.Enabled = false;
            }
            else
            {
                // Selects the row whose ID matches IDOfSeletedRow; a -1 from FindRow leaves no row
                // selected.
                this.userListBox.SelectedIndex = this.listOfUsers.FindRow("ID", this.IDOfSeletedRow);
                this.userListBox.Focus();

                this.emptyUserLabel.Visible = false;

                this.userListBox.Enabled = true;

                this.editButton.Enabled = true;
                this.removeButton.Enabled = true;
            }
        }
        #endregion

        #region Add
        /// <summary>
        /// This method launches a data entry form or a console for adding a new item to the database
        /// </summary>
        private void Add()
        {
            // The license limit is checked before the editor opens, so no dialog appears once the
            // maximum is reached.
            if (License.IsMaximumNoOfUsersExceeded())
            {
                UI.ShowErrorDialog("The maximum number of items has been reached for this edition of the software.");
                return;
            }

            // Passes -1 instead of an existing ID, unlike Edit, which passes the selected user's
            // ID.
            UserDetailForm detailForm = new UserDetailForm(-1);
            
            try
            {
                if (detailForm.ShowDialog() == DialogResult.OK)
                {
                    // The new entry's ID is stored so that the reload selects it.
                    this.IDOfSeletedRow = detailForm.ID;
                    this.Refresh(true);
                }
            }
            finally
            {
                // The editor is disposed in finally, whichever way the dialog ended.
                if (detailForm != null)
                    detailForm.Dispose();
            }
        }
        #endregion

        #region Edit
        /// <summary>
        /// This method launches a data entry form or a console for editing the selected item
        /// </summary>
        private void Edit()
        {
            // Edit does nothing without rows or without a selected row.
            if (this.listOfUsers.Count < 1)
                return;

            if (this.userListBox.SelectedIndex == -1) 
                return;
            
            // Reads the ID of the selected row; -1 stops the edit.
            this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.userListBox);
            
            if (IDOfSeletedRow != -1)
            {
                // If another session holds a lock, the lock form is offered, and a false answer
                // cancels the edit.
                if (User.IsLocked(this.IDOfSeletedRow))
                {
                    if (UI.ShowLockForm() == false)
                        return;
                }
                // The lock is checked again, because the lock form can return without clearing it;
                // a lock still present stops the edit.
                if (User.IsLocked(this.IDOfSeletedRow))
                {
                    UI.ShowMessageDialog("Unable to remove the selected lock.");
                    return;
                }
                Lock UserLock = null;
                try
                {
                    // A lock on the user is held for as long as the editor is open.
                    UserLock = User.AddLock(this.IDOfSeletedRow);
                    UserDetailForm detailForm = new UserDetailForm(this.IDOfSeletedRow);

                    try
                    {
                        if (detailForm.ShowDialog() == DialogResult.OK)
                            this.Refresh(true);
                    }
                    finally
                    {
                        if (detailForm != null)
                            detailForm.Dispose();
                    }
                }
                finally
                {
                    // The lock is released in finally, whether the editor ended with OK, with
                    // Cancel or with an exception.
                    User.RemoveLock(UserLock);
                    UserLock.Dispose();
                }
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// This method deletes the selected item
        /// </summary>
        private void Remove()
        {
            if (this.listOfUsers.Count < 1) 
                return;
            
            if (userListBox.SelectedIndex == -1) 
                return;

            this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.userListBox);
            // The ID of the prior row is read before deleting, while the selection still points at
            // the row being removed.
            int result = UI.GetIDOfPriorRowForBoundList(this.userListBox);

            if (IDOfSeletedRow != -1)
            {
                if (UI.ShowQueryDialog(QUERY_REMOVEUSER) == DialogResult.Yes)
                {
                    // A false result means the collection refused the delete, which the message
                    // below reports as linked entries.
                    if (listOfUsers.Remove(IDOfSeletedRow))
                    {
                        // The prior row becomes the next selection; removing ID 12 with ID 9 above
                        // it leaves row 9 selected after the reload.
                        if (result != -1)
                            this.IDOfSeletedRow = result;
                        
                        this.Refresh(true);
                    }
                    else
                    {
                        UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
                    }
                }
            }
        }
        #endregion

        #region Close
        /// <summary>
        /// Closes this form and sets the dialog result
        /// </summary>
        private void Close()
        {
            // When closeOnDoubleClick is set, the selected row's ID is stored, and setting
            // DialogResult on a modal form ends the dialog, so the caller can read SelectedRowID.
            if (this.closeOnDoubleClick)
            {
                if (listOfUsers.Count < 1) 
                    return;

                if (userListBox.SelectedIndex == -1) 
                    return;

                // A -1 ID leaves DialogResult unset, so the dialog stays open.
                this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.userListBox);
            
                if (IDOfSeletedRow != -1)
                    this.DialogResult = DialogResult.OK;  
            }
            else
                this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();

                    // Detach from events
                    this.listOfUsers.OnAsyncFetchCompleteEvent -= new AsyncDataObject.OnAsyncFetchCompleteDelegate(this.RedrawList);
                    this.alphaBarControl.OnAlphaGroupChangedEvent -= new AlphaBarControl.OnAlphaGroupChangedDelegate(this.RefreshAlphaGroup);
                    this.listViewBarControl.OnFindButtonClickedEvent -= new ListViewBarControl.OnFindButtonClickedDelegate(this.Find);
                    this.listViewBarControl.OnTrackBarChangedEvent -= new ListViewBarControl.OnTrackBarChangedDelegate(this.RedrawList);

                    // Delete UserList
                    if (listOfUsers != null)
                        listOfUsers.Dispose(); 

                    // Delete the fonts and brushes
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

                    if (this.thumbnailOfUser != null)
                        thumbnailOfUser.Dispose();

                    // Data bindings are cleared after the collection and drawing resources are
                    // disposed.
                    UI.ClearDataBindings(this);
				}
			}

			// The base dispose runs on every path, including finalization, when disposing is
			// false.
			base.Dispose( disposing );
		}
        #endregion
        #endregion
        /// <summary>
        /// Builds the designer layout: OwnerDrawFixed makes DrawItem paint each row, Done is the
        /// CancelButton with a Cancel result so Esc and Done end the dialog alike, and the
        /// right-click menu items reuse the Add, Edit and Remove button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserListForm));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.artistheader2Label = new System.Windows.Forms.Label();
            this.userHeaderLabel = new System.Windows.Forms.Label();
            this.artistPictureBox = new System.Windows.Forms.PictureBox();
            this.userListBox = new System.Windows.Forms.ListBox();
            this.emptyUserLabel = new System.Windows.Forms.Label();
            this.removeButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.doneButton = new System.Windows.Forms.Button();
            this.div1Box = new System.Windows.Forms.GroupBox();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.artistListAdd = new System.Windows.Forms.MenuItem();
            this.artistListEdit = new System.Windows.Forms.MenuItem();
            this.artistListRemove = new System.Windows.Forms.MenuItem();
            this.showInactiveCheckBox = new System.Windows.Forms.CheckBox();
            this.alphaBarControl = new AlphaBarControl();
            this.listViewBarControl = new ListViewBarControl();
            this.sortCode = new Janus.Windows.UI.CommandBars.UICommand("sortCode");
            this.sortLastName = new Janus.Windows.UI.CommandBars.UICommand("sortLastName");
            this.sortContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.sortCode1 = new Janus.Windows.UI.CommandBars.UICommand("sortCode");
            this.sortLastName1 = new Janus.Windows.UI.CommandBars.UICommand("sortLastName");
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.artistPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Controls.Add(this.groupBox1);
            this.headerPanel.Controls.Add(this.artistheader2Label);
            this.headerPanel.Controls.Add(this.userHeaderLabel);
            this.headerPanel.Controls.Add(this.artistPictureBox);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(562, 64);
            this.headerPanel.TabIndex = 48;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(0, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(609, 4);
            this.groupBox1.TabIndex = 75;
            this.groupBox1.TabStop = false;
            // 
            // artistheader2Label
            // 
            this.artistheader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.artistheader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.artistheader2Label.Location = new System.Drawing.Point(74, 39);
            this.artistheader2Label.Name = "artistheader2Label";
            this.artistheader2Label.Size = new System.Drawing.Size(434, 17);
            this.artistheader2Label.TabIndex = 74;
            this.artistheader2Label.Text = "Search and manage the authorized users of your collections.";
            // 
            // userHeaderLabel
            // 
            this.userHeaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userHeaderLabel.Location = new System.Drawing.Point(70, 6);
            this.userHeaderLabel.Name = "userHeaderLabel";
            this.userHeaderLabel.Size = new System.Drawing.Size(210, 38);
            this.userHeaderLabel.TabIndex = 73;
            this.userHeaderLabel.Text = "List of Users";
            // 
            // artistPictureBox
            // 
            this.artistPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("artistPictureBox.Image")));
            this.artistPictureBox.Location = new System.Drawing.Point(14, 7);
            this.artistPictureBox.Name = "artistPictureBox";
            this.artistPictureBox.Size = new System.Drawing.Size(48, 48);
            this.artistPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.artistPictureBox.TabIndex = 72;
            this.artistPictureBox.TabStop = false;
            // 
            // userListBox
            // 
            this.userListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.userListBox.FormattingEnabled = true;
            this.userListBox.IntegralHeight = false;
            this.userListBox.ItemHeight = 38;
            this.userListBox.Location = new System.Drawing.Point(16, 112);
            this.userListBox.Name = "userListBox";
            this.userListBox.Size = new System.Drawing.Size(454, 251);
            this.userListBox.TabIndex = 115;
            this.userListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.userListBox_DrawItem);
            this.userListBox.DoubleClick += new System.EventHandler(this.userListBox_DoubleClick);
            this.userListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.userListBox_KeyUp);
            // 
            // emptyUserLabel
            // 
            this.emptyUserLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emptyUserLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyUserLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptyUserLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyUserLabel.Location = new System.Drawing.Point(22, 123);
            this.emptyUserLabel.Name = "emptyUserLabel";
            this.emptyUserLabel.Size = new System.Drawing.Size(441, 17);
            this.emptyUserLabel.TabIndex = 116;
            this.emptyUserLabel.Text = "No items to display in this list.";
            this.emptyUserLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyUserLabel.UseMnemonic = false;
            this.emptyUserLabel.Visible = false;
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.removeButton.Location = new System.Drawing.Point(482, 174);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(65, 23);
            this.removeButton.TabIndex = 119;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // editButton
            // 
            this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.editButton.Location = new System.Drawing.Point(482, 143);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(65, 23);
            this.editButton.TabIndex = 118;
            this.editButton.Text = "Edit";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addButton.Location = new System.Drawing.Point(482, 112);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(65, 23);
            this.addButton.TabIndex = 117;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // doneButton
            // 
            this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doneButton.Location = new System.Drawing.Point(472, 423);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 25);
            this.doneButton.TabIndex = 120;
            this.doneButton.Text = "Done";
            // 
            // div1Box
            // 
            this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.div1Box.Location = new System.Drawing.Point(-24, 411);
            this.div1Box.Name = "div1Box";
            this.div1Box.Size = new System.Drawing.Size(590, 4);
            this.div1Box.TabIndex = 121;
            this.div1Box.TabStop = false;
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.sortCode,
            this.sortLastName});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.sortContextMenu});
            this.uiCommandManager.Id = new System.Guid("f92a5726-4229-4574-b739-5d4ad2b88c54");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.UseThemes = false;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(562, 0);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.artistListAdd,
            this.artistListEdit,
            this.artistListRemove});
            // 
            // artistListAdd
            // 
            this.artistListAdd.Index = 0;
            this.artistListAdd.Text = "Add";
            this.artistListAdd.Click += new System.EventHandler(this.addButton_Click);
            // 
            // artistListEdit
            // 
            this.artistListEdit.Index = 1;
            this.artistListEdit.Text = "Edit";
            this.artistListEdit.Click += new System.EventHandler(this.editButton_Click);
            // 
            // artistListRemove
            // 
            this.artistListRemove.Index = 2;
            this.artistListRemove.Text = "Remove";
            this.artistListRemove.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // showInactiveCheckBox
            // 
            this.showInactiveCheckBox.AutoSize = true;
            this.showInactiveCheckBox.Location = new System.Drawing.Point(16, 428);
            this.showInactiveCheckBox.Name = "showInactiveCheckBox";
            this.showInactiveCheckBox.Size = new System.Drawing.Size(140, 17);
            this.showInactiveCheckBox.TabIndex = 123;
            this.showInactiveCheckBox.Text = "Show inactive users";
            this.showInactiveCheckBox.UseVisualStyleBackColor = true;
            this.showInactiveCheckBox.CheckedChanged += new System.EventHandler(this.showInactiveCheckBox_CheckedChanged);
            // 
            // alphaBarControl
            // 
            this.alphaBarControl.AlphaGroup = AlphaBarControl.AlphaGroups.ALL;
            this.alphaBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alphaBarControl.BackColor = System.Drawing.SystemColors.Control;
            this.alphaBarControl.FirstAlphaGroup = null;
            this.alphaBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alphaBarControl.Location = new System.Drawing.Point(16, 365);
            this.alphaBarControl.Name = "alphaBarControl";
            this.alphaBarControl.SecondAlphaGroup = null;
            this.alphaBarControl.Size = new System.Drawing.Size(454, 32);
            this.alphaBarControl.TabIndex = 122;
            this.alphaBarControl.TabStop = false;
            // 
            // listViewBarControl
            // 
            this.listViewBarControl.AllowSearching = true;
            this.listViewBarControl.AllowSizing = true;
            this.listViewBarControl.AllowSorting = true;
            this.listViewBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewBarControl.Location = new System.Drawing.Point(16, 80);
            this.listViewBarControl.MinimumSize = new System.Drawing.Size(380, 30);
            this.listViewBarControl.Name = "listViewBarControl";
            this.listViewBarControl.Size = new System.Drawing.Size(454, 31);
            this.listViewBarControl.TabIndex = 114;
            // 
            // sortCode
            // 
            this.sortCode.Key = "sortCode";
            this.sortCode.Name = "sortCode";
            this.sortCode.Text = "Code";
            // 
            // sortLastName
            // 
            this.sortLastName.Key = "sortLastName";
            this.sortLastName.Name = "sortLastName";
            this.sortLastName.Text = "Last Name";
            // 
            // sortContextMenu
            // 
            this.sortContextMenu.CommandManager = this.uiCommandManager;
            this.sortContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.sortCode1,
            this.sortLastName1});
            this.sortContextMenu.Key = "sortContextMenu";
            this.sortContextMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.sortContextMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.sortContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.sortContextMenu_CommandClick);
            // 
            // sortCode1
            // 
            this.sortCode1.Key = "sortCode";
            this.sortCode1.Name = "sortCode1";
            // 
            // sortLastName1
            // 
            this.sortLastName1.Key = "sortLastName";
            this.sortLastName1.Name = "sortLastName1";
            // 
            // UserListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.doneButton;
            this.ClientSize = new System.Drawing.Size(562, 456);
            this.Controls.Add(this.showInactiveCheckBox);
            this.Controls.Add(this.alphaBarControl);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.div1Box);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.emptyUserLabel);
            this.Controls.Add(this.userListBox);
            this.Controls.Add(this.listViewBarControl);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.TopRebar1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UserListForm";
            this.ResizeBegin += new System.EventHandler(this.UserListForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.UserListForm_ResizeEnd);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.artistPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortContextMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        }
        #endregion
}
