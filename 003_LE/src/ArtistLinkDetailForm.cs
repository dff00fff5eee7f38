/*
 * Dialog that edits one artist-to-item link. One constructor builds a new link and the other loads
 * an existing one; both store the item's media and call Initialize. Initialize opens the role and
 * role type code lists for that media and binds them, plus the list index, to the link's fields.
 * The artist is either picked through ArtistListForm or typed and resolved by NewArtist, which
 * looks it up and, after confirmation, adds it. OK runs Save, which creates a typed but unlinked
 * artist, validates, pushes the role texts and a default role type into the link and saves it;
 * Cancel removes a link that reports NewlyCreated.
 */
using System;
using System.Windows.Forms;


namespace LE
{
  /// <summary>
  /// This form is for editing an artist / collection item link, within ItemDetailForm.  
  /// </summary>
  public partial class ArtistLinkDetailForm : System.Windows.Forms.Form
  {
    /// The artist link that is being displayed on this form
    private ArtistLink artistLink;

    /// Items media type of the item.
    private Media mediaTypeOfCollectionuItem;

    private CodeList listOfRoles;

    private CodeList listOfRoleTypes;

    /// <summary>
    /// Reads artistLink, which only the constructors taking arguments assign; on a form built with
    /// the parameterless constructor it is still null.
    /// </summary>
    public int ID {
      get {
        return artistLink.ID;
      }
    }

    private System.Windows.Forms.Label artistLabel;
    private System.Windows.Forms.Label roleLabel;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button OKButton;
    private System.Windows.Forms.GroupBox div1Box;
    private System.Windows.Forms.PictureBox headerPictureBox;
    private Janus.Windows.EditControls.UIButton pickArtistButton;
    private Janus.Windows.GridEX.EditControls.EditBox artistNameTextBox;
    private ComboBoxControl artistRoleComboBoxControl;
    private System.Windows.Forms.Label roleTypeLabel;
    private ComboBoxControl artistRoleTypeComboBoxControl;
    private Janus.Windows.GridEX.EditControls.NumericEditBox indexTextBox;
    private System.Windows.Forms.Label indexLabel;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Label indexOrderLabel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;

    public ArtistLinkDetailForm() {

      InitializeComponent();
    }

    /// This constructor is used when adding a new ArtistLink to a new or
    /// existing CollectionItem.
    public ArtistLinkDetailForm( int artistID, int collectionItemID, 
      ArtistLink.ArtistTypes artistType, Media media ) : this() {

      artistLink = new ArtistLink( artistID, collectionItemID, -1, artistType );
      
      // The media must be stored before Initialize, because Open reads it to pick the PRINT layout
      // and to filter both code lists.
      mediaTypeOfCollectionuItem = media;
      Initialize();
    }

    /// This constructor is used when editing an existing ArtistLink.
    public ArtistLinkDetailForm( int ID, Media media ) : this() {

      artistLink = new ArtistLink( ID );
      
      mediaTypeOfCollectionuItem = media;
      Initialize();
    }

    private void pickArtistButton_Click(object sender, System.EventArgs e) {
      EditArtists();
    }

    private void artistTextBox_Leave(object sender, System.EventArgs e) {
      // Only an emptied box is refilled: GetArtistName restores the linked artist's name, so
      // clearing the text does not unlink the artist, while any other text is left for NewArtist
      // or Save to resolve.
      if( artistNameTextBox.Text.Trim() == string.Empty ) {
        GetArtistName();
      }
    }

    private void artistTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
      // Return resolves the typed name at once instead of waiting for OK.
      if( e.KeyCode == Keys.Return ) {
        NewArtist();
      }
    }

    private void OKButton_Click(object sender, System.EventArgs e) {
      Save();
    }

    private void cancelButton_Click(object sender, System.EventArgs e) {
      Cancel();
    }

    private void editGroupButton_Click(object sender, System.EventArgs e) {
      EditRoles();
    }

