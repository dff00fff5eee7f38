namespace LE
{
    partial class CollectionDetailForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                if (collection != null) collection.Dispose();
                ownerEditBoxControl.OnButtonClickedEvent -= new EditBoxControl.OnButtonClickedDelegate(EditUsers);
                ownerEditBoxControl.OnClearButtonClickedEvent -= new EditBoxControl.OnClearButtonClickedDelegate(RemoveUser);
                ownerEditBoxControl.OnKeyUpEvent -= new EditBoxControl.OnKeyUpDelegate(UserKeyUp);
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionDetailForm));
            this.artistTab = new System.Windows.Forms.TabControl();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.pictureDetailControl = new PictureDetailControl();
            this.ownerEditBoxControl = new EditBoxControl();
            this.descriptionTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.ownerLabel = new System.Windows.Forms.Label();
            this.createdDateLabel = new System.Windows.Forms.Label();
            this.dateCreateddatePickerControl = new DatePickerControl();
            this.nameTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.isDefaultCheckBox = new System.Windows.Forms.CheckBox();
            this.artistTab.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // artistTab
            // 
            this.artistTab.Controls.Add(this.detailsTabPage);
            this.artistTab.Location = new System.Drawing.Point(16, 16);
            this.artistTab.Name = "artistTab";
            this.artistTab.SelectedIndex = 0;
            this.artistTab.Size = new System.Drawing.Size(313, 324);
            this.artistTab.TabIndex = 108;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Controls.Add(this.isDefaultCheckBox);
            this.detailsTabPage.Controls.Add(this.pictureDetailControl);
            this.detailsTabPage.Controls.Add(this.ownerEditBoxControl);
            this.detailsTabPage.Controls.Add(this.descriptionTextBox);
            this.detailsTabPage.Controls.Add(this.ownerLabel);
            this.detailsTabPage.Controls.Add(this.createdDateLabel);
            this.detailsTabPage.Controls.Add(this.dateCreateddatePickerControl);
            this.detailsTabPage.Controls.Add(this.nameTextBox);
            this.detailsTabPage.Controls.Add(this.descriptionLabel);
            this.detailsTabPage.Controls.Add(this.nameLabel);
            this.detailsTabPage.Controls.Add(this.codeTextBox);
            this.detailsTabPage.Controls.Add(this.codeLabel);
            this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
            this.detailsTabPage.Name = "detailsTabPage";
            this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.detailsTabPage.Size = new System.Drawing.Size(305, 298);
            this.detailsTabPage.TabIndex = 0;
            this.detailsTabPage.Text = "Details";
            this.detailsTabPage.UseVisualStyleBackColor = true;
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
            this.pictureDetailControl.TabIndex = 165;
            this.pictureDetailControl.TabStop = false;
            // 
            // ownerEditBoxControl
            // 
            this.ownerEditBoxControl.AllowBrowsing = true;
            this.ownerEditBoxControl.AllowEditing = true;
            this.ownerEditBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.ownerEditBoxControl.Disabled = false;
            this.ownerEditBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ownerEditBoxControl.IsDesigning = false;
            this.ownerEditBoxControl.Location = new System.Drawing.Point(14, 257);
            this.ownerEditBoxControl.Name = "ownerEditBoxControl";
            this.ownerEditBoxControl.ReadOnly = false;
            this.ownerEditBoxControl.Size = new System.Drawing.Size(277, 27);
            this.ownerEditBoxControl.TabIndex = 5;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionTextBox.Location = new System.Drawing.Point(17, 212);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ShowCutCopyPasteContextMenu = false;
            this.descriptionTextBox.Size = new System.Drawing.Size(271, 21);
            this.descriptionTextBox.TabIndex = 4;
            // 
            // ownerLabel
            // 
            this.ownerLabel.AutoSize = true;
            this.ownerLabel.BackColor = System.Drawing.Color.Transparent;
            this.ownerLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ownerLabel.Location = new System.Drawing.Point(16, 241);
            this.ownerLabel.Name = "ownerLabel";
            this.ownerLabel.Size = new System.Drawing.Size(49, 13);
            this.ownerLabel.TabIndex = 143;
            this.ownerLabel.Text = "Owner:";
            // 
            // createdDateLabel
            // 
            this.createdDateLabel.AutoSize = true;
            this.createdDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.createdDateLabel.Location = new System.Drawing.Point(16, 145);
            this.createdDateLabel.Name = "createdDateLabel";
            this.createdDateLabel.Size = new System.Drawing.Size(89, 13);
            this.createdDateLabel.TabIndex = 141;
            this.createdDateLabel.Text = "Date Created:";
            this.createdDateLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dateCreateddatePickerControl
            // 
            this.dateCreateddatePickerControl.BackColor = System.Drawing.Color.Transparent;
            this.dateCreateddatePickerControl.Disabled = false;
            this.dateCreateddatePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dateCreateddatePickerControl.IsDesigning = false;
            this.dateCreateddatePickerControl.Location = new System.Drawing.Point(14, 161);
            this.dateCreateddatePickerControl.Name = "dateCreateddatePickerControl";
            this.dateCreateddatePickerControl.Ordinal = 0;
            this.dateCreateddatePickerControl.Size = new System.Drawing.Size(129, 27);
            this.dateCreateddatePickerControl.TabIndex = 3;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameTextBox.Location = new System.Drawing.Point(123, 81);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ShowCutCopyPasteContextMenu = false;
            this.nameTextBox.Size = new System.Drawing.Size(165, 21);
            this.nameTextBox.TabIndex = 1;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionLabel.Location = new System.Drawing.Point(16, 193);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(76, 13);
            this.descriptionLabel.TabIndex = 133;
            this.descriptionLabel.Text = "Description:";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Location = new System.Drawing.Point(123, 62);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(45, 13);
            this.nameLabel.TabIndex = 126;
            this.nameLabel.Text = "Name:";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // codeTextBox
            // 
            this.codeTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codeTextBox.Location = new System.Drawing.Point(123, 33);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(99, 21);
            this.codeTextBox.TabIndex = 0;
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
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(254, 348);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(173, 348);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 6;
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
            this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Wavy;
            this.rapidSpell.UserDictionaryFile = null;
            this.rapidSpell.V2Parser = true;
            // 
            // isDefaultCheckBox
            // 
            this.isDefaultCheckBox.AutoSize = true;
            this.isDefaultCheckBox.Location = new System.Drawing.Point(123, 115);
            this.isDefaultCheckBox.Name = "isDefaultCheckBox";
            this.isDefaultCheckBox.Size = new System.Drawing.Size(143, 17);
            this.isDefaultCheckBox.TabIndex = 2;
            this.isDefaultCheckBox.Text = "Is default collection?";
            this.isDefaultCheckBox.UseVisualStyleBackColor = true;
            // 
            // CollectionDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 382);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.artistTab);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectionDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CollectionDetailForm";
            this.Shown += new System.EventHandler(this.CollectionDetailForm_Shown);
            this.artistTab.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.detailsTabPage.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl artistTab;
        private System.Windows.Forms.TabPage detailsTabPage;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button OKButton;
        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
        private Keyoti.RapidSpell.AYTTextBox descriptionTextBox;
        private Keyoti.RapidSpell.AYTTextBox nameTextBox;
        private System.Windows.Forms.Label createdDateLabel;
        private EditBoxControl ownerEditBoxControl;
        private System.Windows.Forms.Label ownerLabel;
        private DatePickerControl dateCreateddatePickerControl;
        private PictureDetailControl pictureDetailControl;
        private System.Windows.Forms.CheckBox isDefaultCheckBox;
    }
}
