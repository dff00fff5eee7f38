/*
 * A modal dialog that edits one Character object through data-bound controls spread over five
 * tabs. Each constructor builds the character from a media type or an ID, then calls Initialize,
 * which sets up spell checking and calls Open to bind every field and set up the picture and
 * document-link controls. Gender and nationality are picked through a CodeListForm, after which
 * the list is reloaded and the combo rebound. OK validates and saves the character, while Cancel
 * removes a character still flagged as newly created. Dispose unhooks the document refresh
 * handler, disposes the character and clears the bindings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;


namespace LE
{
	public class CharacterDetailForm : Form
	{
		private const string FORM_TITLE = "Character Details";

		private TabControl artistTab;
		private TabPage detailsTabPage;
		private Label middleNameLabel;
		private TextBox middleNameTextBox;
		private TextBox birthNameTextBox;
		private TextBox lastNameTextBox;
		private Label birthNameLabel;
		private Label lastNameLabel;
		private Label firstNameLabel;
		private ComboBox mediaTypeComboBox;
		private Label mediaTypeLabel;
        private System.Windows.Forms.TextBox firstNameTextBox;
        private System.Windows.Forms.TabPage personalTabPage;
		private System.Windows.Forms.Label genderLabel;
		private System.Windows.Forms.Label nationalityLabel;
        private System.Windows.Forms.PictureBox personalPictureBox;
        private System.Windows.Forms.TabPage notesTabPage;
        private Keyoti.RapidSpell.AYTTextBox notesTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button OKButton;
		private Keyoti.RapidSpell.AYTTextBox descriptionTextBox;
		private System.Windows.Forms.Label descriptionLabel;
		private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
        private LE.ComboBoxControl nationalityComboBoxControl;
		private LE.ComboBoxControl genderComboBoxControl;
		private System.Windows.Forms.TabPage biographyTabPage;
		private Keyoti.RapidSpell.AYTTextBox biographyTextBox;
		private System.Windows.Forms.Label notesHeaderLabel;
		private System.Windows.Forms.PictureBox notesPictureBox;
		private System.Windows.Forms.TabPage linksTabPage;
		private System.Windows.Forms.Label LinkLabel;
		private LE.DocumentLinkListControl documentLinkListControl;
        private LE.PictureDetailControl pictureDetailControl;
		private System.Windows.Forms.Button removeDocumentButton;
		private System.Windows.Forms.Button addDocumentButton;
		private System.Windows.Forms.PictureBox documentsPictureBox;
		/// <summary>
		/// The one data object that every binding, the ID property and the save and cancel paths
		/// use. Only the two constructors with parameters set it, so the parameterless constructor
		/// leaves it null.
		/// </summary>
		private Character character;
		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Build the dispose method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) { if (components != null) components.Dispose(); }

			//
			// Unregister events.
			//
			documentLinkListControl.OnRefreshEvent -= new DocumentLinkListControl.OnRefreshDelegate(ToggleDocumentControls);

			//
			// Dispose of local copies.
			//
			if (character != null) { character.Dispose(); }

			//
			// Clear data bindings.
			//
			UI.ClearDataBindings(this);

			//
			// Dispose of the form.
			//
			base.Dispose(disposing);
		}

		/// <summary>
		/// Build the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterDetailForm));
            Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
            this.artistTab = new System.Windows.Forms.TabControl();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.pictureDetailControl = new LE.PictureDetailControl();
            this.middleNameLabel = new System.Windows.Forms.Label();
            this.middleNameTextBox = new System.Windows.Forms.TextBox();
            this.birthNameTextBox = new System.Windows.Forms.TextBox();
            this.lastNameTextBox = new System.Windows.Forms.TextBox();
            this.birthNameLabel = new System.Windows.Forms.Label();
            this.lastNameLabel = new System.Windows.Forms.Label();
            this.firstNameLabel = new System.Windows.Forms.Label();
            this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
            this.mediaTypeLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.firstNameTextBox = new System.Windows.Forms.TextBox();
            this.personalTabPage = new System.Windows.Forms.TabPage();
            this.genderComboBoxControl = new LE.ComboBoxControl();
            this.nationalityComboBoxControl = new LE.ComboBoxControl();
            this.descriptionTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.genderLabel = new System.Windows.Forms.Label();
            this.nationalityLabel = new System.Windows.Forms.Label();
            this.personalPictureBox = new System.Windows.Forms.PictureBox();
            this.biographyTabPage = new System.Windows.Forms.TabPage();
            this.biographyTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.notesHeaderLabel = new System.Windows.Forms.Label();
            this.notesPictureBox = new System.Windows.Forms.PictureBox();
            this.linksTabPage = new System.Windows.Forms.TabPage();
            this.documentLinkListControl = new LE.DocumentLinkListControl();
            this.documentsPictureBox = new System.Windows.Forms.PictureBox();
            this.removeDocumentButton = new System.Windows.Forms.Button();
            this.addDocumentButton = new System.Windows.Forms.Button();
            this.LinkLabel = new System.Windows.Forms.Label();
            this.notesTabPage = new System.Windows.Forms.TabPage();
            this.notesTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.artistTab.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            this.personalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.personalPictureBox)).BeginInit();
            this.biographyTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notesPictureBox)).BeginInit();
            this.linksTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentsPictureBox)).BeginInit();
            this.notesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // artistTab
            // 
            this.artistTab.Controls.Add(this.detailsTabPage);
            this.artistTab.Controls.Add(this.personalTabPage);
            this.artistTab.Controls.Add(this.biographyTabPage);
            this.artistTab.Controls.Add(this.linksTabPage);
            this.artistTab.Controls.Add(this.notesTabPage);
            this.artistTab.Location = new System.Drawing.Point(16, 16);
            this.artistTab.Name = "artistTab";
            this.artistTab.SelectedIndex = 0;
            this.artistTab.Size = new System.Drawing.Size(355, 342);
            this.artistTab.TabIndex = 0;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Controls.Add(this.pictureDetailControl);
            this.detailsTabPage.Controls.Add(this.middleNameLabel);
            this.detailsTabPage.Controls.Add(this.middleNameTextBox);
            this.detailsTabPage.Controls.Add(this.birthNameTextBox);
            this.detailsTabPage.Controls.Add(this.lastNameTextBox);
            this.detailsTabPage.Controls.Add(this.birthNameLabel);
            this.detailsTabPage.Controls.Add(this.lastNameLabel);
            this.detailsTabPage.Controls.Add(this.firstNameLabel);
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
            this.detailsTabPage.Text = " Details";
            this.detailsTabPage.UseVisualStyleBackColor = true;
            // 
            // pictureDetailControl
            // 
            this.pictureDetailControl.BackColor = System.Drawing.Color.Transparent;
            this.pictureDetailControl.Disabled = false;
            this.pictureDetailControl.DocumentType = DocumentLink.DocumentTypes.Character;
            this.pictureDetailControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.middleNameLabel.Location = new System.Drawing.Point(176, 145);
            this.middleNameLabel.Name = "middleNameLabel";
            this.middleNameLabel.Size = new System.Drawing.Size(85, 16);
            this.middleNameLabel.TabIndex = 136;
            this.middleNameLabel.Text = "Middle Name:";
            // 
            // middleNameTextBox
            // 
            this.middleNameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.middleNameTextBox.Location = new System.Drawing.Point(178, 164);
            this.middleNameTextBox.Name = "middleNameTextBox";
            this.middleNameTextBox.Size = new System.Drawing.Size(152, 21);
            this.middleNameTextBox.TabIndex = 4;
            this.middleNameTextBox.TextChanged += new System.EventHandler(this.firstNameTextBox_TextChanged);
            // 
            // birthNameTextBox
            // 
            this.birthNameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.birthNameTextBox.Location = new System.Drawing.Point(17, 260);
            this.birthNameTextBox.Name = "birthNameTextBox";
            this.birthNameTextBox.Size = new System.Drawing.Size(314, 21);
            this.birthNameTextBox.TabIndex = 6;
            // 
            // lastNameTextBox
            // 
            this.lastNameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastNameTextBox.Location = new System.Drawing.Point(17, 212);
            this.lastNameTextBox.Name = "lastNameTextBox";
            this.lastNameTextBox.Size = new System.Drawing.Size(314, 21);
            this.lastNameTextBox.TabIndex = 5;
            this.lastNameTextBox.TextChanged += new System.EventHandler(this.firstNameTextBox_TextChanged);
            // 
            // birthNameLabel
            // 
            this.birthNameLabel.AutoSize = true;
            this.birthNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.birthNameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.birthNameLabel.Location = new System.Drawing.Point(12, 241);
            this.birthNameLabel.Name = "birthNameLabel";
            this.birthNameLabel.Size = new System.Drawing.Size(76, 13);
            this.birthNameLabel.TabIndex = 134;
            this.birthNameLabel.Text = "Birth Name:";
            // 
            // lastNameLabel
            // 
            this.lastNameLabel.AutoSize = true;
            this.lastNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.lastNameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastNameLabel.Location = new System.Drawing.Point(12, 193);
            this.lastNameLabel.Name = "lastNameLabel";
            this.lastNameLabel.Size = new System.Drawing.Size(72, 13);
            this.lastNameLabel.TabIndex = 133;
            this.lastNameLabel.Text = "Last Name:";
            // 
            // firstNameLabel
            // 
            this.firstNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.firstNameLabel.Location = new System.Drawing.Point(16, 145);
            this.firstNameLabel.Name = "firstNameLabel";
            this.firstNameLabel.Size = new System.Drawing.Size(85, 16);
            this.firstNameLabel.TabIndex = 132;
            this.firstNameLabel.Text = "First Name:";
            // 
            // mediaTypeComboBox
            // 
            this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mediaTypeComboBox.FormattingEnabled = true;
            this.mediaTypeComboBox.Location = new System.Drawing.Point(123, 81);
            this.mediaTypeComboBox.Name = "mediaTypeComboBox";
            this.mediaTypeComboBox.Size = new System.Drawing.Size(110, 21);
            this.mediaTypeComboBox.TabIndex = 2;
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
            this.codeTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codeTextBox.Location = new System.Drawing.Point(123, 33);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(110, 21);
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
            this.firstNameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstNameTextBox.Location = new System.Drawing.Point(17, 164);
            this.firstNameTextBox.Name = "firstNameTextBox";
            this.firstNameTextBox.Size = new System.Drawing.Size(152, 21);
            this.firstNameTextBox.TabIndex = 3;
            this.firstNameTextBox.TextChanged += new System.EventHandler(this.firstNameTextBox_TextChanged);
            // 
            // personalTabPage
            // 
            this.personalTabPage.Controls.Add(this.genderComboBoxControl);
            this.personalTabPage.Controls.Add(this.nationalityComboBoxControl);
            this.personalTabPage.Controls.Add(this.descriptionTextBox);
            this.personalTabPage.Controls.Add(this.descriptionLabel);
            this.personalTabPage.Controls.Add(this.genderLabel);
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
            // genderComboBoxControl
            // 
            this.genderComboBoxControl.AllowBrowsing = false;
            this.genderComboBoxControl.AllowEditing = false;
            this.genderComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.genderComboBoxControl.Disabled = false;
            this.genderComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.genderComboBoxControl.IsDesigning = false;
            this.genderComboBoxControl.Location = new System.Drawing.Point(58, 32);
            this.genderComboBoxControl.Name = "genderComboBoxControl";
            this.genderComboBoxControl.ReadOnly = true;
            this.genderComboBoxControl.Size = new System.Drawing.Size(276, 27);
            this.genderComboBoxControl.TabIndex = 0;
            this.genderComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditGender);
            this.genderComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveGender);
            // 
            // nationalityComboBoxControl
            // 
            this.nationalityComboBoxControl.AllowBrowsing = true;
            this.nationalityComboBoxControl.AllowEditing = true;
            this.nationalityComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.nationalityComboBoxControl.Disabled = false;
            this.nationalityComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nationalityComboBoxControl.IsDesigning = false;
            this.nationalityComboBoxControl.Location = new System.Drawing.Point(58, 80);
            this.nationalityComboBoxControl.Name = "nationalityComboBoxControl";
            this.nationalityComboBoxControl.ReadOnly = true;
            this.nationalityComboBoxControl.Size = new System.Drawing.Size(276, 27);
            this.nationalityComboBoxControl.TabIndex = 1;
            this.nationalityComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditNationality);
            this.nationalityComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveNationality);
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionTextBox.Location = new System.Drawing.Point(61, 131);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ShowCutCopyPasteContextMenu = false;
            this.descriptionTextBox.Size = new System.Drawing.Size(269, 168);
            this.descriptionTextBox.TabIndex = 2;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Location = new System.Drawing.Point(60, 112);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(76, 13);
            this.descriptionLabel.TabIndex = 145;
            this.descriptionLabel.Text = "Description:";
            // 
            // genderLabel
            // 
            this.genderLabel.AutoSize = true;
            this.genderLabel.BackColor = System.Drawing.Color.Transparent;
            this.genderLabel.Location = new System.Drawing.Point(61, 16);
            this.genderLabel.Name = "genderLabel";
            this.genderLabel.Size = new System.Drawing.Size(54, 13);
            this.genderLabel.TabIndex = 144;
            this.genderLabel.Text = "Gender:";
            // 
            // nationalityLabel
            // 
            this.nationalityLabel.AutoSize = true;
            this.nationalityLabel.BackColor = System.Drawing.Color.Transparent;
            this.nationalityLabel.Location = new System.Drawing.Point(61, 64);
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
            // biographyTabPage
            // 
            this.biographyTabPage.Controls.Add(this.biographyTextBox);
            this.biographyTabPage.Controls.Add(this.notesHeaderLabel);
            this.biographyTabPage.Controls.Add(this.notesPictureBox);
            this.biographyTabPage.Location = new System.Drawing.Point(4, 22);
            this.biographyTabPage.Name = "biographyTabPage";
            this.biographyTabPage.Size = new System.Drawing.Size(347, 316);
            this.biographyTabPage.TabIndex = 5;
            this.biographyTabPage.Text = "Biography";
            this.biographyTabPage.UseVisualStyleBackColor = true;
            // 
            // biographyTextBox
            // 
            this.biographyTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.biographyTextBox.Location = new System.Drawing.Point(61, 35);
            this.biographyTextBox.Multiline = true;
            this.biographyTextBox.Name = "biographyTextBox";
            this.biographyTextBox.ShowCutCopyPasteContextMenu = false;
            this.biographyTextBox.Size = new System.Drawing.Size(269, 264);
            this.biographyTextBox.TabIndex = 114;
            // 
            // notesHeaderLabel
            // 
            this.notesHeaderLabel.AutoSize = true;
            this.notesHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.notesHeaderLabel.Location = new System.Drawing.Point(61, 16);
            this.notesHeaderLabel.Name = "notesHeaderLabel";
            this.notesHeaderLabel.Size = new System.Drawing.Size(70, 13);
            this.notesHeaderLabel.TabIndex = 116;
            this.notesHeaderLabel.Text = "Biography:";
            // 
            // notesPictureBox
            // 
            this.notesPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.notesPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("notesPictureBox.Image")));
            this.notesPictureBox.Location = new System.Drawing.Point(16, 16);
            this.notesPictureBox.Name = "notesPictureBox";
            this.notesPictureBox.Size = new System.Drawing.Size(32, 32);
            this.notesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.notesPictureBox.TabIndex = 115;
            this.notesPictureBox.TabStop = false;
            // 
            // linksTabPage
            // 
            this.linksTabPage.Controls.Add(this.documentsPictureBox);
            this.linksTabPage.Controls.Add(this.removeDocumentButton);
            this.linksTabPage.Controls.Add(this.addDocumentButton);
            this.linksTabPage.Controls.Add(this.LinkLabel);
            this.linksTabPage.Controls.Add(this.documentLinkListControl);
            this.linksTabPage.Location = new System.Drawing.Point(4, 22);
            this.linksTabPage.Name = "linksTabPage";
            this.linksTabPage.Size = new System.Drawing.Size(347, 316);
            this.linksTabPage.TabIndex = 6;
            this.linksTabPage.Text = "Documents";
            this.linksTabPage.UseVisualStyleBackColor = true;
            // 
            // documentLinkListControl
            // 
            this.documentLinkListControl.BackColor = System.Drawing.Color.Transparent;
            this.documentLinkListControl.Disabled = false;
            this.documentLinkListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.documentLinkListControl.IsDesigning = false;
            this.documentLinkListControl.Location = new System.Drawing.Point(58, 32);
            this.documentLinkListControl.Name = "documentLinkListControl";
            this.documentLinkListControl.Size = new System.Drawing.Size(275, 239);
            this.documentLinkListControl.TabIndex = 0;
            // 
            // documentsPictureBox
            // 
            this.documentsPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.documentsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("documentsPictureBox.Image")));
            this.documentsPictureBox.Location = new System.Drawing.Point(12, 16);
            this.documentsPictureBox.Name = "documentsPictureBox";
            this.documentsPictureBox.Size = new System.Drawing.Size(32, 32);
            this.documentsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.documentsPictureBox.TabIndex = 126;
            this.documentsPictureBox.TabStop = false;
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
            // LinkLabel
            // 
            this.LinkLabel.AutoSize = true;
            this.LinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabel.Location = new System.Drawing.Point(61, 16);
            this.LinkLabel.Name = "LinkLabel";
            this.LinkLabel.Size = new System.Drawing.Size(167, 13);
            this.LinkLabel.TabIndex = 118;
            this.LinkLabel.Text = "Links to external resources:";
            // 
            // notesTabPage
            // 
            this.notesTabPage.Controls.Add(this.notesTextBox);
            this.notesTabPage.Controls.Add(this.label2);
            this.notesTabPage.Controls.Add(this.pictureBox2);
            this.notesTabPage.Location = new System.Drawing.Point(4, 22);
            this.notesTabPage.Name = "notesTabPage";
            this.notesTabPage.Size = new System.Drawing.Size(347, 316);
            this.notesTabPage.TabIndex = 4;
            this.notesTabPage.Text = "Notes";
            this.notesTabPage.UseVisualStyleBackColor = true;
            // 
            // notesTextBox
            // 
            this.notesTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notesTextBox.Location = new System.Drawing.Point(62, 35);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.ShowCutCopyPasteContextMenu = false;
            this.notesTextBox.Size = new System.Drawing.Size(268, 264);
            this.notesTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(61, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 116;
            this.label2.Text = "Notes:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(15, 16);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 115;
            this.pictureBox2.TabStop = false;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(296, 366);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(215, 366);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 7;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // rapidSpell
            // 
            this.rapidSpell.AddMenuText = "Add";
            this.rapidSpell.AllowMixedCase = false;
            this.rapidSpell.CheckAsYouType = true;
            this.rapidSpell.CheckCompoundWords = false;
            this.rapidSpell.ConsiderationRange = ((short)(80));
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
            this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.PhoneticsSuggest;
            this.rapidSpell.SuggestSplitWords = true;
            this.rapidSpell.TextComponent = null;
            this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.None;
            this.rapidSpell.UserDictionaryFile = null;
            this.rapidSpell.V2Parser = true;
            // 
            // CharacterDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 399);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.artistTab);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharacterDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CharacterDetailForm";
            this.Shown += new System.EventHandler(this.CharacterDetailForm_Shown);
            this.artistTab.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.detailsTabPage.PerformLayout();
            this.personalTabPage.ResumeLayout(false);
            this.personalTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.personalPictureBox)).EndInit();
            this.biographyTabPage.ResumeLayout(false);
            this.biographyTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notesPictureBox)).EndInit();
            this.linksTabPage.ResumeLayout(false);
            this.linksTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentsPictureBox)).EndInit();
            this.notesTabPage.ResumeLayout(false);
            this.notesTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

		}

		// Declare controller for local character instance.
		public int ID { get { return character.ID; } }

		/// <summary>
		/// Construct the class.
		/// </summary>
		public CharacterDetailForm() : base() { InitializeComponent(); }
		/// <summary>
		/// Builds a character for the given media type. This path is the one whose Cancel can
		/// remove the record, when the character reports NewlyCreated.
		/// </summary>
		public CharacterDetailForm(Media mediaType) : this()
		{
			character = new Character(mediaType);
			Initialize();
		}
		/// <summary>
		/// Builds the character from an existing ID and then runs the same Initialize and Open
		/// sequence as the media type constructor.
		/// </summary>
		public CharacterDetailForm(int ID) : this()
		{
			character = new Character(ID);
			Initialize();
		}

		//
		// Handlers for events raised by the form itself.
		//
		private void CharacterDetailForm_Shown(object sender, System.EventArgs e) { if (codeTextBox.ReadOnly) firstNameTextBox.Focus(); else codeTextBox.Focus(); }
		/// <summary>
		/// The first, middle and last name boxes all share this handler, but the title uses only
		/// the first and last names. For example, "Ann" and "Lee" give "Character Details: Ann
		/// Lee", and an empty first name with "Lee" gives "Character Details: Lee" with no leading
		/// space.
		/// </summary>
		private void firstNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			string title = string.Empty;
			if (firstNameTextBox.Text.Length > 0) title += firstNameTextBox.Text + " ";
			title += lastNameTextBox.Text;
			this.Text = "Character Details: " + title;
		}
		private void addDocumentButton_Click(object sender, System.EventArgs e) { documentLinkListControl.New(); }
		private void removeDocumentButton_Click(object sender, System.EventArgs e) { documentLinkListControl.Remove(); }
		private void OKButton_Click(object sender, System.EventArgs e) { Save(); }
		private void cancelButton_Click(object sender, System.EventArgs e) { Cancel(); }
		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK) Cancel();
			base.OnFormClosed(e);
		}

		//
		// Form controller methods.
		//
		private void Initialize()
		{
			try
			{
				//
				// Start the wait cursor.
				//
				this.Text = FORM_TITLE;
				// The busy cursor starts inside the try, so the finally block clears it even if
				// Open throws.
				UI.ShowBusy(true);

				//
				// Configure spell check on memo boxes.
				//
				if (Setting.User.UseSpellChecking)
				{
					// The user dictionary is assigned only when its file exists. Otherwise
					// RapidSpell keeps the null set in InitializeComponent.
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath())) rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					// Only the three memo boxes get as-you-type checking. When spell checking is
					// off, TextComponents is set to null so no box is checked.
					rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] { descriptionTextBox, biographyTextBox, notesTextBox };
				}
				else rapidSpell.TextComponents = null;
				
				//
				// Fill form data elements.
				//
				Open();
			}
			finally
			{
				//
				// Stop the wait cursor.
				//
				UI.ShowBusy(false);
			}
		}
		private void Open()
		{
			//
			// Setup custom controls.
			//
			pictureDetailControl.Initialize(ID, Picture.PictureTypes.Character);

			//
			// Bind controls to data object.
			//
			UI.BindToControl(character, "Code", codeTextBox);
			if (Setting.Global.AutoGenerateCodeNumbers)
			{
				codeTextBox.ReadOnly = true;
				codeTextBox.BackColor = SystemColors.Control;
			}
			// The combo shows each media type's CustomName and writes the chosen ID into the
			// character's MediaTypeID.
			UI.BindToControl(character.ListOfMediaTypes, "CustomName", "ID", character, "MediaTypeID", mediaTypeComboBox);

			UI.BindToControl(character, "FirstName", firstNameTextBox);
			UI.BindToControl(character, "MiddleName", middleNameTextBox);
			UI.BindToControl(character, "LastName", lastNameTextBox);
			UI.BindToControl(character, "BirthName", birthNameTextBox);

			UI.BindToControl(character.ListOfGenders, "Description", "ID", character, "GenderID", genderComboBoxControl);
			UI.BindToControl(character.ListOfNationalities, "Description", "ID", character, "NationalityID", nationalityComboBoxControl);
			UI.BindToControl(character, "Description", descriptionTextBox);

			documentLinkListControl.Initialize(character.ListOfLinkedDocuments, DocumentLink.DocumentTypes.Character);
			// Dispose removes this subscription. Open runs once per form, so the handler is added
			// only once.
			documentLinkListControl.OnRefreshEvent += new DocumentLinkListControl.OnRefreshDelegate(ToggleDocumentControls);

			UI.BindToControl(character, "Biography", biographyTextBox);
			UI.BindToControl(character, "Notes", notesTextBox);
		}

		//
		// Handle the gender combobox control.
		//
		private void RefreshGender()
		{
			character.ListOfGenders.Refresh();
			UI.BindToControl(character.ListOfGenders, "Description", "ID", character, "GenderID", genderComboBoxControl);
		}
		private void UpdateGender() { UI.UpdateBoundControl(genderComboBoxControl); }
		private void RemoveGender() { UI.ClearSelectionForBoundComboControl(genderComboBoxControl); UpdateGender(); }
		private void EditGender()
		{
			// Sets the gender combo back to read-only before the code list dialog opens.
			genderComboBoxControl.ReadOnly = true;
			int startID = character.GetFieldAsInt("GenderID");
			using (CodeListForm form = new CodeListForm(Code.CodeTypes.Gender, startID, character.MediaTypeOfCharacter))
			{
				DialogResult result = form.ShowDialog();
				// The gender list is reloaded and rebound whatever the dialog result, so the combo
				// shows the current code list before any selection is applied.
				RefreshGender();

				// A SelectedRowID of -1 means no row was chosen, so the stored GenderID stays as
				// it was. The same applies when the dialog is not closed with OK.
				if (result == DialogResult.OK && form.SelectedRowID != -1) character.SetFieldValue("GenderID", form.SelectedRowID);
				UpdateGender();
			}
		}

		//
		// Handle the nationality combobox control.
		//
		private void RefreshNationality()
		{
			character.ListOfNationalities.Refresh();
			UI.BindToControl(character.ListOfNationalities, "Description", "ID", character, "NationalityID", nationalityComboBoxControl);
		}
		private void UpdateNationality() { UI.UpdateBoundControl(nationalityComboBoxControl); }
		private void RemoveNationality() { UI.ClearSelectionForBoundComboControl(nationalityComboBoxControl); UpdateNationality(); }
		private void EditNationality()
		{
			nationalityComboBoxControl.ReadOnly = true;
			int startID = character.GetFieldAsInt("NationalityID");
			// Unlike gender, which passes the character's own media type, nationality codes are
			// listed under a Media built from "ALL".
			Media mediaType = new Media("ALL");
			using (CodeListForm form = new CodeListForm(Code.CodeTypes.Nationality, startID, mediaType))
			{
				DialogResult result = form.ShowDialog();
				RefreshNationality();

				// Same rule as gender: the stored NationalityID is written only on OK with a real
				// row, and is otherwise left as it was.
				if (result == DialogResult.OK && form.SelectedRowID != -1) character.SetFieldValue("NationalityID", form.SelectedRowID);
				UpdateNationality();
			}
		}
		
		//
		// Handle the document buttons.
		//
		private void ToggleDocumentControls() { if (documentLinkListControl.Count < 1) removeDocumentButton.Enabled = false; else removeDocumentButton.Enabled = true; }

		private void Save()
		{
			StringList errors = new StringList();
			// Validate fills errors with its messages. Setting DialogResult to None keeps the
			// dialog open so the user can correct the fields.
			if (!character.Validate(ref errors))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				this.DialogResult = DialogResult.None;
				return;
			}
			
			//
			// Update working data in popup combobox controls.
			//
			bool saved;
			try
			{
				UI.ShowBusy(true);
				// Binding on the gender combo is suspended before the save. Nationality is handed
				// over as the combo's current text.
				UI.SuspendBinding(genderComboBoxControl);
				character.UpdateNationality(nationalityComboBoxControl.Text);
				saved = character.Save(ref errors);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			if (!saved)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				this.DialogResult = DialogResult.None;
				return;
			}

			// The dialog closes with OK only after validation passes and Save succeeds, so a failed
			// validation or save never returns OK.
			this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// The Cancel button's DialogResult closes the form. Here a character flagged NewlyCreated
		/// is removed so that no record is left from a cancelled add, while existing records are
		/// left as they are.
		/// </summary>
		private void Cancel() { if (cancelled) return; cancelled = true; if (character.NewlyCreated) character.Remove(); }
	}
}
