/*
 * Dialog that edits one category's code and description and shows its media type and parent
 * category read-only. One constructor opens an existing category by ID, and the other creates a
 * new one for a media type and parent. Both then call Initialize, which sets up as-you-type spell
 * checking of the description when the user setting asks for it and binds the controls to the
 * category through Open. OK validates and saves, and keeps the dialog open on validation errors;
 * Cancel deletes a category that reports itself as newly created. Callers read ID and IsModified
 * after the dialog closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace LE 
{
	public class CategoryDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label      descriptionLabel;
		private Keyoti.RapidSpell.AYTTextBox    descriptionTextBox;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox div1Box;
		private Keyoti.RapidSpell.RapidSpellAsYouType	rapidSpell;

		private MediaList listOfMediaTypes;
		private Category category;

		private System.Windows.Forms.ComboBox	mediaTypeComboBox;
		private System.Windows.Forms.TextBox	codeTextBox;
		private System.Windows.Forms.Label		mediaTypeLabel;
		private System.Windows.Forms.Label		codeLabel;
		private System.Windows.Forms.Label parentCategoryLabel;
		private System.Windows.Forms.TextBox parentCategoryTextBox;
		private System.ComponentModel.IContainer components;

		public int ID
		{
			get{ return category.ID; }
		}
		/// <summary>
		/// Set only by Save, from the category's own report of a description change; stays false
		/// after Cancel or failed validation.
		/// </summary>
		public bool IsModified
		{
			get { return isModified; }
		}

		public CategoryDetailForm()
		{
			InitializeComponent();
		}

		public CategoryDetailForm(int ID)
			: this()
		{
			category = new Category( ID );
			this.Initialize();
		}

		public CategoryDetailForm(Media mediaType, int parentID)
			: this()
		{
			// A null media type throws the exception built by Log before any category is created.
			if( mediaType == null )
			{
				ArgumentNullException e = Log.ArgumentNullException( this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType" );
				throw e;
			}
			
			category = new Category( mediaType, parentID );
			this.Initialize();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				UI.ClearDataBindings( this );
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryDetailForm));
			this.descriptionTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.mediaTypeLabel = new System.Windows.Forms.Label();
			this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
			this.codeLabel = new System.Windows.Forms.Label();
			this.codeTextBox = new System.Windows.Forms.TextBox();
			this.parentCategoryTextBox = new System.Windows.Forms.TextBox();
			this.parentCategoryLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.descriptionTextBox.Location = new System.Drawing.Point(65, 181);
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.ShowCutCopyPasteContextMenu = true;
			this.descriptionTextBox.Size = new System.Drawing.Size(211, 21);
			this.descriptionTextBox.TabIndex = 2;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this.descriptionLabel.Location = new System.Drawing.Point(65, 162);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(76, 13);
			this.descriptionLabel.TabIndex = 120;
			this.descriptionLabel.Text = "Description:";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(201, 228);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 118;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(120, 228);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 117;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 216);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(356, 4);
			this.div1Box.TabIndex = 121;
			this.div1Box.TabStop = false;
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
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 119;
			this.headerPictureBox.TabStop = false;
			// 
			// mediaTypeLabel
			// 
			this.mediaTypeLabel.AutoSize = true;
			this.mediaTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.mediaTypeLabel.Location = new System.Drawing.Point(65, 16);
			this.mediaTypeLabel.Name = "mediaTypeLabel";
			this.mediaTypeLabel.Size = new System.Drawing.Size(77, 13);
			this.mediaTypeLabel.TabIndex = 125;
			this.mediaTypeLabel.Text = "Media Type:";
			// 
			// mediaTypeComboBox
			// 
			this.mediaTypeComboBox.Enabled = false;
			this.mediaTypeComboBox.FormattingEnabled = true;
			this.mediaTypeComboBox.Location = new System.Drawing.Point(65, 35);
			this.mediaTypeComboBox.Name = "mediaTypeComboBox";
			this.mediaTypeComboBox.Size = new System.Drawing.Size(121, 21);
			this.mediaTypeComboBox.TabIndex = 0;
			// 
			// codeLabel
			// 
			this.codeLabel.AutoSize = true;
			this.codeLabel.BackColor = System.Drawing.Color.Transparent;
			this.codeLabel.Location = new System.Drawing.Point(65, 113);
			this.codeLabel.Name = "codeLabel";
			this.codeLabel.Size = new System.Drawing.Size(42, 13);
			this.codeLabel.TabIndex = 127;
			this.codeLabel.Text = "Code:";
			// 
			// codeTextBox
			// 
			this.codeTextBox.Location = new System.Drawing.Point(65, 132);
			this.codeTextBox.Name = "codeTextBox";
			this.codeTextBox.Size = new System.Drawing.Size(120, 21);
			this.codeTextBox.TabIndex = 1;
			// 
			// parentCategoryTextBox
			// 
			this.parentCategoryTextBox.Location = new System.Drawing.Point(65, 83);
			this.parentCategoryTextBox.Name = "parentCategoryTextBox";
			this.parentCategoryTextBox.ReadOnly = true;
			this.parentCategoryTextBox.Size = new System.Drawing.Size(211, 21);
			this.parentCategoryTextBox.TabIndex = 128;
			// 
			// parentCategoryLabel
			// 
			this.parentCategoryLabel.AutoSize = true;
			this.parentCategoryLabel.BackColor = System.Drawing.Color.Transparent;
			this.parentCategoryLabel.Location = new System.Drawing.Point(65, 64);
			this.parentCategoryLabel.Name = "parentCategoryLabel";
			this.parentCategoryLabel.Size = new System.Drawing.Size(106, 13);
			this.parentCategoryLabel.TabIndex = 129;
			this.parentCategoryLabel.Text = "Parent Category:";
			// 
			// CategoryDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(292, 261);
			this.Controls.Add(this.parentCategoryTextBox);
			this.Controls.Add(this.parentCategoryLabel);
			this.Controls.Add(this.codeTextBox);
			this.Controls.Add(this.codeLabel);
			this.Controls.Add(this.mediaTypeComboBox);
			this.Controls.Add(this.mediaTypeLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.headerPictureBox);
			this.Controls.Add(this.descriptionTextBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CategoryDetailForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CategoryDetailForm";
			this.Activated += new System.EventHandler(this.CategoryDetailForm_Activated);
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        private void CategoryDetailForm_Activated(object sender, System.EventArgs e)
        {
			// On each activation the caret goes to the start of the code box with nothing
			// selected.
			codeTextBox.SelectionStart = 0;
			codeTextBox.SelectionLength = 0;
        }

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			this.Save();
		}
		
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Cancel();
		}


		private void Initialize()
		{
			try
			{
				this.Text = "Category Description";
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				//Spellcheck
				if( Setting.User.UseSpellChecking )
				{
					// The user dictionary is attached only when its file exists; otherwise
					// checking runs without one.
					if( Helper.DoesFileExist( Helper.GetUserDictionaryFilePath() ) )
						rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					
					// Only the description box is spell checked; with the setting off,
					// TextComponents is null and no box is checked.
					rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[]{descriptionTextBox};
				}
				else
					rapidSpell.TextComponents = null;
				
				Open();
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		private void Open()
		{
			listOfMediaTypes = new MediaList(true);
			// The combo lists media types by CustomName and writes the chosen ID into the
			// category's MediaTypeID; the combo is disabled, so it only displays the type.
			UI.BindToControl( listOfMediaTypes, "CustomName", "ID", category, "MediaTypeID",    mediaTypeComboBox );
			UI.BindToControl( category, "Description",       descriptionTextBox );
			UI.BindToControl( category, "Code",              codeTextBox );
			UI.BindToControl( category, "ParentDescription", parentCategoryTextBox );
		}

		private bool isModified = false;

		private void Save()
		{
			StringList errors = new StringList();

			if(category.Validate( ref errors ) == false)
			{
				UI.ShowErrorDialog( "Changes cannot be saved due to errors on this form.\r\r" + errors.Text );
				// None keeps the form open so
				// the user can correct the fields.
				this.DialogResult = DialogResult.None;
				return;
			}

			bool saved;

			try
			{
				UI.ShowBusy( true );
			

				saved = category.Save( ref errors );
				if( saved )
					isModified = category.HasCategoryDescriptionChanged();
			}
			finally
			{
				UI.ShowBusy( false );
			}

			if( !saved )
			{
				UI.ShowErrorDialog( "Changes could not be saved.\r\r" + errors.Text );
				this.DialogResult = DialogResult.None;
				return;
			}

			this.DialogResult = DialogResult.OK;
		}

		private void Cancel()
		{
			// Existing categories are left untouched, while a newly created one is removed so that
			// no record is left behind.
			if (category.NewlyCreated == true)
				category.Remove();
		}

	}
}
