/*
 * Shows one artist record in a tabbed modal dialog and writes the edits back to it. Each public
 * constructor builds an Artist, then Initialize sets up spell checking and calls Open, which binds
 * each field and code list of that Artist to its control and hooks the refresh events of the award
 * and document lists. The role, group, nationality and language pickers share one pattern: Edit
 * opens a CodeListForm, reloads the list, stores the picked ID and updates the control, while
 * Remove clears the selection. OK runs Save, which validates first and keeps the dialog open on
 * errors, and Cancel removes a record flagged as newly created. Dispose unhooks the list events
 * and disposes the Artist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Keyoti.RapidSpell;

namespace LE
{
	/// <summary>
	/// The form that displays, accept and edits artist details.
	/// </summary>
	public class ArtistDetailForm : System.Windows.Forms.Form
	{
		#region Constructors & Destructor

		/// <summary>
		/// Title shown while the form loads; typing in a first, middle or last name box replaces it
		/// with a title built from the names.
		/// </summary>
		private const string FORM_TITLE = "Artist Details";
		
		/// <summary>
		/// Only the public constructors chain to this, and each sets artist before calling
		/// Initialize.
		/// </summary>
		private ArtistDetailForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			
		}

		/// <summary>
		/// Constructor that allows artist of a media type to be opened.
		/// </summary>
		/// <paramref name="mediaType">object of type media of the artist</paramref>
		/// <paramref name="ID">ID value of the artist to get</paramref>
		public ArtistDetailForm(Media mediaType, int ID) : this()
		{
			// The Artist must exist before Initialize runs, because Open reads ID through it and
			// binds every control to it.
			artist = new Artist(mediaType, ID);

			Initialize();
		}

		/// <summary>
		/// Builds the Artist from its ID alone, with no media type; otherwise it matches the
		/// two-argument constructor.
		/// </summary>
		public ArtistDetailForm(int ID) : this()
		{
			artist = new Artist(ID);

			Initialize();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components, including the RapidSpell checker created on this container, are
			// disposed only when disposing is true; the steps below run on every call.
			if( disposing && components != null)
			{
				components.Dispose();
			}

			// Removes the handlers that Open attached, so the list controls keep no delegates
			// pointing back at this form.
			awardListControl.OnRefreshEvent -= new AwardListControl.OnRefreshDelegate(ToggleAwardControls);
			documentLinkListControl.OnRefreshEvent -= new DocumentLinkListControl.OnRefreshDelegate(ToggleDocumentControls);

			
			// The picture control and the Artist are released before base disposal.
			if(pictureDetailControl != null) pictureDetailControl.Dispose();
			if(artist != null) artist.Dispose();
			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.TabControl artistTab;
		private System.Windows.Forms.TabPage detailsTabPage;
		private System.Windows.Forms.TextBox firstNameTextBox;
		private System.Windows.Forms.TabPage personalTabPage;
		private System.Windows.Forms.TextBox birthNameTextBox;
		private System.Windows.Forms.TextBox lastNameTextBox;
		private System.Windows.Forms.Label birthNameLabel;
		private System.Windows.Forms.Label lastNameLabel;
		private System.Windows.Forms.Label firstNameLabel;
		private System.Windows.Forms.Label defaultRoleLabel;
		private System.Windows.Forms.ComboBox mediaTypeComboBox;
		private System.Windows.Forms.Label mediaTypeLabel;
		private System.Windows.Forms.TextBox codeTextBox;
		private System.Windows.Forms.Label codeLabel;
		private System.Windows.Forms.Label artistGroup2Label;
		private System.Windows.Forms.Label artistGroupLabel;
		private System.Windows.Forms.Label genderLabel;
		private System.Windows.Forms.Label diedLabel;
		private System.Windows.Forms.Label bornLabel;
		private System.Windows.Forms.Label languageLabel;
		private System.Windows.Forms.Label nationalityLabel;
		private System.Windows.Forms.PictureBox personalPictureBox;
		private System.Windows.Forms.TabPage documentsTabPage;
		private System.Windows.Forms.Button removeDocumentButton;
		private System.Windows.Forms.Button addDocumentButton;
		private System.Windows.Forms.PictureBox documentsPictureBox;
		private System.Windows.Forms.Label documentsHeaderLabel;
		private System.Windows.Forms.TabPage awardsTabPage;
		private System.Windows.Forms.TabPage notesTabPage;
		private System.Windows.Forms.Button removeAwardButton;
		private System.Windows.Forms.Button addAwardButton;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label awardsHeaderLabel;
		private Keyoti.RapidSpell.AYTTextBox notesTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private Keyoti.RapidSpell.AYTTextBox biographyTextBox;
		private System.Windows.Forms.Label notesHeaderLabel;
		private System.Windows.Forms.PictureBox notesPictureBox;
		private System.Windows.Forms.Label middleNameLabel;
		private System.Windows.Forms.TextBox middleNameTextBox;
		private DocumentLinkListControl documentLinkListControl;
		private AwardListControl awardListControl;
		private PictureDetailControl pictureDetailControl;
		private ComboBoxControl roleComboBoxControl;
		private ComboBoxControl groupComboBoxControl;
		private ComboBoxControl nationalityComboBoxControl;
		private ComboBoxControl languageComboBoxControl;
		private DatePickerControl birthDatePickerControl;
		private ComboBoxControl genderComboBoxControl;
		private DatePickerControl deathDatePickerControl;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Cancel carries DialogResult.Cancel, so it closes the dialog after cancelButton_Click
		/// runs; OK has no DialogResult, so Save sets one itself. The first, middle and last name
		/// boxes share one TextChanged handler. Role, group, nationality and language route their
		/// edit and remove buttons to the matching Edit and Remove methods, while gender has
		/// AllowEditing off and no such handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtistDetailForm));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.artistTab = new System.Windows.Forms.TabControl();
			this.detailsTabPage = new System.Windows.Forms.TabPage();
			this.roleComboBoxControl = new LE.ComboBoxControl();
			this.pictureDetailControl = new LE.PictureDetailControl();
			this.middleNameLabel = new System.Windows.Forms.Label();
			this.middleNameTextBox = new System.Windows.Forms.TextBox();
			this.birthNameTextBox = new System.Windows.Forms.TextBox();
			this.lastNameTextBox = new System.Windows.Forms.TextBox();
			this.birthNameLabel = new System.Windows.Forms.Label();
			this.lastNameLabel = new System.Windows.Forms.Label();
			this.firstNameLabel = new System.Windows.Forms.Label();
			this.defaultRoleLabel = new System.Windows.Forms.Label();
			this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
			this.mediaTypeLabel = new System.Windows.Forms.Label();
			this.codeTextBox = new System.Windows.Forms.TextBox();
			this.codeLabel = new System.Windows.Forms.Label();
			this.firstNameTextBox = new System.Windows.Forms.TextBox();
			this.personalTabPage = new System.Windows.Forms.TabPage();
			this.deathDatePickerControl = new LE.DatePickerControl();
			this.genderComboBoxControl = new LE.ComboBoxControl();
			this.birthDatePickerControl = new LE.DatePickerControl();
			this.languageComboBoxControl = new LE.ComboBoxControl();
			this.nationalityComboBoxControl = new LE.ComboBoxControl();
			this.groupComboBoxControl = new LE.ComboBoxControl();
			this.artistGroup2Label = new System.Windows.Forms.Label();
			this.artistGroupLabel = new System.Windows.Forms.Label();
			this.genderLabel = new System.Windows.Forms.Label();
			this.diedLabel = new System.Windows.Forms.Label();
			this.bornLabel = new System.Windows.Forms.Label();
			this.languageLabel = new System.Windows.Forms.Label();
			this.nationalityLabel = new System.Windows.Forms.Label();
			this.personalPictureBox = new System.Windows.Forms.PictureBox();
			this.documentsTabPage = new System.Windows.Forms.TabPage();
			this.documentLinkListControl = new LE.DocumentLinkListControl();
			this.removeDocumentButton = new System.Windows.Forms.Button();
			this.addDocumentButton = new System.Windows.Forms.Button();
			this.documentsPictureBox = new System.Windows.Forms.PictureBox();
			this.documentsHeaderLabel = new System.Windows.Forms.Label();
			this.awardsTabPage = new System.Windows.Forms.TabPage();
			this.awardListControl = new LE.AwardListControl();
			this.removeAwardButton = new System.Windows.Forms.Button();
			this.addAwardButton = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.awardsHeaderLabel = new System.Windows.Forms.Label();
			this.notesTabPage = new System.Windows.Forms.TabPage();
			this.notesTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.biographyTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.notesHeaderLabel = new System.Windows.Forms.Label();
			this.notesPictureBox = new System.Windows.Forms.PictureBox();
			this.artistTab.SuspendLayout();
			this.detailsTabPage.SuspendLayout();
			this.personalTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.personalPictureBox)).BeginInit();
			this.documentsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.documentsPictureBox)).BeginInit();
			this.awardsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.notesTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notesPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(296, 366);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(215, 366);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 1;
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
			Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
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
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Dash;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// artistTab
			// 
			this.artistTab.Controls.Add(this.detailsTabPage);
			this.artistTab.Controls.Add(this.personalTabPage);
			this.artistTab.Controls.Add(this.documentsTabPage);
			this.artistTab.Controls.Add(this.awardsTabPage);
			this.artistTab.Controls.Add(this.notesTabPage);
			this.artistTab.Location = new System.Drawing.Point(16, 16);
			this.artistTab.Name = "artistTab";
			this.artistTab.SelectedIndex = 0;
			this.artistTab.Size = new System.Drawing.Size(355, 342);
			this.artistTab.TabIndex = 0;
			// 
			// detailsTabPage
			// 
			this.detailsTabPage.Controls.Add(this.roleComboBoxControl);
			this.detailsTabPage.Controls.Add(this.pictureDetailControl);
			this.detailsTabPage.Controls.Add(this.middleNameLabel);
			this.detailsTabPage.Controls.Add(this.middleNameTextBox);
			this.detailsTabPage.Controls.Add(this.birthNameTextBox);
			this.detailsTabPage.Controls.Add(this.lastNameTextBox);
			this.detailsTabPage.Controls.Add(this.birthNameLabel);
			this.detailsTabPage.Controls.Add(this.lastNameLabel);
			this.detailsTabPage.Controls.Add(this.firstNameLabel);
			this.detailsTabPage.Controls.Add(this.defaultRoleLabel);
			this.detailsTabPage.Controls.Add(this.mediaTypeComboBox);
			this.detailsTabPage.Controls.Add(this.mediaTypeLabel);
			this.detailsTabPage.Controls.Add(this.codeTextBox);
			this.detailsTabPage.Controls.Add(this.codeLabel);
			this.detailsTabPage.Controls.Add(this.firstNameTextBox);
			this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
			this.detailsTabPage.Name = "detailsTabPage";
			this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.detailsTabPage.Size = new System.Drawing.Size(347, 316);
			this.detailsTabPage.TabIndex = 0;
			this.detailsTabPage.Text = "Details";
			this.detailsTabPage.UseVisualStyleBackColor = true;
			// 
			// roleComboBoxControl
			// 
			this.roleComboBoxControl.AllowBrowsing = true;
			this.roleComboBoxControl.AllowEditing = true;
			this.roleComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.roleComboBoxControl.Disabled = false;
			this.roleComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.roleComboBoxControl.IsDesigning = false;
			this.roleComboBoxControl.Location = new System.Drawing.Point(120, 126);
			this.roleComboBoxControl.Name = "roleComboBoxControl";
			this.roleComboBoxControl.ReadOnly = true;
			this.roleComboBoxControl.Size = new System.Drawing.Size(213, 27);
			this.roleComboBoxControl.TabIndex = 3;
			this.roleComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditRole);
			this.roleComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveRole);
			// 
			// pictureDetailControl
			// 
			this.pictureDetailControl.BackColor = System.Drawing.Color.Transparent;
			this.pictureDetailControl.Disabled = false;
			this.pictureDetailControl.DocumentType = LE.DocumentLink.DocumentTypes.Artist;
			this.pictureDetailControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pictureDetailControl.IsDesigning = false;
			this.pictureDetailControl.IsModified = false;
			this.pictureDetailControl.Location = new System.Drawing.Point(11, 20);
			this.pictureDetailControl.Name = "pictureDetailControl";
			this.pictureDetailControl.Size = new System.Drawing.Size(97, 118);
			this.pictureDetailControl.TabIndex = 0;
			// 
			// middleNameLabel
			// 
			this.middleNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.middleNameLabel.Location = new System.Drawing.Point(176, 163);
			this.middleNameLabel.Name = "middleNameLabel";
			this.middleNameLabel.Size = new System.Drawing.Size(85, 16);
			this.middleNameLabel.TabIndex = 136;
			this.middleNameLabel.Text = "Middle Name:";
			// 
			// middleNameTextBox
			// 
			this.middleNameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.middleNameTextBox.Location = new System.Drawing.Point(178, 182);
			this.middleNameTextBox.Name = "middleNameTextBox";
			this.middleNameTextBox.Size = new System.Drawing.Size(152, 21);
			this.middleNameTextBox.TabIndex = 5;
			this.middleNameTextBox.TextChanged += new System.EventHandler(this.firstNameTextBox_TextChanged);
			// 
			// birthNameTextBox
			// 
			this.birthNameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.birthNameTextBox.Location = new System.Drawing.Point(16, 278);
			this.birthNameTextBox.Name = "birthNameTextBox";
			this.birthNameTextBox.Size = new System.Drawing.Size(314, 21);
			this.birthNameTextBox.TabIndex = 7;
			// 
			// lastNameTextBox
			// 
			this.lastNameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lastNameTextBox.Location = new System.Drawing.Point(16, 230);
			this.lastNameTextBox.Name = "lastNameTextBox";
			this.lastNameTextBox.Size = new System.Drawing.Size(314, 21);
			this.lastNameTextBox.TabIndex = 6;
			this.lastNameTextBox.TextChanged += new System.EventHandler(this.firstNameTextBox_TextChanged);
			// 
			// birthNameLabel
			// 
			this.birthNameLabel.AutoSize = true;
			this.birthNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.birthNameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.birthNameLabel.Location = new System.Drawing.Point(16, 259);
			this.birthNameLabel.Name = "birthNameLabel";
			this.birthNameLabel.Size = new System.Drawing.Size(76, 13);
			this.birthNameLabel.TabIndex = 134;
			this.birthNameLabel.Text = "Birth Name:";
			// 
			// lastNameLabel
			// 
			this.lastNameLabel.AutoSize = true;
			this.lastNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.lastNameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lastNameLabel.Location = new System.Drawing.Point(16, 211);
			this.lastNameLabel.Name = "lastNameLabel";
			this.lastNameLabel.Size = new System.Drawing.Size(72, 13);
			this.lastNameLabel.TabIndex = 133;
			this.lastNameLabel.Text = "Last Name:";
			// 
			// firstNameLabel
			// 
			this.firstNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.firstNameLabel.Location = new System.Drawing.Point(16, 163);
			this.firstNameLabel.Name = "firstNameLabel";
			this.firstNameLabel.Size = new System.Drawing.Size(85, 16);
			this.firstNameLabel.TabIndex = 132;
			this.firstNameLabel.Text = "First Name:";
			// 
			// defaultRoleLabel
			// 
			this.defaultRoleLabel.AutoSize = true;
			this.defaultRoleLabel.BackColor = System.Drawing.Color.Transparent;
			this.defaultRoleLabel.Location = new System.Drawing.Point(123, 110);
			this.defaultRoleLabel.Name = "defaultRoleLabel";
			this.defaultRoleLabel.Size = new System.Drawing.Size(90, 13);
			this.defaultRoleLabel.TabIndex = 127;
			this.defaultRoleLabel.Text = "Default Role:  ";
			this.defaultRoleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// mediaTypeComboBox
			// 
			this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mediaTypeComboBox.FormattingEnabled = true;
			this.mediaTypeComboBox.Location = new System.Drawing.Point(123, 81);
			this.mediaTypeComboBox.Name = "mediaTypeComboBox";
			this.mediaTypeComboBox.Size = new System.Drawing.Size(110, 21);
			this.mediaTypeComboBox.TabIndex = 2;
			this.mediaTypeComboBox.Leave += new System.EventHandler(this.mediaTypeComboBox_Leave);
			// 
			// mediaTypeLabel
			// 
			this.mediaTypeLabel.AutoSize = true;
			this.mediaTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.mediaTypeLabel.Location = new System.Drawing.Point(123, 62);
			this.mediaTypeLabel.Name = "mediaTypeLabel";
			this.mediaTypeLabel.Size = new System.Drawing.Size(85, 13);
			this.mediaTypeLabel.TabIndex = 126;
			this.mediaTypeLabel.Text = "Media Type:  ";
			this.mediaTypeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// codeTextBox
			// 
			this.codeTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.codeTextBox.Location = new System.Drawing.Point(123, 33);
			this.codeTextBox.Name = "codeTextBox";
			this.codeTextBox.Size = new System.Drawing.Size(99, 21);
			this.codeTextBox.TabIndex = 1;
			// 
			// codeLabel
			// 
			this.codeLabel.AutoSize = true;
			this.codeLabel.BackColor = System.Drawing.Color.Transparent;
			this.codeLabel.Location = new System.Drawing.Point(123, 14);
			this.codeLabel.Name = "codeLabel";
			this.codeLabel.Size = new System.Drawing.Size(50, 13);
			this.codeLabel.TabIndex = 125;
			this.codeLabel.Text = "Code:  ";
			// 
			// firstNameTextBox
			// 
			this.firstNameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.firstNameTextBox.Location = new System.Drawing.Point(16, 182);
			this.firstNameTextBox.Name = "firstNameTextBox";
			this.firstNameTextBox.Size = new System.Drawing.Size(152, 21);
			this.firstNameTextBox.TabIndex = 4;
			this.firstNameTextBox.TextChanged += new System.EventHandler(this.firstNameTextBox_TextChanged);
			// 
			// personalTabPage
			// 
			this.personalTabPage.Controls.Add(this.deathDatePickerControl);
			this.personalTabPage.Controls.Add(this.genderComboBoxControl);
			this.personalTabPage.Controls.Add(this.birthDatePickerControl);
			this.personalTabPage.Controls.Add(this.languageComboBoxControl);
			this.personalTabPage.Controls.Add(this.nationalityComboBoxControl);
			this.personalTabPage.Controls.Add(this.groupComboBoxControl);
			this.personalTabPage.Controls.Add(this.artistGroup2Label);
			this.personalTabPage.Controls.Add(this.artistGroupLabel);
			this.personalTabPage.Controls.Add(this.genderLabel);
			this.personalTabPage.Controls.Add(this.diedLabel);
			this.personalTabPage.Controls.Add(this.bornLabel);
			this.personalTabPage.Controls.Add(this.languageLabel);
			this.personalTabPage.Controls.Add(this.nationalityLabel);
			this.personalTabPage.Controls.Add(this.personalPictureBox);
			this.personalTabPage.Location = new System.Drawing.Point(4, 22);
			this.personalTabPage.Name = "personalTabPage";
			this.personalTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.personalTabPage.Size = new System.Drawing.Size(347, 316);
			this.personalTabPage.TabIndex = 1;
			this.personalTabPage.Text = "Personal";
			this.personalTabPage.UseVisualStyleBackColor = true;
			// 
			// deathDatePickerControl
			// 
			this.deathDatePickerControl.BackColor = System.Drawing.Color.Transparent;
			this.deathDatePickerControl.Disabled = false;
			this.deathDatePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.deathDatePickerControl.IsDesigning = false;
			this.deathDatePickerControl.Location = new System.Drawing.Point(199, 241);
			this.deathDatePickerControl.Name = "deathDatePickerControl";
			this.deathDatePickerControl.Ordinal = 0;
			this.deathDatePickerControl.Size = new System.Drawing.Size(135, 27);
			this.deathDatePickerControl.TabIndex = 5;
			// 
			// genderComboBoxControl
			// 
			this.genderComboBoxControl.AllowBrowsing = true;
			this.genderComboBoxControl.AllowEditing = false;
			this.genderComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.genderComboBoxControl.Disabled = false;
			this.genderComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.genderComboBoxControl.IsDesigning = false;
			this.genderComboBoxControl.Location = new System.Drawing.Point(58, 97);
			this.genderComboBoxControl.Name = "genderComboBoxControl";
			this.genderComboBoxControl.ReadOnly = true;
			this.genderComboBoxControl.Size = new System.Drawing.Size(276, 27);
			this.genderComboBoxControl.TabIndex = 1;
			// 
			// birthDatePickerControl
			// 
			this.birthDatePickerControl.BackColor = System.Drawing.Color.Transparent;
			this.birthDatePickerControl.Disabled = false;
			this.birthDatePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.birthDatePickerControl.IsDesigning = false;
			this.birthDatePickerControl.Location = new System.Drawing.Point(57, 241);
			this.birthDatePickerControl.Name = "birthDatePickerControl";
			this.birthDatePickerControl.Ordinal = 0;
			this.birthDatePickerControl.Size = new System.Drawing.Size(135, 27);
			this.birthDatePickerControl.TabIndex = 4;
			// 
			// languageComboBoxControl
			// 
			this.languageComboBoxControl.AllowBrowsing = true;
			this.languageComboBoxControl.AllowEditing = true;
			this.languageComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.languageComboBoxControl.Disabled = false;
			this.languageComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.languageComboBoxControl.IsDesigning = false;
			this.languageComboBoxControl.Location = new System.Drawing.Point(58, 193);
			this.languageComboBoxControl.Name = "languageComboBoxControl";
			this.languageComboBoxControl.ReadOnly = true;
			this.languageComboBoxControl.Size = new System.Drawing.Size(276, 27);
			this.languageComboBoxControl.TabIndex = 3;
			this.languageComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditLanguage);
			this.languageComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveLanguage);
			// 
			// nationalityComboBoxControl
			// 
			this.nationalityComboBoxControl.AllowBrowsing = true;
			this.nationalityComboBoxControl.AllowEditing = true;
			this.nationalityComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.nationalityComboBoxControl.Disabled = false;
			this.nationalityComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.nationalityComboBoxControl.IsDesigning = false;
			this.nationalityComboBoxControl.Location = new System.Drawing.Point(58, 145);
			this.nationalityComboBoxControl.Name = "nationalityComboBoxControl";
			this.nationalityComboBoxControl.ReadOnly = true;
			this.nationalityComboBoxControl.Size = new System.Drawing.Size(276, 27);
			this.nationalityComboBoxControl.TabIndex = 2;
			this.nationalityComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditNationality);
			this.nationalityComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveNationality);
			// 
			// groupComboBoxControl
			// 
			this.groupComboBoxControl.AllowBrowsing = true;
			this.groupComboBoxControl.AllowEditing = true;
			this.groupComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.groupComboBoxControl.Disabled = false;
			this.groupComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupComboBoxControl.IsDesigning = false;
			this.groupComboBoxControl.Location = new System.Drawing.Point(58, 49);
			this.groupComboBoxControl.Name = "groupComboBoxControl";
			this.groupComboBoxControl.ReadOnly = true;
			this.groupComboBoxControl.Size = new System.Drawing.Size(276, 27);
			this.groupComboBoxControl.TabIndex = 0;
			this.groupComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditGroup);
			this.groupComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveGroup);
			// 
			// artistGroup2Label
			// 
			this.artistGroup2Label.AutoSize = true;
			this.artistGroup2Label.BackColor = System.Drawing.Color.Transparent;
			this.artistGroup2Label.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.artistGroup2Label.Location = new System.Drawing.Point(61, 31);
			this.artistGroup2Label.Name = "artistGroup2Label";
			this.artistGroup2Label.Size = new System.Drawing.Size(249, 13);
			this.artistGroup2Label.TabIndex = 146;
			this.artistGroup2Label.Text = "(Shared location, era, style or movement)";
			// 
			// artistGroupLabel
			// 
			this.artistGroupLabel.AutoSize = true;
			this.artistGroupLabel.BackColor = System.Drawing.Color.Transparent;
			this.artistGroupLabel.Location = new System.Drawing.Point(61, 16);
			this.artistGroupLabel.Name = "artistGroupLabel";
			this.artistGroupLabel.Size = new System.Drawing.Size(81, 13);
			this.artistGroupLabel.TabIndex = 145;
			this.artistGroupLabel.Text = "Artist Group:";
			// 
			// genderLabel
			// 
			this.genderLabel.AutoSize = true;
			this.genderLabel.BackColor = System.Drawing.Color.Transparent;
			this.genderLabel.Location = new System.Drawing.Point(61, 81);
			this.genderLabel.Name = "genderLabel";
			this.genderLabel.Size = new System.Drawing.Size(54, 13);
			this.genderLabel.TabIndex = 144;
			this.genderLabel.Text = "Gender:";
			// 
			// diedLabel
			// 
			this.diedLabel.AutoSize = true;
			this.diedLabel.BackColor = System.Drawing.Color.Transparent;
			this.diedLabel.Location = new System.Drawing.Point(198, 225);
			this.diedLabel.Name = "diedLabel";
			this.diedLabel.Size = new System.Drawing.Size(38, 13);
			this.diedLabel.TabIndex = 143;
			this.diedLabel.Text = "Died:";
			// 
			// bornLabel
			// 
			this.bornLabel.AutoSize = true;
			this.bornLabel.BackColor = System.Drawing.Color.Transparent;
			this.bornLabel.Location = new System.Drawing.Point(60, 225);
			this.bornLabel.Name = "bornLabel";
			this.bornLabel.Size = new System.Drawing.Size(39, 13);
			this.bornLabel.TabIndex = 142;
			this.bornLabel.Text = "Born:";
			// 
			// languageLabel
			// 
			this.languageLabel.AutoSize = true;
			this.languageLabel.BackColor = System.Drawing.Color.Transparent;
			this.languageLabel.Location = new System.Drawing.Point(60, 177);
			this.languageLabel.Name = "languageLabel";
			this.languageLabel.Size = new System.Drawing.Size(67, 13);
			this.languageLabel.TabIndex = 141;
			this.languageLabel.Text = "Language:";
			// 
			// nationalityLabel
			// 
			this.nationalityLabel.AutoSize = true;
			this.nationalityLabel.BackColor = System.Drawing.Color.Transparent;
			this.nationalityLabel.Location = new System.Drawing.Point(61, 129);
			this.nationalityLabel.Name = "nationalityLabel";
			this.nationalityLabel.Size = new System.Drawing.Size(80, 13);
			this.nationalityLabel.TabIndex = 140;
			this.nationalityLabel.Text = "Nationality:  ";
			// 
			// personalPictureBox
			// 
			this.personalPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.personalPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("personalPictureBox.Image")));
			this.personalPictureBox.Location = new System.Drawing.Point(12, 16);
			this.personalPictureBox.Name = "personalPictureBox";
			this.personalPictureBox.Size = new System.Drawing.Size(32, 32);
			this.personalPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.personalPictureBox.TabIndex = 127;
			this.personalPictureBox.TabStop = false;
			// 
			// documentsTabPage
			// 
			this.documentsTabPage.Controls.Add(this.documentLinkListControl);
			this.documentsTabPage.Controls.Add(this.removeDocumentButton);
			this.documentsTabPage.Controls.Add(this.addDocumentButton);
			this.documentsTabPage.Controls.Add(this.documentsPictureBox);
			this.documentsTabPage.Controls.Add(this.documentsHeaderLabel);
			this.documentsTabPage.Location = new System.Drawing.Point(4, 22);
			this.documentsTabPage.Name = "documentsTabPage";
			this.documentsTabPage.Size = new System.Drawing.Size(347, 316);
			this.documentsTabPage.TabIndex = 2;
			this.documentsTabPage.Text = "Documents";
			this.documentsTabPage.UseVisualStyleBackColor = true;
			// 
			// documentLinkListControl
			// 
			this.documentLinkListControl.BackColor = System.Drawing.Color.Transparent;
			this.documentLinkListControl.Disabled = false;
			this.documentLinkListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.documentLinkListControl.IsDesigning = false;
			this.documentLinkListControl.Location = new System.Drawing.Point(58, 32);
			this.documentLinkListControl.Name = "documentLinkListControl";
			this.documentLinkListControl.Size = new System.Drawing.Size(275, 239);
			this.documentLinkListControl.TabIndex = 0;
			// 
			// removeDocumentButton
			// 
			this.removeDocumentButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeDocumentButton.Location = new System.Drawing.Point(255, 276);
			this.removeDocumentButton.Name = "removeDocumentButton";
			this.removeDocumentButton.Size = new System.Drawing.Size(75, 23);
			this.removeDocumentButton.TabIndex = 2;
			this.removeDocumentButton.Text = "Remove";
			this.removeDocumentButton.Click += new System.EventHandler(this.removeDocumentButton_Click);
			// 
			// addDocumentButton
			// 
			this.addDocumentButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addDocumentButton.Location = new System.Drawing.Point(173, 276);
			this.addDocumentButton.Name = "addDocumentButton";
			this.addDocumentButton.Size = new System.Drawing.Size(75, 23);
			this.addDocumentButton.TabIndex = 1;
			this.addDocumentButton.Text = "Add";
			this.addDocumentButton.Click += new System.EventHandler(this.addDocumentButton_Click);
			// 
			// documentsPictureBox
			// 
			this.documentsPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.documentsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("documentsPictureBox.Image")));
			this.documentsPictureBox.Location = new System.Drawing.Point(12, 16);
			this.documentsPictureBox.Name = "documentsPictureBox";
			this.documentsPictureBox.Size = new System.Drawing.Size(32, 32);
			this.documentsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.documentsPictureBox.TabIndex = 125;
			this.documentsPictureBox.TabStop = false;
			// 
			// documentsHeaderLabel
			// 
			this.documentsHeaderLabel.AutoSize = true;
			this.documentsHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.documentsHeaderLabel.Location = new System.Drawing.Point(61, 16);
			this.documentsHeaderLabel.Name = "documentsHeaderLabel";
			this.documentsHeaderLabel.Size = new System.Drawing.Size(167, 13);
			this.documentsHeaderLabel.TabIndex = 124;
			this.documentsHeaderLabel.Text = "Links to external resources:";
			// 
			// awardsTabPage
			// 
			this.awardsTabPage.Controls.Add(this.awardListControl);
			this.awardsTabPage.Controls.Add(this.removeAwardButton);
			this.awardsTabPage.Controls.Add(this.addAwardButton);
			this.awardsTabPage.Controls.Add(this.pictureBox1);
			this.awardsTabPage.Controls.Add(this.awardsHeaderLabel);
			this.awardsTabPage.Location = new System.Drawing.Point(4, 22);
			this.awardsTabPage.Name = "awardsTabPage";
			this.awardsTabPage.Size = new System.Drawing.Size(347, 316);
			this.awardsTabPage.TabIndex = 3;
			this.awardsTabPage.Text = "Awards";
			this.awardsTabPage.UseVisualStyleBackColor = true;
			// 
			// awardListControl
			// 
			this.awardListControl.BackColor = System.Drawing.Color.Transparent;
			this.awardListControl.Disabled = false;
			this.awardListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.awardListControl.IsDesigning = false;
			this.awardListControl.Location = new System.Drawing.Point(58, 32);
			this.awardListControl.Name = "awardListControl";
			this.awardListControl.Size = new System.Drawing.Size(275, 239);
			this.awardListControl.TabIndex = 0;
			// 
			// removeAwardButton
			// 
			this.removeAwardButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeAwardButton.Location = new System.Drawing.Point(255, 276);
			this.removeAwardButton.Name = "removeAwardButton";
			this.removeAwardButton.Size = new System.Drawing.Size(75, 23);
			this.removeAwardButton.TabIndex = 2;
			this.removeAwardButton.Text = "Remove";
			this.removeAwardButton.Click += new System.EventHandler(this.removeAwardButton_Click);
			// 
			// addAwardButton
			// 
			this.addAwardButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addAwardButton.Location = new System.Drawing.Point(173, 276);
			this.addAwardButton.Name = "addAwardButton";
			this.addAwardButton.Size = new System.Drawing.Size(75, 23);
			this.addAwardButton.TabIndex = 1;
			this.addAwardButton.Text = "Add";
			this.addAwardButton.Click += new System.EventHandler(this.addAwardButton_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 17);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 127;
			this.pictureBox1.TabStop = false;
			// 
			// awardsHeaderLabel
			// 
			this.awardsHeaderLabel.AutoSize = true;
			this.awardsHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.awardsHeaderLabel.Location = new System.Drawing.Point(61, 16);
			this.awardsHeaderLabel.Name = "awardsHeaderLabel";
			this.awardsHeaderLabel.Size = new System.Drawing.Size(199, 13);
			this.awardsHeaderLabel.TabIndex = 126;
			this.awardsHeaderLabel.Text = "List of awards made to this artist:";
			// 
			// notesTabPage
			// 
			this.notesTabPage.Controls.Add(this.notesTextBox);
			this.notesTabPage.Controls.Add(this.label2);
			this.notesTabPage.Controls.Add(this.pictureBox2);
			this.notesTabPage.Controls.Add(this.biographyTextBox);
			this.notesTabPage.Controls.Add(this.notesHeaderLabel);
			this.notesTabPage.Controls.Add(this.notesPictureBox);
			this.notesTabPage.Location = new System.Drawing.Point(4, 22);
			this.notesTabPage.Name = "notesTabPage";
			this.notesTabPage.Size = new System.Drawing.Size(347, 316);
			this.notesTabPage.TabIndex = 4;
			this.notesTabPage.Text = "Notes";
			this.notesTabPage.UseVisualStyleBackColor = true;
			// 
			// notesTextBox
			// 
			this.notesTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.notesTextBox.Location = new System.Drawing.Point(61, 187);
			this.notesTextBox.Multiline = true;
			this.notesTextBox.Name = "notesTextBox";
			this.notesTextBox.ShowCutCopyPasteContextMenu = false;
			this.notesTextBox.Size = new System.Drawing.Size(269, 112);
			this.notesTextBox.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(56, 168);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 13);
			this.label2.TabIndex = 116;
			this.label2.Text = "Notes:";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(12, 164);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 115;
			this.pictureBox2.TabStop = false;
			// 
			// biographyTextBox
			// 
			this.biographyTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.biographyTextBox.Location = new System.Drawing.Point(61, 35);
			this.biographyTextBox.Multiline = true;
			this.biographyTextBox.Name = "biographyTextBox";
			this.biographyTextBox.ShowCutCopyPasteContextMenu = false;
			this.biographyTextBox.Size = new System.Drawing.Size(269, 118);
			this.biographyTextBox.TabIndex = 0;
			// 
			// notesHeaderLabel
			// 
			this.notesHeaderLabel.AutoSize = true;
			this.notesHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.notesHeaderLabel.Location = new System.Drawing.Point(61, 16);
			this.notesHeaderLabel.Name = "notesHeaderLabel";
			this.notesHeaderLabel.Size = new System.Drawing.Size(70, 13);
			this.notesHeaderLabel.TabIndex = 113;
			this.notesHeaderLabel.Text = "Biography:";
			// 
			// notesPictureBox
			// 
			this.notesPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.notesPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("notesPictureBox.Image")));
			this.notesPictureBox.Location = new System.Drawing.Point(12, 17);
			this.notesPictureBox.Name = "notesPictureBox";
			this.notesPictureBox.Size = new System.Drawing.Size(32, 32);
			this.notesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.notesPictureBox.TabIndex = 112;
			this.notesPictureBox.TabStop = false;
			// 
			// ArtistDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(387, 399);
			this.Controls.Add(this.artistTab);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ArtistDetailForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.artistTab.ResumeLayout(false);
			this.detailsTabPage.ResumeLayout(false);
			this.detailsTabPage.PerformLayout();
			this.personalTabPage.ResumeLayout(false);
			this.personalTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.personalPictureBox)).EndInit();
			this.documentsTabPage.ResumeLayout(false);
			this.documentsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.documentsPictureBox)).EndInit();
			this.awardsTabPage.ResumeLayout(false);
			this.awardsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.notesTabPage.ResumeLayout(false);
			this.notesTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notesPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		
		#endregion

		#region Properties

		/// <summary>
		/// Forwards the Artist's ID, so it can be read only after a constructor has set artist.
		/// </summary>
		public int ID
		{
			get { return artist.ID; }
		}

		/// <summary>
		/// The record being edited: created by a constructor, bound to every control in Open,
		/// disposed in Dispose.
		/// </summary>
		private Artist artist;
		/// <summary>
		/// Media built from the record's MediaTypeID when Open runs; it filters the role and group
		/// code lists and is handed to the award list.
		/// </summary>
		private Media mediaTypeOfArtist;

		/// <summary>
		/// Set only in Save, after validation passes, from HasArtistNameChanged; otherwise it stays
		/// false.
		/// </summary>
		private bool isModified = false;
		public bool IsModified
		{
		  get { return isModified; }
		}

		#endregion

		#region EventHandler

		/// <summary>
		/// Reads only the first and last name boxes; the space is added only when a first name
		/// exists, so first X and last Y give "Artist Details: X Y", last Y alone gives "Artist
		/// Details: Y", and both empty give "Artist Details: ".
		/// </summary>
		private void firstNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			string name = string.Empty;

			if(firstNameTextBox.Text.Length > 0) name = name + firstNameTextBox.Text + " ";
			name = name + lastNameTextBox.Text;
			this.Text = "Artist Details: " + name;
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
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

		/// <summary>
		/// Roles are filtered by media type, so the role list is reloaded from the current
		/// MediaTypeID when focus leaves the media picker.
		/// </summary>
		private void mediaTypeComboBox_Leave(object sender, System.EventArgs e)
		{
			RefreshListOfRoles();
			RefreshListOfRoles();
		}

		private void removeRoleButton_Click(object sender, System.EventArgs e)
		{
			RemoveRole();
		}

		private void defaultRoleComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)	
		{
			// Only the Delete key clears the default role; other keys do nothing.
			if(e.KeyCode == Keys.Delete) RemoveRole();
		}

		private void roleEditButton_Click(object sender, System.EventArgs e)
		{
			EditRole();
		}

		private void newGroupButton_Click(object sender, System.EventArgs e)
		{
			RemoveGroup();
		}

		private void groupComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			RemoveGroup();
		}

		private void editGroupButton_Click(object sender, System.EventArgs e)
		{
			EditGroup();
		}

		private void newNationalityButton_Click(object sender, System.EventArgs e)
		{
			RemoveNationality();
		}

		private void nationalityComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete) RemoveNationality();
		}

		private void editNationalityButton_Click(object sender, System.EventArgs e)
		{
			EditNationality();
		}

		private void languageComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)	
		{
			if(e.KeyCode == Keys.Delete) RemoveLanguage();
		}

		private void newLanguageButton_Click(object sender, System.EventArgs e)
		{
			RemoveLanguage();
		}

		private void editLanguageButton_Click(object sender, System.EventArgs e)
		{
			EditLanguage();
		}

		/// <summary>
		/// Adding and removing awards and documents is done by the list controls; the Remove
		/// buttons are enabled or disabled by their refresh events.
		/// </summary>
		private void addAwardButton_Click(object sender, System.EventArgs e)
		{
			awardListControl.New();
		}

		private void removeAwardButton_Click(object sender, System.EventArgs e)
		{
			awardListControl.Remove();
		}

		private void addDocumentButton_Click(object sender, System.EventArgs e)
		{
			documentLinkListControl.New();
		}

		private void removeDocumentButton_Click(object sender, System.EventArgs e)
		{
			documentLinkListControl.Remove();
		}

		#endregion

		#region Initializations

		/// <summary>
		/// Spell checking covers only the biography and notes boxes, and only when the user setting
		/// is on; a user dictionary is attached only if its file exists. ShowBusy(false) sits in
		/// finally, so it runs even if Open throws.
		/// </summary>
		private void Initialize()
		{
			try
			{
				this.Text = FORM_TITLE;
				UI.ShowBusy(true);

				if (Setting.User.UseSpellChecking)
				{
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath())) rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					rapidSpell.TextComponents = new IAYTTextBox[]{biographyTextBox, notesTextBox};
				}
				else
				{
					rapidSpell.TextComponents = null;
				}

				Open();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Builds the picture control from ID, then binds the controls to the Artist.
		/// mediaTypeOfArtist must be set here before the award list and the role and group editors
		/// use it.
		/// </summary>
		private void Open()
		{
			pictureDetailControl.Initialize(ID, Picture.PictureTypes.Artist);

			UI.BindToControl(artist, "Code", codeTextBox);
			if (Setting.Global.AutoGenerateCodeNumbers)
			{
				codeTextBox.ReadOnly = true;
				codeTextBox.BackColor = SystemColors.Control;
			}
			// Media Type
			UI.BindToControl(artist.ListOfMediaTypes, "CustomName", "ID", artist, "MediaTypeID", mediaTypeComboBox);
			
			// Read once, after the media binding; mediaTypeOfArtist keeps this value for the life
			// of the form.
			int mediaTypeID = artist.GetFieldAsInt("MediaTypeID");
			mediaTypeOfArtist = new Media(mediaTypeID);

			// Artist's Roles
			UI.BindToControl(artist.ListOfRoles, "Description", "ID", artist, "DefaultRoleID", roleComboBoxControl);


			UI.BindToControl(artist, "FirstName", firstNameTextBox);
			UI.BindToControl(artist, "MiddleName", middleNameTextBox);
			UI.BindToControl(artist, "LastName", lastNameTextBox);
			UI.BindToControl(artist, "BirthName", birthNameTextBox);
			
			// Artist's Group.
			UI.BindToControl(artist.ListOfGroups, "Description", "ID", artist, "GroupID", groupComboBoxControl);

			// Genders of Artist.
			UI.BindToControl(artist.ListOfGenders, "Description", "ID", artist, "GenderID", genderComboBoxControl);
			
			// Nationalities of Artist.
			UI.BindToControl(artist.ListOfNationalities, "Description", "ID", artist, "NationalityID", nationalityComboBoxControl);

			// Language of Artist.
			UI.BindToControl(artist.ListOfLanguages, "Description", "ID", artist, "LanguageID", languageComboBoxControl);

			UI.BindToControl(artist, "DateOfBirth", birthDatePickerControl);
			UI.BindToControl(artist, "DateOfDeath", deathDatePickerControl);
			UI.BindToControl(artist, "Biography", biographyTextBox);

			// Refresh handlers are attached after each list is initialized, so only later
			// refreshes reach ToggleAwardControls and ToggleDocumentControls.
			awardListControl.Initialize(artist.ListOfAwards, mediaTypeOfArtist);
			awardListControl.OnRefreshEvent += new AwardListControl.OnRefreshDelegate(ToggleAwardControls);

			documentLinkListControl.Initialize(artist.ListOfLinkedDocuments, DocumentLink.DocumentTypes.Artist);
			documentLinkListControl.OnRefreshEvent += new DocumentLinkListControl.OnRefreshDelegate(ToggleDocumentControls);

			UI.BindToControl(artist, "Notes", notesTextBox);

		}

		#endregion

		#region Role Controls

		/// <summary>
		/// Re-reads MediaTypeID from the record, sets the role list to Role codes for that media,
		/// reloads it, rebinds the picker and updates it, so the choices follow the media currently
		/// selected.
		/// </summary>
		private void RefreshListOfRoles()
		{
			try
			{
				UI.ShowBusy(true);

				int mediaTypeID = artist.GetFieldAsInt("MediaTypeID");
				Media mediaType = new Media(mediaTypeID);
				artist.ListOfRoles.TypeOfCode = Code.CodeTypes.Role;
				artist.ListOfRoles.MediaType = mediaType;
				artist.ListOfRoles.Refresh();
				UI.BindToControl(artist.ListOfRoles, "Description", "ID", artist, "DefaultRoleID", roleComboBoxControl);

				UI.UpdateBoundControl(roleComboBoxControl);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Reloads with the list's current filter and rebinds; used after the code editor, where
		/// entries may have been added or changed.
		/// </summary>
		private void RefreshRole()
		{
			artist.ListOfRoles.Refresh();
			UI.BindToControl(artist.ListOfRoles, "Description", "ID", artist, "DefaultRoleID", roleComboBoxControl);
		}

		private void UpdateRole()
		{
			UI.UpdateBoundControl(roleComboBoxControl);
		}

		/// <summary>
		/// Clears the selection, then updates the bound control so the cleared value shows.
		/// </summary>
		private void RemoveRole()
		{
			UI.ClearSelectionForBoundComboControl(roleComboBoxControl);
			UpdateRole();
		}

		/// <summary>
		/// Opens the role code list at the current DefaultRoleID, filtered by mediaTypeOfArtist.
		/// The list is reloaded whatever the dialog returns, since entries may have changed inside
		/// it; the ID is then written only on a valid pick, and the control is updated last so it
		/// shows the new or unchanged value.
		/// </summary>
		private void EditRole()
		{
			roleComboBoxControl.ReadOnly = true;

			int IDBefore = artist.GetFieldAsInt("DefaultRoleID");
			using(CodeListForm f = new CodeListForm(Code.CodeTypes.Role, IDBefore, mediaTypeOfArtist))
			{
				DialogResult result = f.ShowDialog();
				RefreshRole();

				// True only for OK with a real row: Cancel, or OK with SelectedRowID -1, leaves
				// DefaultRoleID as it was.
				if (!(result != DialogResult.OK || f.SelectedRowID == -1))
				{
					artist.SetFieldValue("DefaultRoleID", f.SelectedRowID);
				}
				UpdateRole();
			}
		}

		#endregion

		#region Group Controls

		private  void RefreshGroup()
		{
			artist.ListOfGroups.Refresh();
			UI.BindToControl(artist.ListOfGroups, "Description", "ID", artist, "GroupID", groupComboBoxControl);
		}

		private void UpdateGroup()
		{
			UI.UpdateBoundControl(groupComboBoxControl);
		}

		private void RemoveGroup()
		{
			UI.ClearSelectionForBoundComboControl(groupComboBoxControl);
			UpdateGroup();
		}

		/// <summary>
		/// Same steps as EditRole, on GroupID with Group codes filtered by mediaTypeOfArtist.
		/// </summary>
		private void EditGroup()
		{
			groupComboBoxControl.ReadOnly = true;

			int IDBefore = artist.GetFieldAsInt("GroupID");
			using(CodeListForm f = new CodeListForm(Code.CodeTypes.Group, IDBefore, mediaTypeOfArtist))
			{
				DialogResult result = f.ShowDialog();
				RefreshGroup();

				if (!(result != DialogResult.OK || f.SelectedRowID == -1))
				{
					artist.SetFieldValue("GroupID", f.SelectedRowID);
				}
				UpdateGroup();
			}
		}

		#endregion
		
		#region Nationality Controls

		private  void RefreshNationality()
		{
			artist.ListOfNationalities.Refresh();
			UI.BindToControl(artist.ListOfNationalities, "Description", "ID", artist, "NationalityID", nationalityComboBoxControl);
		}

		private  void UpdateNationality()
		{
			UI.UpdateBoundControl(nationalityComboBoxControl);
		}

		private  void RemoveNationality()
		{
			UI.ClearSelectionForBoundComboControl(nationalityComboBoxControl);
			UpdateNationality();
		}

		/// <summary>
		/// Same steps as EditRole, on NationalityID, but the code list is opened under Media("ALL")
		/// instead of the artist's media type.
		/// </summary>
		private  void EditNationality()
		{
			nationalityComboBoxControl.ReadOnly = true;

			int IDBefore = artist.GetFieldAsInt("NationalityID");
			Media MediaType = new Media("ALL");

			using(CodeListForm f = new CodeListForm(Code.CodeTypes.Nationality, IDBefore, MediaType))
			{
				DialogResult result = f.ShowDialog();
				RefreshNationality();

				if (!(result != DialogResult.OK || f.SelectedRowID == -1))
				{
					artist.SetFieldValue("NationalityID", f.SelectedRowID);
				}
				UpdateNationality();
			}
		}

		#endregion

		#region Language Controls

		private  void RefreshLanguage()
		{
			artist.ListOfLanguages.Refresh();
			UI.BindToControl(artist.ListOfLanguages, "Description", "ID", artist, "LanguageID", languageComboBoxControl);
		}

		private  void UpdateLanguage()
		{
			UI.UpdateBoundControl(languageComboBoxControl);
		}

		private  void RemoveLanguage()
		{
			UI.ClearSelectionForBoundComboControl(languageComboBoxControl);
			UpdateLanguage();
		}

		/// <summary>
		/// Same steps as EditNationality, on LanguageID with Language codes under Media("ALL").
		/// </summary>
		private  void EditLanguage()
		{
			languageComboBoxControl.ReadOnly = true;

			int IDBefore = artist.GetFieldAsInt("LanguageID");
			Media MediaType = new Media("ALL");

			using(CodeListForm f = new CodeListForm(Code.CodeTypes.Language, IDBefore, MediaType))
			{
				DialogResult result = f.ShowDialog();
				RefreshLanguage();

				if (!(result != DialogResult.OK || f.SelectedRowID == -1))
				{
					artist.SetFieldValue("LanguageID", f.SelectedRowID);
				}
				UpdateLanguage();
			}
		}

		#endregion


		#region Other Controls

		/// <summary>
		/// Remove is enabled only while the list has an entry: Count 0 disables it, Count 1 or more
		/// enables it.
		/// </summary>
		private void ToggleAwardControls()
		{
			if(awardListControl.Count < 1) removeAwardButton.Enabled = false;
			else removeAwardButton.Enabled = true;
		}

		private void ToggleDocumentControls()
		{
			if(documentLinkListControl.Count < 1) removeDocumentButton.Enabled = false;
			else removeDocumentButton.Enabled = true;
		}


		#endregion

		#region Persist Changes

		/// <summary>
		/// Forwards to the Artist.
		/// </summary>
		public void AcceptChanges()
		{
			artist.AcceptChanges();
		}

		/// <summary>
		/// Validation runs first; on failure the errors are listed and DialogResult is set to None,
		/// so the OK click leaves the dialog open for correction.
		/// </summary>
		private void Save()
		{
			// Validate
			StringList ErrString = new StringList();
			if(!artist.Validate(ref ErrString))
			{
				MessageBox.Show("Changes cannot be saved due to errors on this form."
					+ "\r\r" + ErrString.Text, "Error(s)");

				DialogResult = DialogResult.None;
			}
			else
			{
				try 
				{
					UI.ShowBusy(true);

					// The picker texts are passed to the Artist before saving, and isModified is
					// read before artist.Save runs.
					artist.UpdateRole(roleComboBoxControl.Text);
					artist.UpdateGroup(groupComboBoxControl.Text);
					artist.UpdateNationality(nationalityComboBoxControl.Text);
					artist.UpdateLanguage(languageComboBoxControl.Text);

					isModified = artist.HasArtistNameChanged();

					artist.Save(ref ErrString);
				}
				finally
				{
					UI.ShowBusy(false);
				}
				// Set after the finally block, so an exception from any save step skips it and the
				// dialog does not close with OK.
				DialogResult = DialogResult.OK;
			}
		}


		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		/// <summary>
		/// A record flagged NewlyCreated is removed when the dialog is cancelled; an existing
		/// record is not touched here.
		/// </summary>
		private void Cancel()
		{
			if (cancelled) return;
			cancelled = true;
			// Check if the Dummy record has been created.
			if (artist.NewlyCreated) artist.Remove();
		}

		#endregion
	}
}