    private void artistRolesComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
      if( e.KeyCode == Keys.Delete ) {
        RemoveRole();
      }
    }

    private void Initialize() {

      // ShowBusy(false) sits in finally so a failing Open does not leave the busy indicator
      // showing.
      try {
        this.Text = "Artist Link";

        UI.ShowBusy( true );

        Open();
      }
      finally {
        UI.ShowBusy( false );
      }
    }

    /// Opens the collections of rolse based on this new artist link
    /// and the type of media the artist is related to.
    private void Open() {
      // For media named PRINT the role type label and combo are disabled, yet the role type list
      // is still opened and bound below.
      if( mediaTypeOfCollectionuItem.Name == "PRINT" ) {
        roleTypeLabel.Enabled = false;
        artistRoleTypeComboBoxControl.Enabled = false;
      }

      // Each code list is opened for this media and bound with Description as the shown text and
      // ID as the value, so a selection flows into the link's RoleID or RoleTypeID field.
      listOfRoles = new CodeList( Code.CodeTypes.Role, mediaTypeOfCollectionuItem );
      listOfRoles.Open();
      UI.BindToControl( listOfRoles, "Description", "ID", artistLink, "RoleID", artistRoleComboBoxControl );

      listOfRoleTypes = new CodeList( Code.CodeTypes.RoleType, mediaTypeOfCollectionuItem );
      listOfRoleTypes.Open();
      UI.BindToControl( listOfRoleTypes, "Description", "ID", artistLink, "RoleTypeID", artistRoleTypeComboBoxControl );

      UI.BindToControl( artistLink, "IndexInList", indexTextBox );

      // Runs last so the artist box is filled after the bindings; a new link whose ArtistID is -1
      // leaves the box empty.
      GetArtistName();
    }

    /// Saves any changes to the ArtistLink fields.
    private void Save() {
      StringList listOfErrors;

      // Check to see if the artist exists if not create one off the bat.
      if( artistLink.GetFieldAsInt("ArtistID") == -1 && ( artistNameTextBox.Text.Trim() != string.Empty ) ) {
        NewArtist();
      }

      listOfErrors = new StringList();

      if( ! artistLink.Validate( ref listOfErrors ) ) {
        UI.ShowErrorDialog( "Changes cannot be saved due to errors on this form." + "\r" + "\r" + listOfErrors.Text );
        // The OK button carries no DialogResult; None here keeps the dialog open
        // for the user to correct the listed errors.
        DialogResult = DialogResult.None;
      }
      else {
        try {
          UI.ShowBusy( true );

          // Gets the role from the 'artistRoleComboBoxControl' combo box and passes it to 
          // the artist link so it can save it (adding the role if required).
          artistLink.UpdateRole( mediaTypeOfCollectionuItem, artistRoleComboBoxControl.Text );

          // Gets the role TYPEfrom the 'artistRoleTypeComboBoxControl' combo box and passes it to the 
          // artist link so it can save it (adding the role if required).
          artistLink.UpdateRoleType( mediaTypeOfCollectionuItem, artistRoleTypeComboBoxControl.Text );

          // If this artistlink has no Role Type and it has an artist role, we can find the 
          // most appropriate role type from the link between roles and role types.
          UpdateRoleTypeFromRole();
          
          artistLink.Save( ref listOfErrors );
        }
        finally {
          UI.ShowBusy( false );
        }

        if( listOfErrors.Text.Trim() != string.Empty ) {
          UI.ShowErrorDialog( "Changes cannot be saved due to errors on this form." + "\r" + "\r" + listOfErrors.Text );
          DialogResult = DialogResult.None;
        }
        else {
          DialogResult = DialogResult.OK;
        }
      }
    }

    /// Cleans up after no changes are to be made to the ArtistLink.
    private void Cancel() {

      // A link that reports NewlyCreated is removed, so a cancelled add leaves no link behind; an
      // existing link is not removed.
      if( artistLink.NewlyCreated ) {
        artistLink.Remove( true );
      }
    }

    private void GetArtistName() {
      int artistID = artistLink.GetFieldAsInt("ArtistID");
      
      // -1 marks a link with no artist yet, and the text box is then left unchanged; the Artist is
      // disposed in finally even if reading FullName throws.
      if( artistID != -1 ) {
        Artist artist = new Artist( artistID );

        try {
          artistNameTextBox.Text = artist.FullName;
        }
        finally {
          if( artist != null )
            artist.Dispose();
        }
      }
    }

    private void EditArtists() {
      int ID = artistLink.GetFieldAsInt( "ArtistID" );

      // The list opens on the current artist; only an OK result replaces ArtistID with the picked
      // one and reloads the shown name.
      ArtistListForm listForm = new ArtistListForm( ID, mediaTypeOfCollectionuItem );

      try {
        if( listForm.ShowDialog() == DialogResult.OK ) {
          artistLink.SetFieldValue( "ArtistID", listForm.ID );
          GetArtistName();
        }
      }
      finally {
        if( listForm != null )
          listForm.Dispose();
      }
    }

    /// Checks to see if the text entered already exists. If it does, associates that artist with
    /// this link; otherwise asks whether a new artist should be created.
    private void NewArtist() {
      string firstName, lastName, nickname;
      int existingArtistID;

      // Blank text does nothing, so pressing Return in an empty box, or saving without a name,
      // never creates an artist.
      if( artistNameTextBox.Text.Trim() == string.Empty )
        return;
        
      firstName = "";
      lastName = "";
      nickname = "";
      // DoesArtistExist returns an existing artist's ID or -1 and fills the name parts through the
      // ref arguments; those parts are used only to word the confirmation prompt, last name first.
      existingArtistID = Artist.DoesArtistExist( artistNameTextBox.Text, ref firstName, ref lastName, ref nickname );
      
      if( existingArtistID == -1 ) {
        // Declining the prompt returns without touching the link or the text box.
        if( UI.ShowQueryDialog( String.Format( "Do you want to create a new artist '{0} {1}'?", 
          lastName, firstName ) ) != DialogResult.Yes )
          return;
      }

      // GetOrAddArtist receives the raw text plus the current role text and media; its returned ID
      // becomes ArtistID, and the shown name is then reloaded from the stored artist.
      int artistID = Artist.GetOrAddArtist( artistNameTextBox.Text, artistRoleComboBoxControl.Text, mediaTypeOfCollectionuItem );
      artistLink.SetFieldValue( "ArtistID", artistID );
      GetArtistName();
      // set focus to artist name text box
      artistNameTextBox.Focus();
    }

    /// Refreshes the collection of Role codes for this artist and then binds it to its 
    /// corresponding control.  The contents of the control is frist cleared and then refreshed.
    private void RefreshRole() {
      listOfRoles.Refresh();
      UI.BindToControl( listOfRoles, "Description", "ID", artistLink, "RoleID", artistRoleComboBoxControl );
    }

    /// Gets the value from the control and places it into the links field.
    /// Forces the control to update.
    private void UpdateRole() {
      UI.UpdateBoundControl( artistRoleComboBoxControl );
    }

    /// Clears the SelectedIndex property, removing the value from the dropdown control,
    /// and then updates the bound field.
    private void RemoveRole() {
      UI.ClearSelectionForBoundComboControl( artistRoleComboBoxControl );
      UpdateRole();
    }

    /// Invoke the CodeListForm form so that the user can edit the list of roles.
    private void EditRoles() {
      bool wasReadOnly = artistRoleComboBoxControl.ReadOnly;
      artistRoleComboBoxControl.ReadOnly = true;
      // The code list editor opens on the link's current RoleID.
      int ID = artistLink.GetFieldAsInt( "RoleID" );
      CodeListForm listForm = new CodeListForm( Code.CodeTypes.Role, ID, mediaTypeOfCollectionuItem );

      try {

        DialogResult result = listForm.ShowDialog();
        // The list is reloaded and rebound whatever the dialog result, so the combo shows the
        // editor's current codes.
        RefreshRole();

        // SelectedRowID -1 means no row was picked, and the link then keeps its previous RoleID.
        if( result == DialogResult.OK && listForm.SelectedRowID != -1 ) {
          // Set the field value so we can track the edit to the parent..
          artistLink.SetFieldValue( "RoleID", listForm.SelectedRowID );
        }
        UpdateRole();
      }
      finally {
        artistRoleComboBoxControl.ReadOnly = wasReadOnly;
        if( listForm != null )
          listForm.Dispose();     
      }
    }

    /// Associate the right role type and role for this artist (if there is a role associated), according to the artistroletypelookup table.
    private void UpdateRoleTypeFromRole() {
      int roleTypeID, roleID;

      // Worked case: RoleTypeID 0, RoleID 4 and a default role type of 2 for that role set
      // RoleTypeID to 2; a RoleTypeID above zero, a RoleID below 1 or no default leaves the link
      // unchanged.
      roleTypeID = artistLink.GetFieldAsInt("RoleTypeID");
      if( roleTypeID > 0 ) {
        // a role type was already selected: do nothing
        return;
      }

      roleID = artistLink.GetFieldAsInt("RoleID");
      if( roleID < 1 ) {
        // there is no role type and no artist role: do nothing
        return;
      }
      // A value below 1 from GetDefaultRoleTypeForRole is treated as no linked type.
      roleTypeID = artistLink.GetDefaultRoleTypeForRole(roleID);
      if( roleTypeID < 1 ) {
        // this role has no role type linked to it: nothing to do
        return;
      }

      artistLink.SetFieldValue("RoleTypeID", roleTypeID);
      UpdateRoleType();
    }

    /// Refreshes the collection of Role Type codes for this artist and then binds it to its 
    /// corresponding control.  The contents of the control is frist cleared and then refreshed.
    private void RefreshRoleTypes() {
      listOfRoleTypes.Refresh();
      UI.BindToControl( listOfRoleTypes, "Description", "ID", artistLink, "RoleTypeID", artistRoleTypeComboBoxControl );
    }

    /// Gets the value from the control and places it into the links field.
    /// Forces the control to update.
    private void UpdateRoleType() {
      UI.UpdateBoundControl( artistRoleTypeComboBoxControl );
    }

    /// Clears the SelectedIndex property of the 'Role Types' control.  The control is not
    /// actually updated until UpdateRoleType() is invoked.
    private void RemoveRoleType() {
      UI.ClearSelectionForBoundComboControl( artistRoleTypeComboBoxControl );
    }

    /// Invoke the CodeListForm form so that the user can edit the list of role types.
    private void EditRolesTypes() {
      artistRoleTypeComboBoxControl.ReadOnly = true;
      // The editor opens on the link's current RoleTypeID; as with roles, the list is rebound
      // after any result, and only an OK with a selected row replaces RoleTypeID.
      int ID = artistLink.GetFieldAsInt( "RoleTypeID" );
      CodeListForm listForm = new CodeListForm( Code.CodeTypes.RoleType, ID, mediaTypeOfCollectionuItem );

      try {

        DialogResult result = listForm.ShowDialog();
        RefreshRoleTypes();

        if( result == DialogResult.OK && listForm.SelectedRowID != -1 ) {
          // Set the field value so we can track the edit to the parent..
          artistLink.SetFieldValue( "RoleTypeID", listForm.SelectedRowID );
        }
        
        UpdateRoleType();
      }
      finally {
        if( listForm != null )
          listForm.Dispose();      
      }
    }

    /// <summary>
    /// Running on Leave fills in a default type as soon as the user moves off the role combo; Save
    /// runs the same check again.
    /// </summary>
    private void artistRoleComboBoxControl_Leave(object sender, System.EventArgs e) {
      // Associate the right role type and role for this artist (if there is a role associated), according to the artistroletypelookup table.
      UpdateRoleTypeFromRole();
    }
  }
}
