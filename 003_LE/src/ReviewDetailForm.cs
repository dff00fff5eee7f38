/*
 * A dialog that edits one Review: its Date, Details and Rating fields are bound to controls, and
 * the reviewer is stored as either a UserID or an ArtistID, with the radio buttons deciding which
 * edit box is enabled. Each parameterized constructor creates the Review and then calls
 * Initialize, which sets up spell checking and calls Open. Open loads the reviewer name, applies
 * membership limits and attaches the edit box handlers that Dispose later detaches. OK runs Save,
 * which validates the review, may create the typed user or artist, and saves it. Cancel removes a
 * review that was newly created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class ReviewDetailForm : System.Windows.Forms.Form
	{
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button OKButton;
    private System.Windows.Forms.GroupBox div1Box;
    private System.Windows.Forms.PictureBox headerPictureBox;
    private System.Windows.Forms.Label dateLabel;
    private LE.DatePickerControl datePickerControl;
    private System.Windows.Forms.Label reviewCreatedByLabel;
    private LE.EditBoxControl artistEditBoxControl;
    private System.Windows.Forms.RadioButton userReviewRadioButton;
    private System.Windows.Forms.RadioButton criticReviewRadioButton;
    private System.Windows.Forms.Label detailsLabel;
    private Keyoti.RapidSpell.AYTTextBox detailsTextBox;
    private LE.RatingControl ratingControl;
    private System.Windows.Forms.Label ratingLabel;
    private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
    private LE.EditBoxControl userEditBoxControl;

		#region Windows Form Designer generated code
		/// <summary>
		/// The handler removals and the review disposal run whether disposing is true or false.
		/// Removing with a new delegate works because delegates compare equal by target and method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			artistEditBoxControl.OnButtonClickedEvent -= new EditBoxControl.OnButtonClickedDelegate(EditArtists);
			artistEditBoxControl.OnClearButtonClickedEvent -= new EditBoxControl.OnClearButtonClickedDelegate(RemoveArtist);
			artistEditBoxControl.OnKeyUpEvent -= new EditBoxControl.OnKeyUpDelegate(ArtistKeyUp);

			userEditBoxControl.OnButtonClickedEvent -= new EditBoxControl.OnButtonClickedDelegate(EditUsers);
			userEditBoxControl.OnClearButtonClickedEvent -= new EditBoxControl.OnClearButtonClickedDelegate(RemoveUser);
			userEditBoxControl.OnKeyUpEvent -= new EditBoxControl.OnKeyUpDelegate(UserKeyUp);

			if (review != null) review.Dispose();
			UI.ClearDataBindings(this);
			base.Dispose(disposing);
		}

		//Required by the Designer
		private System.ComponentModel.IContainer components = null;
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReviewDetailForm));
      Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
      this.cancelButton = new System.Windows.Forms.Button();
      this.OKButton = new System.Windows.Forms.Button();
      this.div1Box = new System.Windows.Forms.GroupBox();
      this.headerPictureBox = new System.Windows.Forms.PictureBox();
      this.dateLabel = new System.Windows.Forms.Label();
      this.reviewCreatedByLabel = new System.Windows.Forms.Label();
      this.userReviewRadioButton = new System.Windows.Forms.RadioButton();
      this.criticReviewRadioButton = new System.Windows.Forms.RadioButton();
      this.detailsLabel = new System.Windows.Forms.Label();
      this.detailsTextBox = new Keyoti.RapidSpell.AYTTextBox();
      this.ratingLabel = new System.Windows.Forms.Label();
      this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
      this.userEditBoxControl = new LE.EditBoxControl();
      this.ratingControl = new LE.RatingControl();
      this.artistEditBoxControl = new LE.EditBoxControl();
      this.datePickerControl = new LE.DatePickerControl();
      ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
      ((byte)(0)));
      this.cancelButton.Location = new System.Drawing.Point(234, 330);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 25);
      this.cancelButton.TabIndex = 8;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // OKButton
      // 
      this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
      ((byte)(0)));
      this.OKButton.Location = new System.Drawing.Point(153, 330);
      this.OKButton.Name = "OKButton";
      this.OKButton.Size = new System.Drawing.Size(75, 25);
      this.OKButton.TabIndex = 7;
      this.OKButton.Text = "OK";
      this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
      // 
      // div1Box
      // 
      this.div1Box.Location = new System.Drawing.Point(-1, 318);
      this.div1Box.Name = "div1Box";
      this.div1Box.Size = new System.Drawing.Size(335, 4);
      this.div1Box.TabIndex = 138;
      this.div1Box.TabStop = false;
      // 
      // headerPictureBox
      // 
      this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
      this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
      this.headerPictureBox.Name = "headerPictureBox";
      this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
      this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.headerPictureBox.TabIndex = 139;
      this.headerPictureBox.TabStop = false;
      // 
      // dateLabel
      // 
      this.dateLabel.AutoSize = true;
      this.dateLabel.BackColor = System.Drawing.Color.Transparent;
      this.dateLabel.Location = new System.Drawing.Point(65, 16);
      this.dateLabel.Name = "dateLabel";
      this.dateLabel.Size = new System.Drawing.Size(39, 13);
      this.dateLabel.TabIndex = 140;
      this.dateLabel.Text = "Date:";
      this.dateLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // reviewCreatedByLabel
      // 
      this.reviewCreatedByLabel.AutoSize = true;
      this.reviewCreatedByLabel.BackColor = System.Drawing.Color.Transparent;
      this.reviewCreatedByLabel.Location = new System.Drawing.Point(65, 65);
      this.reviewCreatedByLabel.Name = "reviewCreatedByLabel";
      this.reviewCreatedByLabel.Size = new System.Drawing.Size(118, 13);
      this.reviewCreatedByLabel.TabIndex = 142;
      this.reviewCreatedByLabel.Text = "Review created by:";
      this.reviewCreatedByLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // userReviewRadioButton
      // 
      this.userReviewRadioButton.AutoSize = true;
      this.userReviewRadioButton.Checked = true;
      this.userReviewRadioButton.Location = new System.Drawing.Point(71, 83);
      this.userReviewRadioButton.Name = "userReviewRadioButton";
      this.userReviewRadioButton.Size = new System.Drawing.Size(56, 17);
      this.userReviewRadioButton.TabIndex = 1;
      this.userReviewRadioButton.TabStop = true;
      this.userReviewRadioButton.Text = "User:";
      this.userReviewRadioButton.UseVisualStyleBackColor = true;
      this.userReviewRadioButton.Click += new System.EventHandler(this.userReviewRadioButton_Click);
      // 
      // criticReviewRadioButton
      // 
      this.criticReviewRadioButton.AutoSize = true;
      this.criticReviewRadioButton.Location = new System.Drawing.Point(70, 132);
      this.criticReviewRadioButton.Name = "criticReviewRadioButton";
      this.criticReviewRadioButton.Size = new System.Drawing.Size(60, 17);
      this.criticReviewRadioButton.TabIndex = 3;
      this.criticReviewRadioButton.Text = "Critic:";
      this.criticReviewRadioButton.UseVisualStyleBackColor = true;
      this.criticReviewRadioButton.Click += new System.EventHandler(this.userReviewRadioButton_Click);
      // 
      // detailsLabel
      // 
      this.detailsLabel.AutoSize = true;
      this.detailsLabel.BackColor = System.Drawing.Color.Transparent;
      this.detailsLabel.Location = new System.Drawing.Point(65, 183);
      this.detailsLabel.Name = "detailsLabel";
      this.detailsLabel.Size = new System.Drawing.Size(51, 13);
      this.detailsLabel.TabIndex = 149;
      this.detailsLabel.Text = "Details:";
      this.detailsLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // detailsTextBox
      // 
      this.detailsTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
      ((byte)(0)));
      this.detailsTextBox.Location = new System.Drawing.Point(68, 202);
      this.detailsTextBox.Multiline = true;
      this.detailsTextBox.Name = "detailsTextBox";
      this.detailsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.detailsTextBox.ShowCutCopyPasteContextMenu = true;
      this.detailsTextBox.Size = new System.Drawing.Size(241, 70);
      this.detailsTextBox.TabIndex = 5;
      // 
      // ratingLabel
      // 
      this.ratingLabel.AutoSize = true;
      this.ratingLabel.BackColor = System.Drawing.Color.Transparent;
      this.ratingLabel.Location = new System.Drawing.Point(65, 286);
      this.ratingLabel.Name = "ratingLabel";
      this.ratingLabel.Size = new System.Drawing.Size(48, 13);
      this.ratingLabel.TabIndex = 214;
      this.ratingLabel.Text = "Rating:";
      this.ratingLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
      rapidSpellChecker1.AllowMixedCase = false;
      rapidSpellChecker1.CheckCompoundWords = false;
      rapidSpellChecker1.DictFilePath = null;
      rapidSpellChecker1.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker1.IgnoreList")));
      rapidSpellChecker1.IgnoreRtfCodes = false;
      rapidSpellChecker1.IgnoreURLsAndEmailAddresses = true;
      rapidSpellChecker1.IgnoreWordsWithDigits = true;
      rapidSpellChecker1.IgnoreXML = false;
      rapidSpellChecker1.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
      rapidSpellChecker1.LookIntoHyphenatedText = true;
      rapidSpellChecker1.ShareDictionary = false;
      rapidSpellChecker1.SuggestSplitWords = true;
      rapidSpellChecker1.userDictionary = null;
      rapidSpellChecker1.V2Parser = true;
      rapidSpellChecker1.WarnDuplicates = true;
      this.rapidSpell.RapidSpellChecker = rapidSpellChecker1;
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
      // userEditBoxControl
      // 
      this.userEditBoxControl.AllowEditing = true;
      this.userEditBoxControl.BackColor = System.Drawing.Color.Transparent;
      this.userEditBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
      ((byte)(204)));
      this.userEditBoxControl.IsDesigning = false;
      this.userEditBoxControl.Location = new System.Drawing.Point(69, 101);
      this.userEditBoxControl.Name = "userEditBoxControl";
      this.userEditBoxControl.ReadOnly = false;
      this.userEditBoxControl.Size = new System.Drawing.Size(243, 28);
      this.userEditBoxControl.TabIndex = 2;
      // 
      // ratingControl
      // 
      this.ratingControl.BackColor = System.Drawing.Color.Transparent;
      this.ratingControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
      ((byte)(204)));
      this.ratingControl.IsDesigning = false;
      this.ratingControl.Location = new System.Drawing.Point(112, 280);
      this.ratingControl.Name = "ratingControl";
      this.ratingControl.Rating = new decimal(new int[] {
        0,
        0,
        0,
        0});
      this.ratingControl.Size = new System.Drawing.Size(145, 27);
      this.ratingControl.TabIndex = 6;
      // 
      // artistEditBoxControl
      // 
      this.artistEditBoxControl.AllowEditing = true;
      this.artistEditBoxControl.BackColor = System.Drawing.Color.Transparent;
      this.artistEditBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
      ((byte)(204)));
      this.artistEditBoxControl.IsDesigning = false;
      this.artistEditBoxControl.Location = new System.Drawing.Point(69, 150);
      this.artistEditBoxControl.Name = "artistEditBoxControl";
      this.artistEditBoxControl.ReadOnly = false;
      this.artistEditBoxControl.Size = new System.Drawing.Size(243, 28);
      this.artistEditBoxControl.TabIndex = 4;
      // 
      // datePickerControl
      // 
      this.datePickerControl.BackColor = System.Drawing.Color.Transparent;
      this.datePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
      ((byte)(204)));
      this.datePickerControl.IsDesigning = false;
      this.datePickerControl.Location = new System.Drawing.Point(64, 32);
      this.datePickerControl.Name = "datePickerControl";
      this.datePickerControl.Ordinal = -1;
      this.datePickerControl.Size = new System.Drawing.Size(131, 26);
      this.datePickerControl.TabIndex = 0;
      // 
      // ReviewDetailForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(325, 363);
      this.Controls.Add(this.userEditBoxControl);
      this.Controls.Add(this.ratingLabel);
      this.Controls.Add(this.ratingControl);
      this.Controls.Add(this.detailsTextBox);
      this.Controls.Add(this.detailsLabel);
      this.Controls.Add(this.criticReviewRadioButton);
      this.Controls.Add(this.userReviewRadioButton);
      this.Controls.Add(this.artistEditBoxControl);
      this.Controls.Add(this.reviewCreatedByLabel);
      this.Controls.Add(this.datePickerControl);
      this.Controls.Add(this.dateLabel);
      this.Controls.Add(this.headerPictureBox);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.OKButton);
      this.Controls.Add(this.div1Box);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
      ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ReviewDetailForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "ReviewDetailForm";
      ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
    #region Accessors
    /// <summary>
    /// Requires a parameterized constructor, since the designer constructor leaves review unset.
    /// </summary>
    public int ID
    {
      get { return review.ID; }
    }

    #endregion

    /// <summary>
    /// The record this form edits; the form disposes it in Dispose.
    /// </summary>
    Review review;
    /// <summary>
    /// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
    /// </summary>
    bool cancelled;
    /// <summary>
    /// Passed to ArtistListForm and Artist.GetOrAddArtist so artist lookup and creation use the
    /// collection item's media.
    /// </summary>
    Media mediaTypeOfCollectionuItem;

    #region Construction
    public ReviewDetailForm()
		{
			InitializeComponent();
		}
    
    /// <summary>
    /// Initialize must run after review and media are assigned, because Open reads the review's
    /// fields.
    /// </summary>
    public ReviewDetailForm(int ID, int collectionItemID, Media media)
      : this()
    {
      review = new Review(ID, collectionItemID);
      mediaTypeOfCollectionuItem = media;
      Initialize();
    }

    public ReviewDetailForm(int ID, Media media)
      : this()
    {
      review = new Review(ID);
      mediaTypeOfCollectionuItem = media;
      Initialize();
    }
    #endregion
    /// <summary>
    /// Shared Click handler for both radio buttons, so exactly one reviewer edit box is enabled at
    /// a time. Open calls it directly because setting Checked in code does not raise Click.
    /// </summary>
    private void userReviewRadioButton_Click(object sender, EventArgs e)
    {
      if (userReviewRadioButton.Checked)
      {
        userEditBoxControl.Enabled = true;
        artistEditBoxControl.Enabled = false;
      }
      else
      {
        userEditBoxControl.Enabled = false;
        artistEditBoxControl.Enabled = true;
      }
    }
    /// <summary>
    /// The Delete key clears the reviewer the same way the clear button does.
    /// </summary>
    void UserKeyUp(KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete) RemoveUser();
    }

    void ArtistKeyUp(KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete) RemoveArtist();
    }
    

    private void OKButton_Click(object sender, EventArgs e)
    {
      Save();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
      Cancel();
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

    #region DataHandling
    private void Initialize()
    {
      try
      {
        this.Text = "Review Details";

        // The finally block resets the busy indicator even if Open throws.
        UI.ShowBusy(true);
        if (Setting.User.UseSpellChecking)
        {
          // The user dictionary is assigned only when its file exists. Spell checking is attached
          // only to detailsTextBox.
          if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
            rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
          rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[1] { detailsTextBox };
        }
        else
          rapidSpell.TextComponents = null;

        Open();
      }
      finally
      {
        UI.ShowBusy(false);
      }
    }

    private void Open()
    {
      UI.BindToControl(review, "Date", datePickerControl);

      // Any UserID of 0 or below, including -1, selects Critic, even when no artist is set.
      if (review.GetFieldAsInt("UserID") > 0)
      {
        userReviewRadioButton.Checked = true;
        GetUserName();
      }
      else
      {
        criticReviewRadioButton.Checked = true;
        GetArtistName();
      }
      userReviewRadioButton_Click(null, null);

      // A member who may review but not edit can only review as themselves. The critic option is
      // disabled and UserID is forced to the membership's ID, overriding the choice made above.
      if (!Security.MembershipRole.GetFieldAsBool("AllowEdit") && Security.MembershipRole.GetFieldAsBool("AllowReview"))
      {
        criticReviewRadioButton.Enabled = false;
        artistEditBoxControl.Disabled = true;

        userReviewRadioButton.Checked = true;
        review.SetFieldValue("UserID", Security.MembershipRole.GetFieldAsInt("ID"));
        GetUserName();
        userReviewRadioButton.Focus();
      }
      userEditBoxControl.OnButtonClickedEvent += new EditBoxControl.OnButtonClickedDelegate(EditUsers);
      userEditBoxControl.OnClearButtonClickedEvent += new EditBoxControl.OnClearButtonClickedDelegate(RemoveUser);
      userEditBoxControl.OnKeyUpEvent +=new EditBoxControl.OnKeyUpDelegate(UserKeyUp);

      artistEditBoxControl.OnButtonClickedEvent += new EditBoxControl.OnButtonClickedDelegate(EditArtists);
      artistEditBoxControl.OnClearButtonClickedEvent += new EditBoxControl.OnClearButtonClickedDelegate(RemoveArtist);
      artistEditBoxControl.OnKeyUpEvent += new EditBoxControl.OnKeyUpDelegate(ArtistKeyUp);

      UI.BindToControl(review, "Details", detailsTextBox);
      UI.BindToControl(review, "Rating", ratingControl);
    }
    /// <summary>
    /// Validates and saves the data in the form to the Review object and its database table
    /// </summary>
		private void Save()
		{
			StringList ProblemList= new StringList();

			// Validation runs before NewUser or NewArtist, so a reviewer created below is not part
			// of what was validated.
			if (!review.Validate(ref ProblemList))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" +  ProblemList.Text);
				// Setting None keeps the dialog open.
				DialogResult = DialogResult.None;
			}
			else
			{
				if(userReviewRadioButton.Checked)
				{
					// A typed name with no selected ID (-1) triggers lookup or creation. If the
					// user declines, the ID stays -1 and the save still proceeds.
					if((review.GetFieldAsInt("UserID") == -1) && (userEditBoxControl.Text.Trim() != string.Empty))
						NewUser();
				}
				if(criticReviewRadioButton.Checked)
				{
					if((review.GetFieldAsInt("ArtistID") == -1) && (artistEditBoxControl.Text.Trim() != string.Empty))
						NewArtist();
				}

				bool saved = false;
				try
				{
          UI.ShowBusy(true);
          saved = review.Save(ref ProblemList);
				}
        finally
        {
          UI.ShowBusy(false);
        }
				if (!saved)
				{
					UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" +  ProblemList.Text);
					DialogResult = DialogResult.None;
				}
				else
					DialogResult = DialogResult.OK;

			}
		}
    /// <summary>
    /// Removes the Review object that represents an unsaved, newly created object in the form.
    /// </summary>
    private void Cancel()
		{
			if (cancelled) return;
			cancelled = true;
			// Only an unsaved new review is removed; an existing review is left as stored.
			if (review.NewlyCreated)
        review.Remove();
		}

    private void GetUserName()
    {
      int ID = review.GetFieldAsInt("UserID");
      // With -1 the edit box text is left as it is.
      if (ID != -1)
        using (User user = new User(ID))
          userEditBoxControl.Control.Text = user.FullName;
    }

    private void EditUsers()
    {
      // Picking a user requires the AllowManageAllAccounts permission.
      if(!Security.MembershipRole.GetFieldAsBool("AllowManageAllAccounts"))
      {
        UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
        return;
      }

      int ID = review.GetFieldAsInt("UserID");
      using (UserListForm form = new UserListForm(ID))
      {
        form.ShowDialog();
        // SelectedRowID is written back however the list dialog was closed.
        review.SetFieldValue("UserID", form.SelectedRowID);
        GetUserName();
      }
    }

    private void RemoveUser()
    {
      // Nulls the field and clears the displayed name, so Save sees an empty box and creates
      // nothing.
      review.SetFieldValueToNull("UserID");
      userEditBoxControl.Control.Text = string.Empty;
    }

    private void NewUser()
    {
      if(!Security.MembershipRole.GetFieldAsBool("AllowManageAllAccounts"))
      {
        UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
        return;
      }

      if (userEditBoxControl.Control.Text.Trim() == string.Empty) return;
      string lastName = "";
      string firstName = "";
      string email = "";

      // DoesUserExist fills the name parts by ref and returns -1 when nothing matches. Only that
      // case asks for confirmation. For a match, GetOrAddUser returns the existing user's ID.
      int userID = User.DoesUserExist(userEditBoxControl.Control.Text, ref lastName, ref firstName, ref email);
      if (userID == -1)
      {
        string str = string.Format("Do you want to create a new user '{0} {1}'?", firstName, lastName);
        if (UI.ShowQueryDialog(str) != DialogResult.Yes) return;
      }

      string fullname = userEditBoxControl.Control.Text;
      userID = User.GetOrAddUser(fullname);
      review.SetFieldValue("UserID", userID);
      GetUserName();
      userEditBoxControl.Control.Focus();
    }

    private void GetArtistName()
    {
      int ID = review.GetFieldAsInt("ArtistID");
      Artist artist;
      if (ID != -1)
      {
        // The try/finally disposes the artist the same way GetUserName's using block does.
        artist = new Artist(ID);
        try
        { artistEditBoxControl.Control.Text = artist.FullName; }
        finally
        {
          if (artist != null) artist.Dispose();
        }
      }
    }

    private void EditArtists()
    {
      int ID = review.GetFieldAsInt("ArtistID");
      using (ArtistListForm form = new ArtistListForm(ID, mediaTypeOfCollectionuItem))
      {
        form.ShowDialog();
        // Choosing an artist also nulls UserID, so the review refers to a single reviewer.
        review.SetFieldValue("ArtistID", form.ID);
        review.SetFieldValueToNull("UserID");
        GetArtistName();
      }
    }

    private void RemoveArtist()
    {
      review.SetFieldValueToNull("ArtistID");
      artistEditBoxControl.Control.Text = string.Empty;
    }

    private void NewArtist()
    {
      if (artistEditBoxControl.Control.Text.Trim() == string.Empty) return;
      string lastName = "";
      string firstName = "";
      string email = "";

      // Mirrors NewUser without the permission check. The ID of a matched artist is reused via
      // GetOrAddArtist, which also receives an empty second argument and the collection item's
      // media.
      int userID = Artist.DoesArtistExist(artistEditBoxControl.Control.Text, ref lastName, ref firstName, ref email);
      if (userID == -1)
      {
        string str = string.Format("Do you want to create a new artist '{0} {1}'?", firstName, lastName);
        if (UI.ShowQueryDialog(str) != DialogResult.Yes) return;
      }

      string fullname = artistEditBoxControl.Control.Text;
      int artistID = Artist.GetOrAddArtist(fullname, string.Empty, mediaTypeOfCollectionuItem);
      review.SetFieldValue("ArtistID", artistID);
      review.SetFieldValueToNull("UserID");
      GetArtistName();
      artistEditBoxControl.Control.Focus();
    }

    #endregion
  }
}
