/*
 * A modal dialog that edits one content entry of a movie, held in collectionItemContent, either
 * loaded by its own ID or built for a parent collection item. The constructors run
 * InitializeComponent, then Initialize, which sets up spell checking and calls Open to bind every
 * entity field to a control. Open also sets mediaTypeOfItem, which the list controls, the user
 * code lists, Save and CreateCopy read later. The type combo box and the two user pick combo boxes
 * share one pattern: edit through a code list dialog, reload and rebind the list, then set the
 * entity field. OK, prior and next all go through Save, and Cancel drops a newly created entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemForMovieContentDetailForm : CollectionItemContentDetailForm
	{
		private System.Windows.Forms.TabControl contentTab;
		private System.Windows.Forms.TabPage detailsTabPage;
		private PictureDetailControl pictureDetailControl;
		private System.Windows.Forms.Label ratingLabel;
		private Keyoti.RapidSpell.AYTTextBox titleTextBox;
		private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label summaryLabel;
    private System.Windows.Forms.Label runningTimeLabel;
    private RatingControl ratingControl;
    private System.Windows.Forms.Label typeLabel;
    private Keyoti.RapidSpell.AYTTextBox summaryTextBox;
		private Janus.Windows.GridEX.EditControls.NumericEditBox indexTextBox;
    private ComboBoxControl typeComboBoxControl;
    private System.Windows.Forms.Label indexLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
    private TimePickerControl runningTimePickerControl;
    private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
    private System.Windows.Forms.Button priorItemButton;
    private System.Windows.Forms.Button nextItemButton;
    private System.Windows.Forms.TabPage artistsTabPage;
    private System.Windows.Forms.TabPage notesTabPage;
    private System.Windows.Forms.TabPage documentsTabPage;
    private System.Windows.Forms.TabPage userTabPage;
    private ArtistListForItemControl artistListForItemControl;
    private Keyoti.RapidSpell.AYTTextBox notesTextBox;
    private DocumentLinkListControl documentLinkListControl;
    private CheckboxControl userCheck2;
    private CheckboxControl userCheck1;
    private System.Windows.Forms.Label UserCheck2Label;
    private System.Windows.Forms.Label UserCheck1Label;
    private System.Windows.Forms.Label UserDate2Label;
    private System.Windows.Forms.Label UserDate1Label;
    private DatePickerControl userDate2;
    private DatePickerControl userDate1;
    private TextBoxControl userText2;
    private TextBoxControl userText1;
    private NumericTextBoxControl userNumber2;
    private NumericTextBoxControl userNumber1;
    private System.Windows.Forms.Label UserText2Label;
    private System.Windows.Forms.Label UserText1Label;
    private System.Windows.Forms.Label UserNumber2Label;
    private System.Windows.Forms.Label UserNumber1Label;
    private ComboBoxControl userPick2ComboBoxControl;
    private System.Windows.Forms.Label UserPick2Label;
    private ComboBoxControl userPick1ComboBoxControl;
    private System.Windows.Forms.Label UserPick1Label;
    private System.Windows.Forms.TabPage charactersTabPage;
    private CharacterListForItemControl characterListForItemControl;
    private System.Windows.Forms.LinkLabel createCopyLabel;

    /// <summary>
    /// The single entity that every binding, list control and save call in this form works on. It
    /// is created in a constructor and disposed in Dispose, so it must be set before Initialize
    /// runs.
    /// </summary>
    private CollectionItemContent collectionItemContent;
    /// <summary>
    /// Assigned in Open rather than in a constructor, so it is null until Open has run. It is then
    /// passed to the artist and character lists, the user code lists, UpdateContentType and the
    /// copy dialog.
    /// </summary>
    private Media mediaTypeOfItem;
    #region Components
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors and destructor
		public CollectionItemForMovieContentDetailForm ()
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent ();
		}

    /// <summary>
    /// Builds the entry from the parent item's ID and media type, with -1 as the third argument,
    /// then binds it through Initialize.
    /// </summary>
    public CollectionItemForMovieContentDetailForm (int ID, int collectionItemID, Media mediaType) : this ()
    {
      collectionItemContent = new CollectionItemContent (collectionItemID, mediaType, -1);

      Initialize ();
    }

    /// <summary>
    /// Loads the existing entry whose ID is given and binds it through Initialize.
    /// </summary>
    public CollectionItemForMovieContentDetailForm (int ID, Media mediaType) : this ()
    {
      collectionItemContent    = new CollectionItemContent (ID, mediaType);

      Initialize ();
    }

		#endregion

    #region Tear down
    /// <summary>
    /// When disposing, disposes the designer components first, then the entity, then clears this
    /// form's data bindings; only then does the base form dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose ();
      }

      if (disposing)
      {
        if (collectionItemContent != null)
          collectionItemContent.Dispose ();

        UI.ClearDataBindings (this);
      }

      base.Dispose(disposing);

    }
    #endregion

    #region Properties
    /// <summary>
    /// Reads straight through to the entity, so it has no value before a constructor has created
    /// collectionItemContent.
    /// </summary>
    public int ID
    {
      get {return collectionItemContent.ID;}
    }
    #endregion

    #region UI handling
    /// <summary>
    /// Runs once the form is first displayed, so the type selector gets focus ahead of the other
    /// tab-order controls.
    /// </summary>
    private void CollectionItemForMovieContentDetailForm_Shown(object sender, System.EventArgs e)
    {
      typeComboBoxControl.Focus ();
    }

    /// <summary>
    /// closeAction is set before Save. When Save succeeds it sets DialogResult to OK and the dialog
    /// closes with this value already in place. When validation fails, the dialog stays open.
    /// </summary>
    private void priorItemButton_Click(object sender, System.EventArgs e)
    {
      closeAction = CloseAction.LastItem;

      Save ();
    }

    private void nextItemButton_Click(object sender, System.EventArgs e)
    {
      closeAction = CloseAction.NextItem;

      Save ();
    }

    private void createCopyLabel_Click(object sender, System.EventArgs e)
    {
        CreateCopy();
    }

    /// <summary>
    /// Save sets DialogResult to OK, which closes the form, or to None on validation errors to
    /// keep the form open.
    /// </summary>
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      Save ();
    }

    /// <summary>
    /// The designer gives this button DialogResult.Cancel, so the form closes after Cancel runs.
    /// </summary>
    private void cancelButton_Click(object sender, System.EventArgs e)
    {
      Cancel ();
    }

    /// <summary>
    /// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
    /// the Cancel button.
    /// </summary>
    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      if (DialogResult != DialogResult.OK) Cancel();
      base.OnFormClosed(e);
    }
    #endregion

    #region Initialization and loading
    #region Initialize
    /// <summary>
    /// The busy indicator is cleared in finally, so it goes away even if Open throws. Spell
    /// checking covers only the title and summary boxes, and it uses the user dictionary only when
    /// that file exists. A newly created entry has prior and next stepping disabled.
    /// </summary>
    private void Initialize ()
    {
      try
      {
        this.Text    = "Content Details";

        UI.ShowBusy (true);

        if (Setting.User.UseSpellChecking)
        {
          if (Helper.DoesFileExist (Helper.GetUserDictionaryFilePath ()))
            rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath ();

          rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] {titleTextBox, summaryTextBox};			
        }
        else
          rapidSpell.TextComponents = null;

        if (collectionItemContent.NewlyCreated)
        {
          priorItemButton.Enabled  = false;
          nextItemButton.Enabled   = false;
        }

        Open ();
      }
      finally
      {
        UI.ShowBusy (false);
      }
    }
    #endregion
    #region Open
    /// <summary>
    /// Must run after collectionItemContent exists. mediaTypeOfItem is set first because the artist
    /// and character list controls take it. Each combo binding shows Description and stores ID in
    /// the named entity field.
    /// </summary>
    private void Open ()
    {
      mediaTypeOfItem = new Media ("MOVIE");

      pictureDetailControl.Initialize (collectionItemContent.ID, Picture.PictureTypes.Content);

      UI.BindToControl (collectionItemContent.ListOfContentTypes, "Description", "ID", collectionItemContent, "ContentTypeID", typeComboBoxControl);
      UI.BindToControl (collectionItemContent,       "IndexInItem",    indexTextBox);

      UI.BindToControl (collectionItemContent, "Title",          titleTextBox);
      UI.BindToControl (collectionItemContent, "Summary",        summaryTextBox);
      UI.BindToControl (collectionItemContent, "RunningTime",    runningTimePickerControl);
      UI.BindToControl (collectionItemContent, "Rating",         ratingControl);
      artistListForItemControl.Initialize (collectionItemContent.ListOfLinkedArtists, ArtistLink.ArtistTypes.CollectionItemContent, mediaTypeOfItem);
      characterListForItemControl.Initialize (collectionItemContent.ListOfLinkedCharacters, CharacterLink.CharacterTypes.CollectionItemContent, mediaTypeOfItem);

      UI.BindToControl (collectionItemContent, "Notes", notesTextBox);

      documentLinkListControl.Initialize (collectionItemContent.ListOfDocuments, DocumentLink.DocumentTypes.CollectionItemContent);

      // User tab
      UI.BindToControl (collectionItemContent, "UserNumber1",        userNumber1);
      UI.BindToControl (collectionItemContent, "UserNumber2",        userNumber2);
      UI.BindToControl (collectionItemContent, "UserText1",          userText1);
      UI.BindToControl (collectionItemContent, "UserText2",          userText2);
      UI.BindToControl (collectionItemContent.ListOfUser1Contents, "Description", "ID", collectionItemContent, "UserPick1ID", userPick1ComboBoxControl);
      UI.BindToControl (collectionItemContent.ListOfUser2Contents, "Description", "ID", collectionItemContent, "UserPick2ID", userPick2ComboBoxControl);
      UI.BindToControl (collectionItemContent, "UserDate1",          userDate1);
      UI.BindToControl (collectionItemContent, "UserDate2",          userDate2);
      UI.BindToControl (collectionItemContent, "UserCheck1",         userCheck1);
      UI.BindToControl (collectionItemContent, "UserCheck2",         userCheck2);
    }
    #endregion
    #endregion
    #region Hooking into controls
    #region ContentType
    /// <summary>
    /// Reloads the content type list and rebinds the combo box, so codes added or changed in the
    /// code list dialog appear in it.
    /// </summary>
    private void RefreshContentType ()
    {
      collectionItemContent.ListOfContentTypes.Refresh ();
      UI.BindToControl (collectionItemContent.ListOfContentTypes, "Description", "ID", collectionItemContent, "ContentTypeID", typeComboBoxControl);
    }

    private void UpdateContentType ()
    {
      UI.UpdateBoundControl (typeComboBoxControl);
    }
    /// <summary>
    /// Clears the selection and then pushes the empty selection into ContentTypeID.
    /// </summary>
    private void RemoveContentType ()
    {
      UI.ClearSelectionForBoundComboControl (typeComboBoxControl);

      UpdateContentType ();   // Set underlying field for item.
    }

    /// <summary>
    /// Opens the code list positioned on the current ContentTypeID. The list is refreshed before
    /// the field is set, so a newly added code is present in the combo box. The field changes only
    /// on OK with a selected row (SelectedRowID not -1); otherwise the previous ID stays. This
    /// dialog is given MediaTypeOfParentItem, while the user code lists get mediaTypeOfItem.
    /// </summary>
    private void EditContentType ()
    {
      typeComboBoxControl.ReadOnly = true;

      int itemContentTypeID = collectionItemContent.GetFieldAsInt ("ContentTypeID");

      using (CodeListForm theDialog = new CodeListForm (Code.CodeTypes.ContentType, itemContentTypeID, collectionItemContent.MediaTypeOfParentItem))
      {
        DialogResult result   = theDialog.ShowDialog ();
					      
        RefreshContentType ();

        if (result == DialogResult.OK && theDialog.SelectedRowID != -1)
          collectionItemContent.SetFieldValue ("ContentTypeID", theDialog.SelectedRowID);

        UpdateContentType ();
      }
    }
    #endregion

    #region User content #1
    private void RefreshUser1Content ()
    {
      collectionItemContent.ListOfUser1Contents.Refresh ();
      UI.BindToControl (collectionItemContent.ListOfUser1Contents, "Description", "ID", collectionItemContent, "UserPick1ID", userPick1ComboBoxControl);
    }

    private void UpdateUser1Content ()
    {
      UI.UpdateBoundControl (userPick1ComboBoxControl);
    }

    private void RemoveUser1Content ()
    {
      UI.ClearSelectionForBoundComboControl (userPick1ComboBoxControl);

      UpdateUser1Content ();   // Set underlying field for item.
    }

    /// <summary>
    /// Same flow as EditContentType, using the UserContent1 code type and the UserPick1ID field.
    /// </summary>
    private void EditUser1Content ()
    {
      userPick1ComboBoxControl.ReadOnly = true;

      int itemContentUserContentID = collectionItemContent.GetFieldAsInt ("UserPick1ID");

      using (CodeListForm theDialog = new CodeListForm (Code.CodeTypes.UserContent1, itemContentUserContentID, mediaTypeOfItem))
      {
        DialogResult result   = theDialog.ShowDialog ();
					      
        RefreshUser1Content ();

        if (result == DialogResult.OK && theDialog.SelectedRowID != -1)
          collectionItemContent.SetFieldValue ("UserPick1ID", theDialog.SelectedRowID);

        UpdateUser1Content ();
      }
    }
    #endregion
    #region User content #2
    private void RefreshUser2Content ()
    {
      collectionItemContent.ListOfUser2Contents.Refresh ();
      UI.BindToControl (collectionItemContent.ListOfUser2Contents, "Description", "ID", collectionItemContent, "UserPick2ID", userPick2ComboBoxControl);
    }

    private void UpdateUser2Content ()
    {
      UI.UpdateBoundControl (userPick2ComboBoxControl);
    }

    private void RemoveUser2Content ()
    {
      UI.ClearSelectionForBoundComboControl (userPick2ComboBoxControl);

      UpdateUser2Content ();   // Set underlying field for item.
    }

    /// <summary>
    /// Same flow as EditUser1Content, using the UserContent2 code type and the UserPick2ID field.
    /// </summary>
    private void EditUser2Content ()
    {
      userPick2ComboBoxControl.ReadOnly = true;

      int itemContentUserContentID = collectionItemContent.GetFieldAsInt ("UserPick2ID");

      using (CodeListForm theDialog = new CodeListForm (Code.CodeTypes.UserContent2, itemContentUserContentID, mediaTypeOfItem))
      {
        DialogResult result   = theDialog.ShowDialog ();
					      
        RefreshUser2Content ();

        if (result == DialogResult.OK && theDialog.SelectedRowID != -1)
          collectionItemContent.SetFieldValue ("UserPick2ID", theDialog.SelectedRowID);

        UpdateUser2Content ();
      }
    }
    #endregion
    #endregion
				#region Save and cancel
				#region Save
		/// <summary>
		/// Validation runs before anything is written. On failure the collected messages are shown,
		/// the dialog stays open, and nothing is saved. After that, the type and the two user picks
		/// are updated from the combo boxes' displayed text, and then the entity is saved. If any
		/// of these calls throws, the finally block still clears the busy indicator and
		/// DialogResult is never set to OK.
		/// </summary>
		private void Save ()
    {
      StringList  errors = new StringList ();

      if (!collectionItemContent.Validate (ref errors))
      {
        UI.ShowErrorDialog ("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);

        this.DialogResult = DialogResult.None;

        return;
      }

      bool saved = false;
      try
      {
        UI.ShowBusy (true);

        UI.SuspendBinding (typeComboBoxControl);	// Stop propagating changes through the entity hierarchy.

        // Update the cell item's content type ...
        collectionItemContent.UpdateContentType (typeComboBoxControl.Text, mediaTypeOfItem);
        // Update the cell item's user content type #1 ...
        collectionItemContent.UpdateUser1Content (userPick1ComboBoxControl.Text);
        // Update the cell item's user content type #2 ..
        collectionItemContent.UpdateUser2Content (userPick2ComboBoxControl.Text);

        // The errors list filled by Validate is passed on and reused here.
        saved = collectionItemContent.Save (ref errors);
      }
      finally
      {
        UI.ShowBusy (false);
      }

      // A failed save shows its errors and keeps the dialog open.
      if (!saved)
      {
        UI.ShowErrorDialog ("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);

        this.DialogResult = DialogResult.None;

        return;
      }

      // Setting DialogResult closes the modal dialog. The prior and next buttons depend on this to
      // leave the form once they have set closeAction.
      DialogResult = DialogResult.OK;
    }
		#endregion
		#region Cancel
    /// <summary>
    /// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
    /// </summary>
    private bool cancelled;

    /// <summary>
    /// Only a newly created entry is removed. Edits to an existing entry are discarded simply
    /// because Save is never called.
    /// </summary>
    private void Cancel ()
    {
      if (cancelled) return;
      cancelled = true;
      if (collectionItemContent.NewlyCreated)
        collectionItemContent.Remove ();
    }
	  #endregion	// Cancel
    /// <summary>
    /// Passes the entry's ID and the movie media type to the copy dialog. The dialog's result is
    /// ignored, and this form's entity is not reloaded afterwards.
    /// </summary>
    private void CreateCopy()
    {
        using (CollectionItemContentCopyForm theDialog = new CollectionItemContentCopyForm(ID, mediaTypeOfItem))
        {
            theDialog.ShowDialog();
        }
    }
		#endregion	// Save and cancel

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker2 = new Keyoti.RapidSpell.RapidSpellChecker();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemForMovieContentDetailForm));
            this.contentTab = new System.Windows.Forms.TabControl();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.runningTimePickerControl = new TimePickerControl();
            this.pictureDetailControl = new PictureDetailControl();
            this.ratingLabel = new System.Windows.Forms.Label();
            this.titleTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.runningTimeLabel = new System.Windows.Forms.Label();
            this.ratingControl = new RatingControl();
            this.typeLabel = new System.Windows.Forms.Label();
            this.summaryTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.indexTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.typeComboBoxControl = new ComboBoxControl();
            this.indexLabel = new System.Windows.Forms.Label();
            this.artistsTabPage = new System.Windows.Forms.TabPage();
            this.artistListForItemControl = new ArtistListForItemControl();
            this.charactersTabPage = new System.Windows.Forms.TabPage();
            this.characterListForItemControl = new CharacterListForItemControl();
            this.notesTabPage = new System.Windows.Forms.TabPage();
            this.notesTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.documentsTabPage = new System.Windows.Forms.TabPage();
            this.documentLinkListControl = new DocumentLinkListControl();
            this.userTabPage = new System.Windows.Forms.TabPage();
            this.userCheck2 = new CheckboxControl();
            this.userCheck1 = new CheckboxControl();
            this.UserCheck2Label = new System.Windows.Forms.Label();
            this.UserCheck1Label = new System.Windows.Forms.Label();
            this.UserDate2Label = new System.Windows.Forms.Label();
            this.UserDate1Label = new System.Windows.Forms.Label();
            this.userDate2 = new DatePickerControl();
            this.userDate1 = new DatePickerControl();
            this.userText2 = new TextBoxControl();
            this.userText1 = new TextBoxControl();
            this.userNumber2 = new NumericTextBoxControl();
            this.userNumber1 = new NumericTextBoxControl();
            this.UserText2Label = new System.Windows.Forms.Label();
            this.UserText1Label = new System.Windows.Forms.Label();
            this.UserNumber2Label = new System.Windows.Forms.Label();
            this.UserNumber1Label = new System.Windows.Forms.Label();
            this.userPick2ComboBoxControl = new ComboBoxControl();
            this.UserPick2Label = new System.Windows.Forms.Label();
            this.userPick1ComboBoxControl = new ComboBoxControl();
            this.UserPick1Label = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.priorItemButton = new System.Windows.Forms.Button();
            this.nextItemButton = new System.Windows.Forms.Button();
            this.createCopyLabel = new System.Windows.Forms.LinkLabel();
            this.contentTab.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            this.artistsTabPage.SuspendLayout();
            this.charactersTabPage.SuspendLayout();
            this.notesTabPage.SuspendLayout();
            this.documentsTabPage.SuspendLayout();
            this.userTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentTab
            // 
            this.contentTab.Controls.Add(this.detailsTabPage);
            this.contentTab.Controls.Add(this.artistsTabPage);
            this.contentTab.Controls.Add(this.charactersTabPage);
            this.contentTab.Controls.Add(this.notesTabPage);
            this.contentTab.Controls.Add(this.documentsTabPage);
            this.contentTab.Controls.Add(this.userTabPage);
            this.contentTab.Location = new System.Drawing.Point(16, 16);
            this.contentTab.Name = "contentTab";
            this.contentTab.SelectedIndex = 0;
            this.contentTab.Size = new System.Drawing.Size(446, 377);
            this.contentTab.TabIndex = 0;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Controls.Add(this.createCopyLabel);
            this.detailsTabPage.Controls.Add(this.runningTimePickerControl);
            this.detailsTabPage.Controls.Add(this.pictureDetailControl);
            this.detailsTabPage.Controls.Add(this.ratingLabel);
            this.detailsTabPage.Controls.Add(this.titleTextBox);
            this.detailsTabPage.Controls.Add(this.titleLabel);
            this.detailsTabPage.Controls.Add(this.summaryLabel);
            this.detailsTabPage.Controls.Add(this.runningTimeLabel);
            this.detailsTabPage.Controls.Add(this.ratingControl);
            this.detailsTabPage.Controls.Add(this.typeLabel);
            this.detailsTabPage.Controls.Add(this.summaryTextBox);
            this.detailsTabPage.Controls.Add(this.indexTextBox);
            this.detailsTabPage.Controls.Add(this.typeComboBoxControl);
            this.detailsTabPage.Controls.Add(this.indexLabel);
            this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
            this.detailsTabPage.Name = "detailsTabPage";
            this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.detailsTabPage.Size = new System.Drawing.Size(438, 351);
            this.detailsTabPage.TabIndex = 0;
            this.detailsTabPage.Text = "Details";
            this.detailsTabPage.UseVisualStyleBackColor = true;
            // 
            // runningTimePickerControl
            // 
            this.runningTimePickerControl.BackColor = System.Drawing.Color.Transparent;
            this.runningTimePickerControl.Disabled = false;
            this.runningTimePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.runningTimePickerControl.IsDesigning = false;
            this.runningTimePickerControl.Location = new System.Drawing.Point(14, 310);
            this.runningTimePickerControl.Name = "runningTimePickerControl";
            this.runningTimePickerControl.Ordinal = 0;
            this.runningTimePickerControl.Size = new System.Drawing.Size(103, 27);
            this.runningTimePickerControl.TabIndex = 229;
            // 
            // pictureDetailControl
            // 
            this.pictureDetailControl.BackColor = System.Drawing.Color.Transparent;
            this.pictureDetailControl.Disabled = false;
            this.pictureDetailControl.DocumentType = DocumentLink.DocumentTypes.Artist;
            this.pictureDetailControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pictureDetailControl.IsDesigning = false;
            this.pictureDetailControl.IsModified = false;
            this.pictureDetailControl.Location = new System.Drawing.Point(11, 20);
            this.pictureDetailControl.Name = "pictureDetailControl";
            this.pictureDetailControl.Size = new System.Drawing.Size(97, 118);
            this.pictureDetailControl.TabIndex = 0;
            // 
            // ratingLabel
            // 
            this.ratingLabel.AutoSize = true;
            this.ratingLabel.Location = new System.Drawing.Point(153, 294);
            this.ratingLabel.Name = "ratingLabel";
            this.ratingLabel.Size = new System.Drawing.Size(48, 13);
            this.ratingLabel.TabIndex = 228;
            this.ratingLabel.Text = "Rating:";
            // 
            // titleTextBox
            // 
            this.titleTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleTextBox.Location = new System.Drawing.Point(16, 165);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.titleTextBox.ShowCutCopyPasteContextMenu = true;
            this.titleTextBox.Size = new System.Drawing.Size(405, 21);
            this.titleTextBox.TabIndex = 3;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(16, 146);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(36, 13);
            this.titleLabel.TabIndex = 226;
            this.titleLabel.Text = "Title:";
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Location = new System.Drawing.Point(16, 194);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(68, 13);
            this.summaryLabel.TabIndex = 225;
            this.summaryLabel.Text = "Summary:";
            // 
            // runningTimeLabel
            // 
            this.runningTimeLabel.AutoSize = true;
            this.runningTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.runningTimeLabel.Location = new System.Drawing.Point(16, 294);
            this.runningTimeLabel.Name = "runningTimeLabel";
            this.runningTimeLabel.Size = new System.Drawing.Size(87, 13);
            this.runningTimeLabel.TabIndex = 224;
            this.runningTimeLabel.Text = "Running time:";
            this.runningTimeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ratingControl
            // 
            this.ratingControl.BackColor = System.Drawing.Color.Transparent;
            this.ratingControl.Disabled = false;
            this.ratingControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ratingControl.IsDesigning = false;
            this.ratingControl.Location = new System.Drawing.Point(151, 310);
            this.ratingControl.Name = "ratingControl";
            this.ratingControl.Rating = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.ratingControl.ShowSpinEditor = true;
            this.ratingControl.Size = new System.Drawing.Size(137, 25);
            this.ratingControl.TabIndex = 6;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.BackColor = System.Drawing.Color.Transparent;
            this.typeLabel.Location = new System.Drawing.Point(123, 21);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(44, 13);
            this.typeLabel.TabIndex = 221;
            this.typeLabel.Text = "Type: ";
            // 
            // summaryTextBox
            // 
            this.summaryTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.summaryTextBox.Location = new System.Drawing.Point(16, 213);
            this.summaryTextBox.Multiline = true;
            this.summaryTextBox.Name = "summaryTextBox";
            this.summaryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.summaryTextBox.ShowCutCopyPasteContextMenu = true;
            this.summaryTextBox.Size = new System.Drawing.Size(405, 72);
            this.summaryTextBox.TabIndex = 4;
            // 
            // indexTextBox
            // 
            this.indexTextBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
            this.indexTextBox.Location = new System.Drawing.Point(125, 88);
            this.indexTextBox.Name = "indexTextBox";
            this.indexTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.ZeroValue;
            this.indexTextBox.Size = new System.Drawing.Size(25, 21);
            this.indexTextBox.TabIndex = 2;
            this.indexTextBox.Text = "0";
            this.indexTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.indexTextBox.Value = 0;
            this.indexTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
            // 
            // typeComboBoxControl
            // 
            this.typeComboBoxControl.AllowBrowsing = true;
            this.typeComboBoxControl.AllowEditing = true;
            this.typeComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.typeComboBoxControl.Disabled = false;
            this.typeComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.typeComboBoxControl.IsDesigning = false;
            this.typeComboBoxControl.Location = new System.Drawing.Point(122, 37);
            this.typeComboBoxControl.Name = "typeComboBoxControl";
            this.typeComboBoxControl.ReadOnly = true;
            this.typeComboBoxControl.Size = new System.Drawing.Size(180, 27);
            this.typeComboBoxControl.TabIndex = 1;
            this.typeComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveContentType);
            this.typeComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(this.EditContentType);
            // 
            // indexLabel
            // 
            this.indexLabel.AutoSize = true;
            this.indexLabel.BackColor = System.Drawing.Color.Transparent;
            this.indexLabel.Location = new System.Drawing.Point(123, 69);
            this.indexLabel.Name = "indexLabel";
            this.indexLabel.Size = new System.Drawing.Size(146, 13);
            this.indexLabel.TabIndex = 126;
            this.indexLabel.Text = "Index in list of contents:";
            this.indexLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // artistsTabPage
            // 
            this.artistsTabPage.Controls.Add(this.artistListForItemControl);
            this.artistsTabPage.Location = new System.Drawing.Point(4, 22);
            this.artistsTabPage.Name = "artistsTabPage";
            this.artistsTabPage.Size = new System.Drawing.Size(438, 351);
            this.artistsTabPage.TabIndex = 1;
            this.artistsTabPage.Text = "Artists";
            this.artistsTabPage.UseVisualStyleBackColor = true;
            // 
            // artistListForItemControl
            // 
            this.artistListForItemControl.BackColor = System.Drawing.Color.Transparent;
            this.artistListForItemControl.Disabled = false;
            this.artistListForItemControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.artistListForItemControl.IsDesigning = false;
            this.artistListForItemControl.Location = new System.Drawing.Point(14, 14);
            this.artistListForItemControl.Name = "artistListForItemControl";
            this.artistListForItemControl.ShowBrowseButton = false;
            this.artistListForItemControl.ShowExpanded = false;
            this.artistListForItemControl.Size = new System.Drawing.Size(409, 323);
            this.artistListForItemControl.TabIndex = 1;
            // 
            // charactersTabPage
            // 
            this.charactersTabPage.Controls.Add(this.characterListForItemControl);
            this.charactersTabPage.Location = new System.Drawing.Point(4, 22);
            this.charactersTabPage.Name = "charactersTabPage";
            this.charactersTabPage.Size = new System.Drawing.Size(438, 351);
            this.charactersTabPage.TabIndex = 5;
            this.charactersTabPage.Text = "Characters";
            this.charactersTabPage.UseVisualStyleBackColor = true;
            // 
            // characterListForItemControl
            // 
            this.characterListForItemControl.BackColor = System.Drawing.Color.Transparent;
            this.characterListForItemControl.Disabled = false;
            this.characterListForItemControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.characterListForItemControl.IsDesigning = false;
            this.characterListForItemControl.Location = new System.Drawing.Point(14, 14);
            this.characterListForItemControl.Name = "characterListForItemControl";
            this.characterListForItemControl.Size = new System.Drawing.Size(409, 323);
            this.characterListForItemControl.TabIndex = 0;
            // 
            // notesTabPage
            // 
            this.notesTabPage.Controls.Add(this.notesTextBox);
            this.notesTabPage.Location = new System.Drawing.Point(4, 22);
            this.notesTabPage.Name = "notesTabPage";
            this.notesTabPage.Size = new System.Drawing.Size(438, 351);
            this.notesTabPage.TabIndex = 2;
            this.notesTabPage.Text = "Notes";
            this.notesTabPage.UseVisualStyleBackColor = true;
            // 
            // notesTextBox
            // 
            this.notesTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notesTextBox.Location = new System.Drawing.Point(17, 17);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notesTextBox.ShowCutCopyPasteContextMenu = true;
            this.notesTextBox.Size = new System.Drawing.Size(403, 317);
            this.notesTextBox.TabIndex = 7;
            // 
            // documentsTabPage
            // 
            this.documentsTabPage.Controls.Add(this.documentLinkListControl);
            this.documentsTabPage.Location = new System.Drawing.Point(4, 22);
            this.documentsTabPage.Name = "documentsTabPage";
            this.documentsTabPage.Size = new System.Drawing.Size(438, 351);
            this.documentsTabPage.TabIndex = 3;
            this.documentsTabPage.Text = "Documents";
            this.documentsTabPage.UseVisualStyleBackColor = true;
            // 
            // documentLinkListControl
            // 
            this.documentLinkListControl.BackColor = System.Drawing.Color.Transparent;
            this.documentLinkListControl.Disabled = false;
            this.documentLinkListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.documentLinkListControl.IsDesigning = false;
            this.documentLinkListControl.Location = new System.Drawing.Point(14, 14);
            this.documentLinkListControl.Name = "documentLinkListControl";
            this.documentLinkListControl.Size = new System.Drawing.Size(409, 323);
            this.documentLinkListControl.TabIndex = 1;
            // 
            // userTabPage
            // 
            this.userTabPage.Controls.Add(this.userCheck2);
            this.userTabPage.Controls.Add(this.userCheck1);
            this.userTabPage.Controls.Add(this.UserCheck2Label);
            this.userTabPage.Controls.Add(this.UserCheck1Label);
            this.userTabPage.Controls.Add(this.UserDate2Label);
            this.userTabPage.Controls.Add(this.UserDate1Label);
            this.userTabPage.Controls.Add(this.userDate2);
            this.userTabPage.Controls.Add(this.userDate1);
            this.userTabPage.Controls.Add(this.userText2);
            this.userTabPage.Controls.Add(this.userText1);
            this.userTabPage.Controls.Add(this.userNumber2);
            this.userTabPage.Controls.Add(this.userNumber1);
            this.userTabPage.Controls.Add(this.UserText2Label);
            this.userTabPage.Controls.Add(this.UserText1Label);
            this.userTabPage.Controls.Add(this.UserNumber2Label);
            this.userTabPage.Controls.Add(this.UserNumber1Label);
            this.userTabPage.Controls.Add(this.userPick2ComboBoxControl);
            this.userTabPage.Controls.Add(this.UserPick2Label);
            this.userTabPage.Controls.Add(this.userPick1ComboBoxControl);
            this.userTabPage.Controls.Add(this.UserPick1Label);
            this.userTabPage.Location = new System.Drawing.Point(4, 22);
            this.userTabPage.Name = "userTabPage";
            this.userTabPage.Size = new System.Drawing.Size(438, 351);
            this.userTabPage.TabIndex = 4;
            this.userTabPage.Text = "User";
            this.userTabPage.UseVisualStyleBackColor = true;
            // 
            // userCheck2
            // 
            this.userCheck2.BackColor = System.Drawing.Color.Transparent;
            this.userCheck2.Disabled = false;
            this.userCheck2.IsDesigning = false;
            this.userCheck2.Location = new System.Drawing.Point(118, 285);
            this.userCheck2.MaximumSize = new System.Drawing.Size(26, 19);
            this.userCheck2.Name = "userCheck2";
            this.userCheck2.Size = new System.Drawing.Size(26, 19);
            this.userCheck2.TabIndex = 9;
            // 
            // userCheck1
            // 
            this.userCheck1.BackColor = System.Drawing.Color.Transparent;
            this.userCheck1.Disabled = false;
            this.userCheck1.IsDesigning = false;
            this.userCheck1.Location = new System.Drawing.Point(118, 263);
            this.userCheck1.MaximumSize = new System.Drawing.Size(26, 19);
            this.userCheck1.Name = "userCheck1";
            this.userCheck1.Size = new System.Drawing.Size(26, 19);
            this.userCheck1.TabIndex = 8;
            // 
            // UserCheck2Label
            // 
            this.UserCheck2Label.AutoSize = true;
            this.UserCheck2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserCheck2Label.Location = new System.Drawing.Point(16, 287);
            this.UserCheck2Label.Name = "UserCheck2Label";
            this.UserCheck2Label.Size = new System.Drawing.Size(69, 13);
            this.UserCheck2Label.TabIndex = 292;
            this.UserCheck2Label.Text = "Check (2):";
            // 
            // UserCheck1Label
            // 
            this.UserCheck1Label.AutoSize = true;
            this.UserCheck1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserCheck1Label.Location = new System.Drawing.Point(16, 264);
            this.UserCheck1Label.Name = "UserCheck1Label";
            this.UserCheck1Label.Size = new System.Drawing.Size(69, 13);
            this.UserCheck1Label.TabIndex = 291;
            this.UserCheck1Label.Text = "Check (1):";
            // 
            // UserDate2Label
            // 
            this.UserDate2Label.AutoSize = true;
            this.UserDate2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserDate2Label.Location = new System.Drawing.Point(16, 238);
            this.UserDate2Label.Name = "UserDate2Label";
            this.UserDate2Label.Size = new System.Drawing.Size(60, 13);
            this.UserDate2Label.TabIndex = 290;
            this.UserDate2Label.Text = "Date (2):";
            // 
            // UserDate1Label
            // 
            this.UserDate1Label.AutoSize = true;
            this.UserDate1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserDate1Label.Location = new System.Drawing.Point(16, 208);
            this.UserDate1Label.Name = "UserDate1Label";
            this.UserDate1Label.Size = new System.Drawing.Size(60, 13);
            this.UserDate1Label.TabIndex = 289;
            this.UserDate1Label.Text = "Date (1):";
            // 
            // userDate2
            // 
            this.userDate2.BackColor = System.Drawing.Color.Transparent;
            this.userDate2.Disabled = false;
            this.userDate2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.userDate2.IsDesigning = false;
            this.userDate2.Location = new System.Drawing.Point(118, 232);
            this.userDate2.Name = "userDate2";
            this.userDate2.Ordinal = 0;
            this.userDate2.Size = new System.Drawing.Size(131, 27);
            this.userDate2.TabIndex = 7;
            // 
            // userDate1
            // 
            this.userDate1.BackColor = System.Drawing.Color.Transparent;
            this.userDate1.Disabled = false;
            this.userDate1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.userDate1.IsDesigning = false;
            this.userDate1.Location = new System.Drawing.Point(118, 201);
            this.userDate1.Name = "userDate1";
            this.userDate1.Ordinal = 0;
            this.userDate1.Size = new System.Drawing.Size(131, 27);
            this.userDate1.TabIndex = 6;
            // 
            // userText2
            // 
            this.userText2.BackColor = System.Drawing.Color.Transparent;
            this.userText2.Disabled = false;
            this.userText2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userText2.IsDesigning = false;
            this.userText2.Location = new System.Drawing.Point(117, 107);
            this.userText2.Multiline = false;
            this.userText2.Name = "userText2";
            this.userText2.Size = new System.Drawing.Size(307, 27);
            this.userText2.TabIndex = 3;
            // 
            // userText1
            // 
            this.userText1.BackColor = System.Drawing.Color.Transparent;
            this.userText1.Disabled = false;
            this.userText1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userText1.IsDesigning = false;
            this.userText1.Location = new System.Drawing.Point(117, 76);
            this.userText1.Multiline = false;
            this.userText1.Name = "userText1";
            this.userText1.Size = new System.Drawing.Size(307, 27);
            this.userText1.TabIndex = 2;
            // 
            // userNumber2
            // 
            this.userNumber2.BackColor = System.Drawing.Color.Transparent;
            this.userNumber2.Disabled = false;
            this.userNumber2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userNumber2.Format = Janus.Windows.GridEX.NumericEditValueType.Decimal;
            this.userNumber2.IsDesigning = false;
            this.userNumber2.Location = new System.Drawing.Point(118, 45);
            this.userNumber2.Name = "userNumber2";
            this.userNumber2.Size = new System.Drawing.Size(46, 27);
            this.userNumber2.TabIndex = 1;
            // 
            // userNumber1
            // 
            this.userNumber1.BackColor = System.Drawing.Color.Transparent;
            this.userNumber1.Disabled = false;
            this.userNumber1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userNumber1.Format = Janus.Windows.GridEX.NumericEditValueType.Decimal;
            this.userNumber1.IsDesigning = false;
            this.userNumber1.Location = new System.Drawing.Point(118, 14);
            this.userNumber1.Name = "userNumber1";
            this.userNumber1.Size = new System.Drawing.Size(46, 27);
            this.userNumber1.TabIndex = 0;
            // 
            // UserText2Label
            // 
            this.UserText2Label.AutoSize = true;
            this.UserText2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserText2Label.Location = new System.Drawing.Point(16, 112);
            this.UserText2Label.Name = "UserText2Label";
            this.UserText2Label.Size = new System.Drawing.Size(58, 13);
            this.UserText2Label.TabIndex = 288;
            this.UserText2Label.Text = "Text (2):";
            // 
            // UserText1Label
            // 
            this.UserText1Label.AutoSize = true;
            this.UserText1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserText1Label.Location = new System.Drawing.Point(16, 82);
            this.UserText1Label.Name = "UserText1Label";
            this.UserText1Label.Size = new System.Drawing.Size(58, 13);
            this.UserText1Label.TabIndex = 287;
            this.UserText1Label.Text = "Text (1):";
            // 
            // UserNumber2Label
            // 
            this.UserNumber2Label.AutoSize = true;
            this.UserNumber2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserNumber2Label.Location = new System.Drawing.Point(16, 51);
            this.UserNumber2Label.Name = "UserNumber2Label";
            this.UserNumber2Label.Size = new System.Drawing.Size(78, 13);
            this.UserNumber2Label.TabIndex = 286;
            this.UserNumber2Label.Text = "Number (2):";
            // 
            // UserNumber1Label
            // 
            this.UserNumber1Label.AutoSize = true;
            this.UserNumber1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserNumber1Label.Location = new System.Drawing.Point(16, 20);
            this.UserNumber1Label.Name = "UserNumber1Label";
            this.UserNumber1Label.Size = new System.Drawing.Size(78, 13);
            this.UserNumber1Label.TabIndex = 285;
            this.UserNumber1Label.Text = "Number (1):";
            // 
            // userPick2ComboBoxControl
            // 
            this.userPick2ComboBoxControl.AllowBrowsing = true;
            this.userPick2ComboBoxControl.AllowEditing = true;
            this.userPick2ComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.userPick2ComboBoxControl.Disabled = false;
            this.userPick2ComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.userPick2ComboBoxControl.IsDesigning = false;
            this.userPick2ComboBoxControl.Location = new System.Drawing.Point(118, 169);
            this.userPick2ComboBoxControl.Name = "userPick2ComboBoxControl";
            this.userPick2ComboBoxControl.ReadOnly = true;
            this.userPick2ComboBoxControl.Size = new System.Drawing.Size(306, 26);
            this.userPick2ComboBoxControl.TabIndex = 5;
            this.userPick2ComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUser2Content);
            this.userPick2ComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(this.EditUser2Content);
            // 
            // UserPick2Label
            // 
            this.UserPick2Label.AutoSize = true;
            this.UserPick2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserPick2Label.Location = new System.Drawing.Point(16, 175);
            this.UserPick2Label.Name = "UserPick2Label";
            this.UserPick2Label.Size = new System.Drawing.Size(49, 13);
            this.UserPick2Label.TabIndex = 284;
            this.UserPick2Label.Text = "User 2:";
            // 
            // userPick1ComboBoxControl
            // 
            this.userPick1ComboBoxControl.AllowBrowsing = true;
            this.userPick1ComboBoxControl.AllowEditing = true;
            this.userPick1ComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.userPick1ComboBoxControl.Disabled = false;
            this.userPick1ComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.userPick1ComboBoxControl.IsDesigning = false;
            this.userPick1ComboBoxControl.Location = new System.Drawing.Point(118, 138);
            this.userPick1ComboBoxControl.Name = "userPick1ComboBoxControl";
            this.userPick1ComboBoxControl.ReadOnly = true;
            this.userPick1ComboBoxControl.Size = new System.Drawing.Size(306, 26);
            this.userPick1ComboBoxControl.TabIndex = 4;
            this.userPick1ComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUser1Content);
            this.userPick1ComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(this.EditUser1Content);
            // 
            // UserPick1Label
            // 
            this.UserPick1Label.AutoSize = true;
            this.UserPick1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserPick1Label.Location = new System.Drawing.Point(16, 143);
            this.UserPick1Label.Name = "UserPick1Label";
            this.UserPick1Label.Size = new System.Drawing.Size(49, 13);
            this.UserPick1Label.TabIndex = 283;
            this.UserPick1Label.Text = "User 1:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(388, 400);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(307, 400);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 9;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // rapidSpell
            // 
            this.rapidSpell.AddMenuText = "Add";
            this.rapidSpell.AllowMixedCase = false;
            this.rapidSpell.CheckAsYouType = true;
            this.rapidSpell.CheckCompoundWords = false;
            this.rapidSpell.ConsiderationRange = 80;
            this.rapidSpell.DictFilePath = null;
            this.rapidSpell.GUILanguage = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpell.IgnoreAllMenuText = "Ignore All";
            this.rapidSpell.IgnoreCapitalizedWords = false;
            this.rapidSpell.IgnoreURLsAndEmailAddresses = true;
            this.rapidSpell.IgnoreWordsWithDigits = true;
            this.rapidSpell.IncludeUserDictionaryInSuggestions = false;
            this.rapidSpell.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
            this.rapidSpell.LookIntoHyphenatedText = true;
            rapidSpellChecker2.AllowMixedCase = false;
            rapidSpellChecker2.CheckCompoundWords = false;
            rapidSpellChecker2.DictFilePath = null;
            rapidSpellChecker2.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker2.IgnoreList")));
            rapidSpellChecker2.IgnoreRtfCodes = false;
            rapidSpellChecker2.IgnoreURLsAndEmailAddresses = true;
            rapidSpellChecker2.IgnoreWordsWithDigits = true;
            rapidSpellChecker2.IgnoreXML = false;
            rapidSpellChecker2.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
            rapidSpellChecker2.LookIntoHyphenatedText = true;
            rapidSpellChecker2.ShareDictionary = false;
            rapidSpellChecker2.SuggestSplitWords = true;
            rapidSpellChecker2.userDictionary = null;
            rapidSpellChecker2.V2Parser = true;
            rapidSpellChecker2.WarnDuplicates = true;
            this.rapidSpell.RapidSpellChecker = rapidSpellChecker2;
            this.rapidSpell.SeparateHyphenWords = false;
            this.rapidSpell.ShowAddMenuOption = true;
            this.rapidSpell.ShowSuggestionsContextMenu = true;
            this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HashingSuggestions;
            this.rapidSpell.SuggestSplitWords = true;
            this.rapidSpell.TextComponent = null;
            this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Squiggle;
            this.rapidSpell.UserDictionaryFile = null;
            this.rapidSpell.V2Parser = true;
            // 
            // priorItemButton
            // 
            this.priorItemButton.Image = ((System.Drawing.Image)(resources.GetObject("priorItemButton.Image")));
            this.priorItemButton.Location = new System.Drawing.Point(397, 5);
            this.priorItemButton.Name = "priorItemButton";
            this.priorItemButton.Size = new System.Drawing.Size(29, 25);
            this.priorItemButton.TabIndex = 1;
            this.priorItemButton.UseVisualStyleBackColor = true;
            this.priorItemButton.Click += new System.EventHandler(this.priorItemButton_Click);
            // 
            // nextItemButton
            // 
            this.nextItemButton.Image = ((System.Drawing.Image)(resources.GetObject("nextItemButton.Image")));
            this.nextItemButton.Location = new System.Drawing.Point(431, 5);
            this.nextItemButton.Name = "nextItemButton";
            this.nextItemButton.Size = new System.Drawing.Size(29, 25);
            this.nextItemButton.TabIndex = 2;
            this.nextItemButton.UseVisualStyleBackColor = true;
            this.nextItemButton.Click += new System.EventHandler(this.nextItemButton_Click);
            // 
            // createCopyLabel
            // 
            this.createCopyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.createCopyLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.createCopyLabel.LinkColor = System.Drawing.SystemColors.Desktop;
            this.createCopyLabel.Location = new System.Drawing.Point(317, 37);
            this.createCopyLabel.Name = "createCopyLabel";
            this.createCopyLabel.Size = new System.Drawing.Size(104, 32);
            this.createCopyLabel.TabIndex = 230;
            this.createCopyLabel.TabStop = true;
            this.createCopyLabel.Text = "Click to create a copy of this item";
            this.createCopyLabel.Click += new System.EventHandler(this.createCopyLabel_Click);
            // 
            // CollectionItemForMovieContentDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 432);
            this.Controls.Add(this.priorItemButton);
            this.Controls.Add(this.nextItemButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.contentTab);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectionItemForMovieContentDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CollectionItemForMovieContentDetailForm";
            this.Shown += new System.EventHandler(this.CollectionItemForMovieContentDetailForm_Shown);
            this.contentTab.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.detailsTabPage.PerformLayout();
            this.artistsTabPage.ResumeLayout(false);
            this.charactersTabPage.ResumeLayout(false);
            this.notesTabPage.ResumeLayout(false);
            this.notesTabPage.PerformLayout();
            this.documentsTabPage.ResumeLayout(false);
            this.userTabPage.ResumeLayout(false);
            this.userTabPage.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
  }
}
