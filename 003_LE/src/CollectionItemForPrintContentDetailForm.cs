/*
 * Shows and edits one content entry of a printed collection item, bound field by field to a single
 * CollectionItemContent object that the form creates in its constructor and disposes with itself.
 * The constructor builds the controls, then Initialize sets up spell checking and calls Open,
 * which binds every control to the object and fills the artist, character and document lists.
 * Three pick fields (content type and two user picks) share one pattern: a code-list dialog edits
 * the list, the list is reloaded and rebound, and the chosen row is written back. The OK, previous
 * and next buttons all go through Save, which validates first and keeps the dialog open on errors.
 * Cancel removes the object only if it was newly created.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Keyoti.RapidSpell;
using Janus.Windows.GridEX;

namespace LE
{
    public class CollectionItemForPrintContentDetailForm : LE.CollectionItemContentDetailForm
	{
        #region Properties
        public int ID
        {
            get { return collectionItemContent.ID; }
        }
        #endregion


        #region Member Variables

        /// <summary>
        /// The entity every control is bound to; the form owns it and disposes it in Dispose, so it
        /// must not be used after the form closes.
        /// </summary>
        private CollectionItemContent collectionItemContent = null;
        /// <summary>
        /// Assigned only in Open and then passed to the artist and character lists, the user-pick
        /// code lists, Save and the copy form.
        /// </summary>
        private Media mediaTypeOfItem;

        #endregion


        #region Member Controls

        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.TabControl tabPage;
        private System.Windows.Forms.TabPage detailsTabPage;
        private Janus.Windows.GridEX.EditControls.NumericEditBox indexTextBox;
        private LE.ComboBoxControl typeComboBoxControl;
        private System.Windows.Forms.Label indexLabel;
        private LE.RatingControl ratingControl;
        private System.Windows.Forms.Label typeLabel;
        private Keyoti.RapidSpell.AYTTextBox summaryTextBox;
        private System.Windows.Forms.Label noOfPagesLabel;
        private System.Windows.Forms.Label summaryLabel;
        private Janus.Windows.GridEX.EditControls.NumericEditBox noOfPagesEditBox;
        private Keyoti.RapidSpell.AYTTextBox titleTextBox;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label ratingLabel;
        private LE.PictureDetailControl pictureDetailControl;
        private System.Windows.Forms.Button priorItemButton;
        private System.Windows.Forms.Button nextItemButton;
        private System.Windows.Forms.TabPage artistsTabPage;
        private System.Windows.Forms.TabPage charactersTabPage;
        private System.Windows.Forms.TabPage notesTabPage;
        private System.Windows.Forms.TabPage documentsTabPage;
        private System.Windows.Forms.TabPage userTabPage;
        private LE.ArtistListForItemControl artistListForItemControl;
        private LE.CharacterListForItemControl characterListForItemControl;
        private Keyoti.RapidSpell.AYTTextBox notesTextBox;
        private LE.DocumentLinkListControl documentLinkListControl;
        private LE.CheckboxControl userCheck2;
        private LE.CheckboxControl userCheck1;
        private System.Windows.Forms.Label UserCheck2Label;
        private System.Windows.Forms.Label UserCheck1Label;
        private System.Windows.Forms.Label UserDate2Label;
        private System.Windows.Forms.Label UserDate1Label;
        private LE.DatePickerControl userDate2;
        private LE.DatePickerControl userDate1;
        private LE.TextBoxControl userText2;
        private LE.TextBoxControl userText1;
        private LE.NumericTextBoxControl userNumber2;
        private LE.NumericTextBoxControl userNumber1;
        private System.Windows.Forms.Label UserText2Label;
        private System.Windows.Forms.Label UserText1Label;
        private System.Windows.Forms.Label UserNumber2Label;
        private System.Windows.Forms.Label UserNumber1Label;
        private LE.ComboBoxControl userPick2ComboBoxControl;
        private System.Windows.Forms.Label UserPick2Label;
        private LE.ComboBoxControl userPick1ComboBoxControl;
        private System.Windows.Forms.Label UserPick1Label;
        private System.Windows.Forms.LinkLabel createCopyLabel;
        #endregion


        #region Design

        /// <summary>
        /// Clears this form's data bindings before base.Dispose tears down the bound controls.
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

            // Only when disposing: on the finalizer path the content object and the controls are
            // left alone.
            if (disposing)
            {
                if (collectionItemContent != null) collectionItemContent.Dispose();

                UI.ClearDataBindings(this);
            }

			base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemForPrintContentDetailForm));
            this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.tabPage = new System.Windows.Forms.TabControl();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.createCopyLabel = new System.Windows.Forms.LinkLabel();
            this.pictureDetailControl = new LE.PictureDetailControl();
            this.ratingLabel = new System.Windows.Forms.Label();
            this.titleTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.noOfPagesEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.noOfPagesLabel = new System.Windows.Forms.Label();
            this.ratingControl = new LE.RatingControl();
            this.typeLabel = new System.Windows.Forms.Label();
            this.summaryTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.indexTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.typeComboBoxControl = new LE.ComboBoxControl();
            this.indexLabel = new System.Windows.Forms.Label();
            this.artistsTabPage = new System.Windows.Forms.TabPage();
            this.artistListForItemControl = new LE.ArtistListForItemControl();
            this.charactersTabPage = new System.Windows.Forms.TabPage();
            this.characterListForItemControl = new LE.CharacterListForItemControl();
            this.notesTabPage = new System.Windows.Forms.TabPage();
            this.notesTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.documentsTabPage = new System.Windows.Forms.TabPage();
            this.documentLinkListControl = new LE.DocumentLinkListControl();
            this.userTabPage = new System.Windows.Forms.TabPage();
            this.userCheck2 = new LE.CheckboxControl();
            this.userCheck1 = new LE.CheckboxControl();
            this.UserCheck2Label = new System.Windows.Forms.Label();
            this.UserCheck1Label = new System.Windows.Forms.Label();
            this.UserDate2Label = new System.Windows.Forms.Label();
            this.UserDate1Label = new System.Windows.Forms.Label();
            this.userDate2 = new LE.DatePickerControl();
            this.userDate1 = new LE.DatePickerControl();
            this.userText2 = new LE.TextBoxControl();
            this.userText1 = new LE.TextBoxControl();
            this.userNumber2 = new LE.NumericTextBoxControl();
            this.userNumber1 = new LE.NumericTextBoxControl();
            this.UserText2Label = new System.Windows.Forms.Label();
            this.UserText1Label = new System.Windows.Forms.Label();
            this.UserNumber2Label = new System.Windows.Forms.Label();
            this.UserNumber1Label = new System.Windows.Forms.Label();
            this.userPick2ComboBoxControl = new LE.ComboBoxControl();
            this.UserPick2Label = new System.Windows.Forms.Label();
            this.userPick1ComboBoxControl = new LE.ComboBoxControl();
            this.UserPick1Label = new System.Windows.Forms.Label();
            this.priorItemButton = new System.Windows.Forms.Button();
            this.nextItemButton = new System.Windows.Forms.Button();
            this.tabPage.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            this.artistsTabPage.SuspendLayout();
            this.charactersTabPage.SuspendLayout();
            this.notesTabPage.SuspendLayout();
            this.documentsTabPage.SuspendLayout();
            this.userTabPage.SuspendLayout();
            this.SuspendLayout();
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
            this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HybridPhoneticLevenshteinExpansion;
            this.rapidSpell.SuggestSplitWords = true;
            this.rapidSpell.TextComponent = null;
            this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Squiggle;
            this.rapidSpell.UserDictionaryFile = null;
            this.rapidSpell.V2Parser = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(388, 400);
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
            this.OKButton.Location = new System.Drawing.Point(307, 400);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 7;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // tabPage
            // 
            this.tabPage.Controls.Add(this.detailsTabPage);
            this.tabPage.Controls.Add(this.artistsTabPage);
            this.tabPage.Controls.Add(this.charactersTabPage);
            this.tabPage.Controls.Add(this.notesTabPage);
            this.tabPage.Controls.Add(this.documentsTabPage);
            this.tabPage.Controls.Add(this.userTabPage);
            this.tabPage.Location = new System.Drawing.Point(16, 16);
            this.tabPage.Name = "tabPage";
            this.tabPage.SelectedIndex = 0;
            this.tabPage.Size = new System.Drawing.Size(446, 377);
            this.tabPage.TabIndex = 0;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Controls.Add(this.createCopyLabel);
            this.detailsTabPage.Controls.Add(this.pictureDetailControl);
            this.detailsTabPage.Controls.Add(this.ratingLabel);
            this.detailsTabPage.Controls.Add(this.titleTextBox);
            this.detailsTabPage.Controls.Add(this.titleLabel);
            this.detailsTabPage.Controls.Add(this.noOfPagesEditBox);
            this.detailsTabPage.Controls.Add(this.summaryLabel);
            this.detailsTabPage.Controls.Add(this.noOfPagesLabel);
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
            // pictureDetailControl
            // 
            this.pictureDetailControl.BackColor = System.Drawing.Color.Transparent;
            this.pictureDetailControl.Disabled = false;
            this.pictureDetailControl.DocumentType = LE.DocumentLink.DocumentTypes.Artist;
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
            // noOfPagesEditBox
            // 
            this.noOfPagesEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
            this.noOfPagesEditBox.Location = new System.Drawing.Point(16, 313);
            this.noOfPagesEditBox.Name = "noOfPagesEditBox";
            this.noOfPagesEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.ZeroValue;
            this.noOfPagesEditBox.Size = new System.Drawing.Size(48, 21);
            this.noOfPagesEditBox.TabIndex = 5;
            this.noOfPagesEditBox.Text = "0";
            this.noOfPagesEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.noOfPagesEditBox.Value = 0;
            this.noOfPagesEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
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
            // noOfPagesLabel
            // 
            this.noOfPagesLabel.AutoSize = true;
            this.noOfPagesLabel.BackColor = System.Drawing.Color.Transparent;
            this.noOfPagesLabel.Location = new System.Drawing.Point(16, 294);
            this.noOfPagesLabel.Name = "noOfPagesLabel";
            this.noOfPagesLabel.Size = new System.Drawing.Size(84, 13);
            this.noOfPagesLabel.TabIndex = 224;
            this.noOfPagesLabel.Text = "No. of pages:";
            this.noOfPagesLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.typeComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(this.EditContentType);
            this.typeComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveContentType);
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
            this.artistsTabPage.Padding = new System.Windows.Forms.Padding(3);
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
            this.artistListForItemControl.TabIndex = 2;
            // 
            // charactersTabPage
            // 
            this.charactersTabPage.Controls.Add(this.characterListForItemControl);
            this.charactersTabPage.Location = new System.Drawing.Point(4, 22);
            this.charactersTabPage.Name = "charactersTabPage";
            this.charactersTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.charactersTabPage.Size = new System.Drawing.Size(438, 351);
            this.charactersTabPage.TabIndex = 2;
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
            this.characterListForItemControl.TabIndex = 1;
            // 
            // notesTabPage
            // 
            this.notesTabPage.Controls.Add(this.notesTextBox);
            this.notesTabPage.Location = new System.Drawing.Point(4, 22);
            this.notesTabPage.Name = "notesTabPage";
            this.notesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.notesTabPage.Size = new System.Drawing.Size(438, 351);
            this.notesTabPage.TabIndex = 3;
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
            this.notesTextBox.TabIndex = 8;
            // 
            // documentsTabPage
            // 
            this.documentsTabPage.Controls.Add(this.documentLinkListControl);
            this.documentsTabPage.Location = new System.Drawing.Point(4, 22);
            this.documentsTabPage.Name = "documentsTabPage";
            this.documentsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.documentsTabPage.Size = new System.Drawing.Size(438, 351);
            this.documentsTabPage.TabIndex = 4;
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
            this.documentLinkListControl.TabIndex = 2;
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
            this.userTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.userTabPage.Size = new System.Drawing.Size(438, 351);
            this.userTabPage.TabIndex = 5;
            this.userTabPage.Text = "User";
            this.userTabPage.UseVisualStyleBackColor = true;
            // 
            // userCheck2
            // 
            this.userCheck2.BackColor = System.Drawing.Color.Transparent;
            this.userCheck2.Disabled = false;
            this.userCheck2.IsDesigning = false;
            this.userCheck2.Location = new System.Drawing.Point(118, 285);
            this.userCheck2.MaximumSize = new System.Drawing.Size(30, 19);
            this.userCheck2.Name = "userCheck2";
            this.userCheck2.Size = new System.Drawing.Size(30, 19);
            this.userCheck2.TabIndex = 9;
            // 
            // userCheck1
            // 
            this.userCheck1.BackColor = System.Drawing.Color.Transparent;
            this.userCheck1.Disabled = false;
            this.userCheck1.IsDesigning = false;
            this.userCheck1.Location = new System.Drawing.Point(118, 263);
            this.userCheck1.MaximumSize = new System.Drawing.Size(30, 19);
            this.userCheck1.Name = "userCheck1";
            this.userCheck1.Size = new System.Drawing.Size(30, 19);
            this.userCheck1.TabIndex = 8;
            // 
            // UserCheck2Label
            // 
            this.UserCheck2Label.AutoSize = true;
            this.UserCheck2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserCheck2Label.Location = new System.Drawing.Point(16, 287);
            this.UserCheck2Label.Name = "UserCheck2Label";
            this.UserCheck2Label.Size = new System.Drawing.Size(69, 13);
            this.UserCheck2Label.TabIndex = 312;
            this.UserCheck2Label.Text = "Check (2):";
            // 
            // UserCheck1Label
            // 
            this.UserCheck1Label.AutoSize = true;
            this.UserCheck1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserCheck1Label.Location = new System.Drawing.Point(16, 264);
            this.UserCheck1Label.Name = "UserCheck1Label";
            this.UserCheck1Label.Size = new System.Drawing.Size(69, 13);
            this.UserCheck1Label.TabIndex = 311;
            this.UserCheck1Label.Text = "Check (1):";
            // 
            // UserDate2Label
            // 
            this.UserDate2Label.AutoSize = true;
            this.UserDate2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserDate2Label.Location = new System.Drawing.Point(16, 238);
            this.UserDate2Label.Name = "UserDate2Label";
            this.UserDate2Label.Size = new System.Drawing.Size(60, 13);
            this.UserDate2Label.TabIndex = 310;
            this.UserDate2Label.Text = "Date (2):";
            // 
            // UserDate1Label
            // 
            this.UserDate1Label.AutoSize = true;
            this.UserDate1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserDate1Label.Location = new System.Drawing.Point(16, 208);
            this.UserDate1Label.Name = "UserDate1Label";
            this.UserDate1Label.Size = new System.Drawing.Size(60, 13);
            this.UserDate1Label.TabIndex = 309;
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
            this.UserText2Label.TabIndex = 308;
            this.UserText2Label.Text = "Text (2):";
            // 
            // UserText1Label
            // 
            this.UserText1Label.AutoSize = true;
            this.UserText1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserText1Label.Location = new System.Drawing.Point(16, 82);
            this.UserText1Label.Name = "UserText1Label";
            this.UserText1Label.Size = new System.Drawing.Size(58, 13);
            this.UserText1Label.TabIndex = 307;
            this.UserText1Label.Text = "Text (1):";
            // 
            // UserNumber2Label
            // 
            this.UserNumber2Label.AutoSize = true;
            this.UserNumber2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserNumber2Label.Location = new System.Drawing.Point(16, 51);
            this.UserNumber2Label.Name = "UserNumber2Label";
            this.UserNumber2Label.Size = new System.Drawing.Size(78, 13);
            this.UserNumber2Label.TabIndex = 306;
            this.UserNumber2Label.Text = "Number (2):";
            // 
            // UserNumber1Label
            // 
            this.UserNumber1Label.AutoSize = true;
            this.UserNumber1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserNumber1Label.Location = new System.Drawing.Point(16, 20);
            this.UserNumber1Label.Name = "UserNumber1Label";
            this.UserNumber1Label.Size = new System.Drawing.Size(78, 13);
            this.UserNumber1Label.TabIndex = 305;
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
            this.userPick2ComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(this.EditUser2Content);
            this.userPick2ComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUser2Content);
            // 
            // UserPick2Label
            // 
            this.UserPick2Label.AutoSize = true;
            this.UserPick2Label.BackColor = System.Drawing.Color.Transparent;
            this.UserPick2Label.Location = new System.Drawing.Point(16, 175);
            this.UserPick2Label.Name = "UserPick2Label";
            this.UserPick2Label.Size = new System.Drawing.Size(49, 13);
            this.UserPick2Label.TabIndex = 304;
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
            this.userPick1ComboBoxControl.OnEditButtonClickedEvent += new ComboBoxControl.OnEditButtonClickedDelegate(this.EditUser1Content);
            this.userPick1ComboBoxControl.OnRemoveButtonClickedEvent += new ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveUser1Content);
            // 
            // UserPick1Label
            // 
            this.UserPick1Label.AutoSize = true;
            this.UserPick1Label.BackColor = System.Drawing.Color.Transparent;
            this.UserPick1Label.Location = new System.Drawing.Point(16, 143);
            this.UserPick1Label.Name = "UserPick1Label";
            this.UserPick1Label.Size = new System.Drawing.Size(49, 13);
            this.UserPick1Label.TabIndex = 303;
            this.UserPick1Label.Text = "User 1:";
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
            this.createCopyLabel.TabIndex = 229;
            this.createCopyLabel.TabStop = true;
            this.createCopyLabel.Text = "Click to create a copy of this item";
            this.createCopyLabel.Click += new System.EventHandler(this.createCopyLabel_Click);
            // 
            // CollectionItemForPrintContentDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 432);
            this.Controls.Add(this.priorItemButton);
            this.Controls.Add(this.nextItemButton);
            this.Controls.Add(this.tabPage);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            
            this.MaximizeBox = false;
            this.MinimizeBox = false;           
            this.Name = "CollectionItemForPrintContentDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CollectionItemForPrintContentDetailForm";
            this.Shown += new System.EventHandler(this.CollectionItemForPrintContentDetailForm_Shown);
            this.tabPage.ResumeLayout(false);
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

#endregion


        # region Constructor

        /// <summary>
        /// Only builds the designer controls; both public constructors chain here so the controls
        /// exist before Initialize binds them.
        /// </summary>
        private CollectionItemForPrintContentDetailForm()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        
        public CollectionItemForPrintContentDetailForm(int ID, int collectionItemID, Media mediaType) : this()
        {
            // Builds the content from the parent item's ID and the media type, with -1 as the
            // third argument; the ID parameter is not read on this path.
            collectionItemContent = new CollectionItemContent(collectionItemID, mediaType, -1);
            Initialize();       
        }

        public CollectionItemForPrintContentDetailForm(int ID, Media mediaType) : this()
        {
            // Loads the content identified by ID.
            collectionItemContent = new CollectionItemContent(ID, mediaType);
            Initialize();
        }
        #endregion


        #region Event handlers
        private void CollectionItemForPrintContentDetailForm_Shown(object sender, EventArgs e)
        {
            typeComboBoxControl.Focus();  
        }
         
        private void priorItemButton_Click(object sender, System.EventArgs e)
        {
            // Save sets DialogResult to OK on success, and that closes the modal dialog; the
            // caller can then read closeAction to open the previous entry.
            closeAction = CloseAction.LastItem;
            Save();
        }

        private void nextItemButton_Click(object sender, System.EventArgs e)
        {
            closeAction = CloseAction.NextItem;
            Save();
        }
        
        private void createCopyLabel_Click(object sender, System.EventArgs e)
        {
            CreateCopy();
        }
        
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // The button has no DialogResult of its own: Save sets OK, or None to keep
            // the form open.
            Save();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            // The Cancel button's DialogResult closes the form after this runs; edits are
            // discarded because Save is never called.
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
        #endregion


        #region Functions

        /// <summary>
        /// ShowBusy(false) sits in finally so the busy indicator is cleared even when Open throws.
        /// </summary>
        private void Initialize()
        {
            try
            {
                this.Text = "Content Details";

                UI.ShowBusy(true);

                // Only the title and summary boxes get as-you-type checking; the notes box is
                // never added to TextComponents. The user dictionary is attached only when its
                // file exists.
                if(Setting.User.UseSpellChecking)
                {
                    // Set user dictionary for spell checker.
                    if(Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
                        rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
                
                    // Set the textboxes to be checked on spell checker.
                    rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] { titleTextBox, summaryTextBox };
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

        /// <summary>
        /// Each combo binding takes a list, shows its "Description", stores its "ID" and writes
        /// that value into the named property of the content object.
        /// </summary>
        private void Open()
        {            
            // The media is always "PRINT" here, whatever media type the constructor received;
            // EditContentType uses MediaTypeOfParentItem instead.
            mediaTypeOfItem = new Media("PRINT");
            
            pictureDetailControl.Initialize(collectionItemContent.ID, Picture.PictureTypes.Content);
            
            UI.BindToControl(collectionItemContent.ListOfContentTypes, "Description", "ID", collectionItemContent, "ContentTypeID", typeComboBoxControl);
            UI.BindToControl(collectionItemContent, "IndexInItem", indexTextBox);        
            UI.BindToControl(collectionItemContent, "Title", titleTextBox);
            UI.BindToControl(collectionItemContent, "Summary", summaryTextBox);
            // The page count is stored in the RunningTime property.
            UI.BindToControl(collectionItemContent, "RunningTime", noOfPagesEditBox);
            UI.BindToControl(collectionItemContent, "Rating", ratingControl); 
                          
            artistListForItemControl.Initialize(collectionItemContent.ListOfLinkedArtists, ArtistLink.ArtistTypes.CollectionItemContent, mediaTypeOfItem);
            characterListForItemControl.Initialize(collectionItemContent.ListOfLinkedCharacters, CharacterLink.CharacterTypes.CollectionItemContent, mediaTypeOfItem);           
            
            UI.BindToControl(collectionItemContent, "Notes", notesTextBox);
            
            documentLinkListControl.Initialize(collectionItemContent.ListOfDocuments, DocumentLink.DocumentTypes.CollectionItemContent);

            UI.BindToControl(collectionItemContent, "UserNumber1", userNumber1);
            UI.BindToControl(collectionItemContent, "UserNumber2", userNumber2);
            UI.BindToControl(collectionItemContent, "UserText1", userText1);
            UI.BindToControl(collectionItemContent, "UserText2", userText2);
            UI.BindToControl(collectionItemContent.ListOfUser1Contents, "Description", "ID", collectionItemContent, "UserPick1ID", userPick1ComboBoxControl);
            UI.BindToControl(collectionItemContent.ListOfUser2Contents, "Description", "ID", collectionItemContent, "UserPick2ID", userPick2ComboBoxControl);
            UI.BindToControl(collectionItemContent, "UserDate1", userDate1);
            UI.BindToControl(collectionItemContent, "UserDate2", userDate2);
            UI.BindToControl(collectionItemContent, "UserCheck1", userCheck1);
            UI.BindToControl(collectionItemContent, "UserCheck2", userCheck2);
        }

        

        #region Content Type

        /// <summary>
        /// The code-list dialog may have added, renamed or deleted entries, so the list is reloaded
        /// and the combo rebound to the fresh data.
        /// </summary>
        private void RefreshContentType()
        {
            collectionItemContent.ListOfContentTypes.Refresh();
            UI.BindToControl(collectionItemContent.ListOfContentTypes, "Description", "ID", collectionItemContent, "ContentTypeID", typeComboBoxControl);
        }

        private void UpdateContentType()
        {
            UI.UpdateBoundControl(typeComboBoxControl);
        }

        /// <summary>
        /// Clears the combo's selection, then pushes the cleared value back to ContentTypeID
        /// through UpdateContentType.
        /// </summary>
        private void RemoveContentType()
        {
            UI.ClearSelectionForBoundComboControl(typeComboBoxControl);
            UpdateContentType();
        }

        /// <summary>
        /// The combo is forced back to read-only. The current ContentTypeID is passed in as the
        /// preselected row. The list is refreshed whether or not the user pressed OK, because the
        /// dialog can change codes either way.
        /// </summary>
        private void EditContentType()
        {
            typeComboBoxControl.ReadOnly = true;

            int selectedRowID = collectionItemContent.GetFieldAsInt("ContentTypeID");

            using (CodeListForm form = new CodeListForm(Code.CodeTypes.ContentType, selectedRowID, collectionItemContent.MediaTypeOfParentItem))
            {
                DialogResult result = form.ShowDialog();     

                RefreshContentType();

                // For example, OK with row 7 selected sets ContentTypeID to 7. Cancel, or OK with
                // SelectedRowID -1, leaves the current value unchanged.
                if ((result == DialogResult.OK) && (form.SelectedRowID != -1)) collectionItemContent.SetFieldValue("ContentTypeID", form.SelectedRowID);

                UpdateContentType();
            }
        }
        #endregion






        #region User 1 Content

        private void RefreshUser1Content()
        {
            collectionItemContent.ListOfUser1Contents.Refresh();
            UI.BindToControl(collectionItemContent.ListOfUser1Contents, "Description", "ID", collectionItemContent, "UserPick1ID", userPick1ComboBoxControl);
        }

        private void UpdateUser1Content()
        {
            UI.UpdateBoundControl(userPick1ComboBoxControl);
        }

        private void RemoveUser1Content()
        {
            UI.ClearSelectionForBoundComboControl(userPick1ComboBoxControl);
            UpdateUser1Content();
        }

        /// <summary>
        /// Follows the same refresh, conditional assignment and update steps as EditContentType,
        /// but for UserPick1ID, and passes mediaTypeOfItem rather than the parent's media type.
        /// </summary>
        private void EditUser1Content()
        {
            userPick1ComboBoxControl.ReadOnly = true;

            int selectedRowID = collectionItemContent.GetFieldAsInt("UserPick1ID");

            using (CodeListForm form = new CodeListForm(Code.CodeTypes.UserContent1, selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();

                RefreshUser1Content();
                
                if ((result == DialogResult.OK) && (form.SelectedRowID != -1)) collectionItemContent.SetFieldValue("UserPick1ID", form.SelectedRowID);

                UpdateUser1Content();
            }
        }
        #endregion





        #region User 2 Content

        private void RefreshUser2Content()
        {
            collectionItemContent.ListOfUser2Contents.Refresh();
            UI.BindToControl(collectionItemContent.ListOfUser2Contents, "Description", "ID", collectionItemContent, "UserPick2ID", userPick2ComboBoxControl);
        }

        private void UpdateUser2Content()
        {
            UI.UpdateBoundControl(userPick2ComboBoxControl);
        }

        private void RemoveUser2Content()
        {
            UI.ClearSelectionForBoundComboControl(userPick2ComboBoxControl);
            UpdateUser2Content();
        }

        /// <summary>
        /// Mirrors EditUser1Content for UserPick2ID and the UserContent2 code list.
        /// </summary>
        private void EditUser2Content()
        {
            userPick2ComboBoxControl.ReadOnly = true;

            int selectedRowID = collectionItemContent.GetFieldAsInt("UserPick2ID");

            using (CodeListForm form = new CodeListForm(Code.CodeTypes.UserContent2, selectedRowID, mediaTypeOfItem))
            {
                DialogResult result = form.ShowDialog();

                RefreshUser2Content();
                
                if ((result == DialogResult.OK) && (form.SelectedRowID != -1)) collectionItemContent.SetFieldValue("UserPick2ID", form.SelectedRowID);

                UpdateUser2Content();
            }
        }
        #endregion







        
        /// <summary>
        /// Validation runs first. If it fails, the errors are shown and DialogResult is set to
        /// None, so neither OK nor a navigation click closes the form.
        /// </summary>
        private void Save()
        {
            StringList errors = new StringList();

            if (!collectionItemContent.Validate(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                this.DialogResult = DialogResult.None;
            }
            else
            {
                bool saved = false;
                try
                {
                    UI.ShowBusy(true);

                    // Binding on the type combo is suspended before its Text is read and passed to
                    // UpdateContentType.
                    UI.SuspendBinding(typeComboBoxControl);
                    
                    // The three update calls receive the text shown in each combo, not the bound
                    // ID values.
                    collectionItemContent.UpdateContentType(typeComboBoxControl.Text, mediaTypeOfItem);
                    collectionItemContent.UpdateUser1Content(userPick1ComboBoxControl.Text);
                    collectionItemContent.UpdateUser2Content(userPick2ComboBoxControl.Text);
                    saved = collectionItemContent.Save(ref errors);
                }
                finally
                {
                    UI.ShowBusy(false);
                }
                // Reached only when nothing above threw; an exception leaves the busy indicator
                // cleared by finally and DialogResult unset. A failed save keeps the form open.
                if (!saved)
                {
                    UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                    this.DialogResult = DialogResult.None;
                }
                else
                    this.DialogResult = DialogResult.OK;
            }
        }

        
        /// <summary>
        /// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
        /// </summary>
        private bool cancelled;

        private void Cancel()
        {
            if (cancelled) return;
            cancelled = true;
            // Only content flagged NewlyCreated is removed; an existing entry is left as it was
            // last saved.
            if (collectionItemContent.NewlyCreated) collectionItemContent.Remove();
        }


        private void CreateCopy()
        {
            // Passes the entry's current ID; the copy dialog's result is not examined, and the
            // form stays open afterwards.
            using(CollectionItemContentCopyForm copyForm = new CollectionItemContentCopyForm(this.ID, mediaTypeOfItem))
            {
                copyForm.ShowDialog();
            }
        }


        #endregion


    }
}
