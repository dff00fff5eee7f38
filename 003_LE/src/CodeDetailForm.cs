/*
 * Lets the user create or edit a Code: one constructor loads an existing code by ID, another makes
 * a new code from a code type and media type, and both then call Initialize. Initialize sets up
 * spell checking and calls Open, which binds the media type combo box and the description text box
 * to the Code. OK runs Save, which validates and then stores the code; Cancel removes a code that
 * was newly created. Dispose releases the Code and clears the form's bindings. A separate class
 * holds four strings for one web search result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Janus.Windows.GridEX;

using LE;

namespace LE
{
	/// <summary>
	/// User Interface Form for Code properties
	/// </summary>
	public class CodeDetailForm : System.Windows.Forms.Form
	{
		#region Properties

		private Code code;
		/// <summary>
		/// Valid only after a parameterised constructor has set code; the parameterless constructor
		/// leaves it null, so reading ID then throws.
		/// </summary>
		public int ID { get { return code.ID; } }

		/// <summary>
		/// Filled in Open and used as the combo box's item source.
		/// </summary>
		private MediaList listOfMediaTypes;

		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		#endregion
		
		#region Constructors

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public CodeDetailForm()
		{
			// Both parameterised constructors chain here, so the controls exist before Initialize
			// binds to them.
			InitializeComponent();
		}

		/// <summary>
		/// Opens the user interface with the properties defined by the specified ID
		/// </summary>
		/// <param name="ID">The ID of the code to open</param>
		public CodeDetailForm(int ID) : this()
		{
			code = new Code(ID);
			Initialize();
		}

		/// <summary>
		/// Open the user interface for a new code
		/// </summary>
		/// <param name="codeType">The type of the new code</param>
		/// <param name="mediaType">The media type of the new code</param>
		public CodeDetailForm(Code.CodeTypes codeType, Media mediaType) : this()
		{
			if (codeType.ToString() == string.Empty) { ArgumentNullException Ex = Log.ArgumentNullException(this.GetType(), MethodBase.GetCurrentMethod(), "documentType"); throw Ex; }
			// A null media type is rejected with an exception built by Log before any Code is
			// created.
			if (mediaType == null) { ArgumentNullException Ex = Log.ArgumentNullException(this.GetType(), MethodBase.GetCurrentMethod(), "mediaType"); throw Ex; }
			code = new Code(codeType, mediaType);
			Initialize();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// When disposing, the Code is disposed and the bindings are cleared
			// before the base form is disposed.
			if (disposing)
			{
				if (code != null) code.Dispose();
				UI.ClearDataBindings(this);
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private Keyoti.RapidSpell.AYTTextBox descriptionTextBox;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.ComboBox mediaTypeComboBox;
		private System.Windows.Forms.Label mediaTypeLabel;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeDetailForm));
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.descriptionTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
			this.mediaTypeLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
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
			this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.Hybrid;
			this.rapidSpell.SuggestSplitWords = true;
			this.rapidSpell.TextComponent = null;
			this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Dotted;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.descriptionTextBox.Location = new System.Drawing.Point(65, 84);
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.ShowCutCopyPasteContextMenu = true;
			this.descriptionTextBox.Size = new System.Drawing.Size(211, 21);
			this.descriptionTextBox.TabIndex = 0;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this.descriptionLabel.Location = new System.Drawing.Point(65, 65);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(76, 13);
			this.descriptionLabel.TabIndex = 114;
			this.descriptionLabel.Text = "Description:";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.cancelButton.Location = new System.Drawing.Point(201, 131);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.OKButton.Location = new System.Drawing.Point(120, 131);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 119);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(316, 4);
			this.div1Box.TabIndex = 115;
			this.div1Box.TabStop = false;
			// 
			// mediaTypeComboBox
			// 
			this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mediaTypeComboBox.FormattingEnabled = true;
			this.mediaTypeComboBox.Location = new System.Drawing.Point(65, 35);
			this.mediaTypeComboBox.Name = "mediaTypeComboBox";
			this.mediaTypeComboBox.Size = new System.Drawing.Size(110, 21);
			this.mediaTypeComboBox.TabIndex = 1;
			// 
			// mediaTypeLabel
			// 
			this.mediaTypeLabel.AutoSize = true;
			this.mediaTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.mediaTypeLabel.Location = new System.Drawing.Point(65, 16);
			this.mediaTypeLabel.Name = "mediaTypeLabel";
			this.mediaTypeLabel.Size = new System.Drawing.Size(85, 13);
			this.mediaTypeLabel.TabIndex = 128;
			this.mediaTypeLabel.Text = "Media Type:  ";
			this.mediaTypeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 110;
			this.headerPictureBox.TabStop = false;
			// 
			// CodeDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(292, 164);
			this.Controls.Add(this.mediaTypeComboBox);
			this.Controls.Add(this.mediaTypeLabel);
			this.Controls.Add(this.descriptionTextBox);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.headerPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CodeDetailForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CodeDetailForm";
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion 

		#region User Interface Event Handlers
		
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
		#endregion

		#region Methods
	
		/// <summary>
		/// The busy indicator is turned off in finally, so it is cleared even if Open throws.
		/// </summary>
		private void Initialize()
		{
			try
			{
				this.Text = "Code Description";

				UI.ShowBusy(true);

				// Spell checking is attached to the description box only when the user setting is
				// on; setting TextComponents to null otherwise leaves no box checked.
				if (Setting.User.UseSpellChecking)
				{
					// If it exists, add the custom dictionary 
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();

					rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] { descriptionTextBox };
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
			// Creates a list of media types in the media type combo box
			listOfMediaTypes = new MediaList(true);

			// Binds the media combo box to MediaTypeID member of Code, showing them by CustomName
			UI.BindToControl(listOfMediaTypes, "CustomName", "ID", code, "MediaTypeID", mediaTypeComboBox);

			// Binds the description textbox to Description member of Code
			UI.BindToControl(code, "Description", descriptionTextBox);
		}

		/// <summary>
		/// Validates and saves any changes to the database.
		/// </summary>
		private void Save()
		{
			StringList messages = new StringList();
			// On failure DialogResult is set to None, which keeps
			// the dialog open, so the user can correct the entry.
			if (!code.Validate(ref messages))
			{
				MessageBox.Show("Changes cannot be saved due to errors on this form.\r\r" + messages.Text, "Error(s)");
				DialogResult = DialogResult.None;
				return;
			}
			try
			{
				UI.ShowBusy(true);

				// The messages filled by Save are not shown afterwards.
				code.Save(ref messages);
			}
			finally
			{
				UI.ShowBusy(false);
			}
			DialogResult = DialogResult.OK;
		}

		private void Cancel()
		{
			if (cancelled) return;
			cancelled = true;
			// Only a newly created code is removed; an existing code is left in place. The Cancel
			// button's DialogResult.Cancel then closes the dialog.
			if (code.NewlyCreated) code.Remove();
		}
		#endregion
	}

	/// <summary>
	/// A list item describing a particular pattern in the web search code list.
	/// </summary>
	public class WebSearchListResult
	{			
		private string code;
		private string title;
		private string artist;
		private string source;
		
		public string Code
		{
			get { return code; }
			set { code =value; }
		}
		
		public string Title
		{
			get { return title; }
			set { title =value; }
		}
		
		public string Artist
		{
			get { return artist; }
			set { artist =value; }
		}
		
		public string Source
		{
			get { return source; }
			set { source =value; }
		}
		
		/// <summary>
		/// The constructor stores the four values as given, with no checks, so any of them may be
		/// null.
		/// </summary>
		public WebSearchListResult(string code, string title, string artist, string source)
		{
			this.code = code;
			this.title = title;
			this.artist = artist;
			this.source = source;
		}
	}
}
