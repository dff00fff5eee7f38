/*
 * Shows the loans of one collection item in a grid and runs loan actions on that item. Initialize
 * must run first: it stores the loan list and media, binds the grid to the list's DataSet and sets
 * button states, and the action methods and checkbox handler all use that list. Each action
 * returns early when Disabled or ViewOnly is set, checks the membership role flags, usually opens
 * a modal form, and then calls Refresh. Refresh reloads the list, reselects the row remembered in
 * IDOfSeletedRow and calls ToggleControls, which is the one place that sets button states.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;

using Janus.Windows.UI.Dock;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;

namespace LE
{
    public partial class LoanListForItemControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The setter calls ToggleDesigningState at once, so every assignment unbinds or rebinds
        /// the grid and resets the buttons.
        /// </summary>
        public bool IsDesigning
        {
            get { return isDesigning; }
            set
            {
                isDesigning = value;
                ToggleDesigningState();
            }
        }
        private bool isDesigning = false;

        /// <summary>
        /// Read only by the action methods, which do nothing while it is true; setting it does not
        /// change any button's state.
        /// </summary>
        public bool Disabled
        {
            get { return disabled; }
            set { disabled = value; }
        }
        private bool disabled;

        /// <summary>
        /// Only stores the flag. The buttons change at the next ToggleControls, run by Initialize
        /// or Refresh. Initialize also overwrites this value with its own argument.
        /// </summary>
        public bool ViewOnly
        {
            get { return viewOnly; }
            set { viewOnly = value; }
        }
        private bool viewOnly;

        /// <summary>
        /// Null until Initialize runs; ToggleControls is the only member that checks for null.
        /// </summary>
        private CollectionItemLoanList listOfCollectionItemLoans;
        private Media mediaTypeOfCollectionItem;
        /// <summary>
        /// Set by Edit and Remove from the grid's ID column, where -1 means no row. As an int field
        /// it starts at 0, so a Refresh before any Edit or Remove passes 0 and, because 0 is not
        /// -1, focuses the grid.
        /// </summary>
        private int IDOfSeletedRow;

        public LoanListForItemControl()
        {
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// F5 calls the overridden Refresh, which reloads data rather than only repainting.
        /// </summary>
        private void loanItemListGrid_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
        {
            if( e.KeyCode == Keys.F5 )
                Refresh();
        }

        private void checkOutButton_Click( object sender, System.EventArgs e )
        {
            CheckOut();
        }

        private void checkInButton_Click( object sender, System.EventArgs e )
        {
            CheckIn();
        }

        private void reservationsButton_Click( object sender, System.EventArgs e )
        {
            EditReservation();
        }

        private void loanItemListGrid_DoubleClick( object sender, EventArgs e )
        {
            Edit();
        }

        private void removeButton_Click( object sender, EventArgs e )
        {
            Remove();
        }

        /// <summary>
        /// Ticking the box limits the list to current loans and clearing it shows all loans; the
        /// list is then reloaded. The designer sets Checked before it attaches this handler, so the
        /// handler does not run during construction, when the list is still null.
        /// </summary>
        private void onlyShowUnsettledCheckBox_CheckedChanged( object sender, System.EventArgs e )
        {
            if( onlyShowCurrentLoansCheckBox.Checked )
                listOfCollectionItemLoans.ShowAllLoans = false;
            else
                listOfCollectionItemLoans.ShowAllLoans = true;

            Refresh();
        }
        #endregion

        /// <summary>
        /// The context menu is attached to the grid here, not in the designer, so the grid has no
        /// Edit or Remove menu until this runs.
        /// </summary>
        public void Initialize( CollectionItemLoanList collectionItemLoanList, bool viewOnly, Media media )
        {
            if( Helper.IsVista() )
            {
                this.explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour(); 
                this.footerExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
            }

            this.loanItemListGrid.ContextMenu = this.contextMenu;
            this.listOfCollectionItemLoans = collectionItemLoanList;
            this.mediaTypeOfCollectionItem = media;
            this.loanItemListGrid.SetDataBinding( this.listOfCollectionItemLoans.DataSet, "" );
            this.viewOnly = viewOnly;

            // ToggleControls runs right after this and turns removeButton off again for this role
            // even when the list has rows. Remove checks the same flag again, so an enabled button
            // alone does not allow deletion.
            if( !Security.MembershipRole.GetFieldAsBool( "AllowManageAllLoans" ) )
                this.removeButton.Enabled = false;

            ToggleControls();
        }

        /// <summary>
        /// Overrides Control.Refresh, so any caller of Refresh, including the F5 key and each
        /// action, reloads the loan list. The finally block clears the busy indicator even if the
        /// reload throws.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                UI.ShowBusy( true );

                listOfCollectionItemLoans.Refresh();
                // Restores the selection after the rebind, so the row the user last edited or
                // removed stays selected.
                UI.SelectGridRowIndexByID( loanItemListGrid, this.IDOfSeletedRow );
                if( this.IDOfSeletedRow != -1 )
                    this.loanItemListGrid.Focus();

                ToggleControls();
            }
            finally
            {
                UI.ShowBusy( false );
            }
        }

        /// <summary>
        /// The order matters. Row count and item state set the first states, and the role and
        /// viewOnly checks at the end can only turn buttons off. Example: two loans, item on loan,
        /// role with only AllowManageLoans, not viewOnly: the label shows "2" plus ITEMS_COUNT,
        /// check-out and remove are off, and check-in is on. When the list is empty, checkOutButton
        /// is left as it was.
        /// </summary>
        private void ToggleControls()
        {
            if( this.listOfCollectionItemLoans == null )
                return;

            if( this.listOfCollectionItemLoans.Count < 1 )
            {
                this.countOfItemsLabel.Text = LE.Constants.ITEMS_EMPTY;
                this.checkInButton.Enabled = false;
                this.emptyListLabel.Visible = true;
                this.removeButton.Enabled = false;
            }
            else
            {
                this.countOfItemsLabel.Text = this.listOfCollectionItemLoans.Count.ToString() + LE.Constants.ITEMS_COUNT;
                this.emptyListLabel.Visible = false;

                this.checkInButton.Enabled = true;
                this.removeButton.Enabled = true;

                int collectionItemID = this.listOfCollectionItemLoans.CollectionItemID;
                // An item ID of -1 turns off all three row buttons and returns before the role and
                // viewOnly checks. reservationsButton keeps its earlier state.
                if( collectionItemID == -1 )
                {
                    this.checkOutButton.Enabled = false;
                    this.checkInButton.Enabled = false;
                    this.removeButton.Enabled = false;
                    return;
                }

                // Only one of check-out and check-in is enabled, depending on whether the item is
                // on loan now.
                if( LE.Loan.IsCollectionItemOnLoan( collectionItemID ) )
                {
                    this.checkOutButton.Enabled = false;
                    this.checkInButton.Enabled = true;
                }
                else
                {
                    this.checkOutButton.Enabled = true;
                    this.checkInButton.Enabled = false;
                }
            }

            if( !( Security.MembershipRole.GetFieldAsBool( "AllowManageAllLoans" ) ||
                Security.MembershipRole.GetFieldAsBool( "AllowManageLoans" ) ) )
            {
                this.checkOutButton.Enabled = false;
                this.checkInButton.Enabled = false;
                this.reservationsButton.Enabled = false;
            }
            if( !Security.MembershipRole.GetFieldAsBool( "AllowManageAllLoans" ) )
                this.removeButton.Enabled = false;
            if( this.viewOnly )
            {
                this.checkOutButton.Enabled = false;
                this.checkInButton.Enabled = false;
                this.reservationsButton.Enabled = false;
                this.removeButton.Enabled = false;
            }
        }

        /// <summary>
        /// Entering design mode turns off the buttons and grid and removes the grid's binding.
        /// Leaving it turns the buttons back on, lets ToggleControls narrow them, and binds the
        /// grid again.
        /// </summary>
        public void ToggleDesigningState()
        {
            if( isDesigning )
            {
                this.checkOutButton.Enabled = false;
                this.checkInButton.Enabled = false;

                this.countOfItemsLabel.Text = string.Empty;
                this.countOfItemsLabel.Enabled = false;
                this.loanItemListGrid.Enabled = false;
                this.loanItemListGrid.SetDataBinding( null, "" );
            }
            else
            {
                this.checkOutButton.Enabled = true;
                this.checkInButton.Enabled = true;
                this.countOfItemsLabel.Enabled = true;

                ToggleControls();

                this.loanItemListGrid.Enabled = true;

                // The binding is restored only when a list exists and the grid has none, so
                // clearing the flag before Initialize binds nothing.
                if( this.listOfCollectionItemLoans != null && this.loanItemListGrid.DataSource == null )
                    this.loanItemListGrid.SetDataBinding( this.listOfCollectionItemLoans.DataSet, "" );
            }
        }

        #region Private helper methods
        private void New()
        {
            if( disabled || viewOnly )
                return;

        }

        /// <summary>
        /// Runs from a double-click and from the Edit menu item. The list refreshes after the
        /// dialog closes, whatever the user chose in it.
        /// </summary>
        private void Edit()
        {
            if( disabled || viewOnly )
                return;

            if( this.listOfCollectionItemLoans.Count < 1 )
                return;

            if( !( Security.MembershipRole.GetFieldAsBool( "AllowManageAllLoans" ) ||
                Security.MembershipRole.GetFieldAsBool( "AllowManageLoans" ) ) )
            {
                UI.ShowErrorDialog( "Your membership does not have permission to perform this action." );
            }
            else
            {
                // -1 means no row is selected, and then no form opens.
                this.IDOfSeletedRow = UI.GetIDColumnForBoundList( this.loanItemListGrid );
                if( this.IDOfSeletedRow != -1 )
                {
                    LoanDetailForm loanDetailForm = new LoanDetailForm( this.IDOfSeletedRow, true, this.mediaTypeOfCollectionItem ,false);
                    try
                    {
                        loanDetailForm.ShowDialog();
                        this.Refresh();
                    }
                    finally
                    {
                        if( loanDetailForm != null )
                            loanDetailForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Needs AllowManageAllLoans, a stricter check than the other actions. It runs from the
        /// button and from the Remove menu item, and deletes only after the user answers Yes.
        /// </summary>
        private void Remove()
        {
            if( disabled || viewOnly )
                return;

            if( this.listOfCollectionItemLoans.Count < 1 )
                return;

            if( !( Security.MembershipRole.GetFieldAsBool( "AllowManageAllLoans" ) ) )
            {
                UI.ShowErrorDialog( "Your membership does not have permission to perform this action." );
            }
            else
            {
                this.IDOfSeletedRow = UI.GetIDColumnForBoundList( this.loanItemListGrid );
                if( this.IDOfSeletedRow != -1 )
                {
                    StringList reasons = new StringList();
                    
                    //Confirm
                    if( UI.ShowQueryDialog( "This action will remove the record of this loan from the database.\r\nThis is only advisable if the entry was created in error.\r\nOtherwise, use check in and check out to manage loans.\r\n\r\nAre you sure you want to DELETE this loan?" ) == DialogResult.Yes )
                    {
                        // When this returns false the list has filled reasons, and that text is
                        // shown in the error dialog.
                        if( this.listOfCollectionItemLoans.Remove( this.IDOfSeletedRow, ref reasons ) )
                        {
                            Refresh();
                        }
                        else
                        {
                            UI.ShowErrorDialog( reasons.ToString() );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the item's ID from the list, not the selected grid row, so it works with no row
        /// selected.
        /// </summary>
        private void CheckOut()
        {
            if( disabled || viewOnly )
                return;

            if( !( Security.MembershipRole.GetFieldAsBool( "AllowManageAllLoans" ) ||
                Security.MembershipRole.GetFieldAsBool( "AllowManageLoans" ) ) )
            {
                UI.ShowErrorDialog( "Your membership does not have permission to perform this action." );
            }
            else
            {
                LoanDetailForm loanDetailForm = new LoanDetailForm( LE.Loan.LoanTypes.CheckOut, this.listOfCollectionItemLoans.CollectionItemID, this.mediaTypeOfCollectionItem ,false);
                try
                {
                    loanDetailForm.ShowDialog();
                    this.Refresh();
                }
                finally
                {
                    if( loanDetailForm != null )
                        loanDetailForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Works like CheckOut but opens the form for a check-in of the same item.
        /// </summary>
        private void CheckIn()
        {
            if( disabled || viewOnly )
                return;

            if( !( Security.MembershipRole.GetFieldAsBool( "AllowManageAllLoans" ) ||
                Security.MembershipRole.GetFieldAsBool( "AllowManageLoans" ) ) )
            {
                UI.ShowErrorDialog( "Your membership does not have permission to perform this action." );
            }
            else
            {
                LoanDetailForm loanDetailForm = new LoanDetailForm( LE.Loan.LoanTypes.CheckIn, this.listOfCollectionItemLoans.CollectionItemID, this.mediaTypeOfCollectionItem, false );
                try
                {
                    loanDetailForm.ShowDialog();
                    this.Refresh();
                }
                finally
                {
                    if( loanDetailForm != null )
                        loanDetailForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Has two paths. With AllowManageAllLoans it opens the reservation list for the item. With
        /// only AllowManageLoans it confirms and then creates one reservation for the current user.
        /// No Refresh follows, because the loan grid does not change.
        /// </summary>
        private void EditReservation()
        {
            if( disabled || viewOnly )
                return;

            if( !( Security.MembershipRole.GetFieldAsBool( "AllowManageAllLoans" ) ||
                Security.MembershipRole.GetFieldAsBool( "AllowManageLoans" ) ) )
            {
                UI.ShowErrorDialog( "Your membership does not have permission to perform this action." );
            }
            else
            {
                if( Security.MembershipRole.GetFieldAsBool( "AllowManageAllLoans" ) )
                {
                    LoanReservationListForm loanReservationListForm = new LoanReservationListForm( listOfCollectionItemLoans.CollectionItemID );
                    try
                    {
                        loanReservationListForm.ShowDialog();
                    }
                    finally
                    {
                        if( loanReservationListForm != null )
                            loanReservationListForm.Dispose();
                    }
                }
                else
                {
                    // Only a No answer cancels; any other result goes on to create the
                    // reservation.
                    if( UI.ShowQueryDialog( "Are you sure you want to add a reservation for this item?" ) == DialogResult.No )
                    {
                        return;
                    }

                    StringList reasons = new StringList();

                    // Create returns -1 on failure and puts the causes in reasons.
                    if( Reservation.Create( listOfCollectionItemLoans.CollectionItemID, Security.User.ID, ref reasons ) == -1 )
                        UI.ShowErrorDialog( reasons.ToString() );
                    else
                        UI.ShowMessageDialog( "A reservation for this item has been created." );
                }
            }
        }
        #endregion

    }
}
