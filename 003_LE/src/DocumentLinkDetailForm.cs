/*
 * Shows one DocumentLink for editing, either loaded by ID or newly created under a parent record
 * and document type. Each parameterized constructor builds the link and then calls Initialize,
 * which sets up spell checking and binds the description box and the browse control to the link.
 * OK runs Save, which validates the link first and keeps the dialog open on errors. Cancel calls
 * UI.UpdateBoundControl on the browse control and removes the link if it was newly created. The
 * form owns the link and disposes it with itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlClient;
using Keyoti.RapidSpell;

namespace LE {
    #region DocumentLinkDetailForm Class
    public class DocumentLinkDetailForm:Form {
        #region DocumentLinkDetailForm Class - Public Constants
		private const string MENUITEM_FILE="File";
		private const string MENUITEM_WEB="Web";
        #endregion

        #region DocumentLinkDetailForm Class - Private Variables
		/// <summary>
		/// Only the parameterized constructors create this, so the ID property and the handlers
		/// need one of them and not the designer constructor.
		/// </summary>
		private DocumentLink documentLink;
		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;
        private System.Windows.Forms.PictureBox documentPictureBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label documentFileLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.GroupBox div1Box;
        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
        private Keyoti.RapidSpell.AYTTextBox descriptionTextBox;
        private DocumentBrowseControl documentBrowseControl;
        #endregion

        #region DocumentLinkDetailForm Class - Required Designer Variable
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components=null;
        #endregion

        #region DocumentLinkDetailForm Class - Constructors
        public DocumentLinkDetailForm() {
            // Required designer support
			InitializeComponent();
        }

		/// <summary>
		/// Opens an existing link, looked up by its ID.
		/// </summary>
		public DocumentLinkDetailForm(int ID) : this() {
			// Create instance of data object
			documentLink=new DocumentLink(ID);
			
			Initialize();
		}
		
		/// <summary>
		/// Starts a new link attached to the parent record with the given document type.
		/// </summary>
		public DocumentLinkDetailForm(int parentID,DocumentLink.DocumentTypes documentType) : this() {
			// Error checking
			if (documentType.ToString()==string.Empty) {
				ArgumentNullException e=Log.ArgumentNullException(this.GetType(),MethodBase.GetCurrentMethod(),"documentType");
				throw e;
			}
			
			// Create instance of data object
			documentLink=new DocumentLink(parentID,documentType);
			
			Initialize();
		}
		#endregion
		
        #region DocumentLinkDetailForm Class - Destructor
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
				
				// Runs only when disposing, since the link and the bindings are managed objects.
				if (documentLink!=null) documentLink.Dispose();
				UI.ClearDataBindings(this);
            }
			
            base.Dispose( disposing );
        }
        #endregion
		
		#region DocumentLinkDetailForm Class - Public Properties
		public int ID {
			get {return documentLink.ID;}
		}
		#endregion
		
		#region DocumentLinkDetailForm Class - Private Constants
		/// <summary>
		/// The title always starts with this, and the description text is appended after it as the
		/// user types.
		/// </summary>
		private string FORM_TITLE="Document Link";
		#endregion

        #region DocumentLinkDetailForm Class - Component Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentLinkDetailForm));
			Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
			this.documentPictureBox = new System.Windows.Forms.PictureBox();
			this.descriptionTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.documentFileLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.documentBrowseControl = new LE.DocumentBrowseControl();
			((System.ComponentModel.ISupportInitialize)(this.documentPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// documentPictureBox
			// 
			this.documentPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("documentPictureBox.Image")));
			this.documentPictureBox.Location = new System.Drawing.Point(16, 16);
			this.documentPictureBox.Name = "documentPictureBox";
			this.documentPictureBox.Size = new System.Drawing.Size(32, 32);
			this.documentPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.documentPictureBox.TabIndex = 0;
			this.documentPictureBox.TabStop = false;
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.descriptionTextBox.Location = new System.Drawing.Point(59, 38);
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.ShowCutCopyPasteContextMenu = false;
			this.descriptionTextBox.Size = new System.Drawing.Size(244, 21);
			this.descriptionTextBox.TabIndex = 0;
			this.descriptionTextBox.TextChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(59, 19);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(120, 16);
			this.descriptionLabel.TabIndex = 43;
			this.descriptionLabel.Text = "Description:";
			// 
			// documentFileLabel
			// 
			this.documentFileLabel.Location = new System.Drawing.Point(59, 67);
			this.documentFileLabel.Name = "documentFileLabel";
			this.documentFileLabel.Size = new System.Drawing.Size(125, 16);
			this.documentFileLabel.TabIndex = 44;
			this.documentFileLabel.Text = "Name of document:";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(228, 133);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(147, 133);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-24, 121);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(356, 4);
			this.div1Box.TabIndex = 49;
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
			this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.PhoneticsFirst;
			this.rapidSpell.SuggestSplitWords = true;
			this.rapidSpell.TextComponent = null;
			this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.SquiggleLine;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// documentBrowseControl
			// 
			this.documentBrowseControl.BackColor = System.Drawing.Color.Transparent;
			this.documentBrowseControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.documentBrowseControl.IsDesigning = false;
			this.documentBrowseControl.Location = new System.Drawing.Point(55, 83);
			this.documentBrowseControl.Name = "documentBrowseControl";
			this.documentBrowseControl.ReadOnly = false;
			this.documentBrowseControl.Size = new System.Drawing.Size(251, 27);
			this.documentBrowseControl.TabIndex = 1;
			// 
			// DocumentLinkDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(319, 166);
			this.Controls.Add(this.documentBrowseControl);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.descriptionTextBox);
			this.Controls.Add(this.documentFileLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.documentPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DocumentLinkDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.documentPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

		#region DocumentLinkDetailForm Class - Event Handlers
		private void documentNameTextBox_DragEnter(object sender,DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.Text)) e.Effect=DragDropEffects.Copy;
				else e.Effect=DragDropEffects.None;
		}
		
		/// <summary>
		/// Example: with an empty description, suffix stays empty and the title becomes "Document
		/// Link: ".
		/// </summary>
		private void descriptionTextBox_TextChanged(object sender,EventArgs e) {
			string suffix=string.Empty;
			if (descriptionTextBox.Text.Length>0) suffix+=" ";
			suffix+=descriptionTextBox.Text;
			Text=FORM_TITLE+": "+suffix;
		}
		
		private void openButton_Click(object sender,EventArgs e) {
			string pathName=documentLink.GetFullDocumentPath;
			 Helper.OpenFile(pathName);
		}
		
		
        /// <summary>
        /// Save sets DialogResult to OK, which closes the dialog, or to None when
        /// validation fails.
        /// </summary>
        private void OKButton_Click(object sender,EventArgs e) {
			Save();
        }

		
        /// <summary>
        /// The Cancel button's DialogResult is Cancel, so the dialog always closes after Cancel
        /// runs.
        /// </summary>
        private void cancelButton_Click(object sender,EventArgs e) {
			Cancel();
        }
		
		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e) {
			if (DialogResult!=DialogResult.OK) Cancel();
			base.OnFormClosed(e);
		}
        #endregion
        
        #region DocumentLinkDetailForm Class - Data Methods
        private void Initialize() {
			try {
				// Busy
				UI.ShowBusy(true);
				
				// Form title (first on purpose)
				Text=FORM_TITLE;
				
				// Setup RapidSpell if needed
				if (Setting.User.UseSpellChecking) {
					// A user dictionary is attached only when its file exists; otherwise
					// RapidSpell runs without one.
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath())) rapidSpell.UserDictionaryFile=Helper.GetUserDictionaryFilePath();
					// Only the description box is spell checked; assigning null detaches
					// RapidSpell from every text box.
					rapidSpell.TextComponents=new IAYTTextBox[] {descriptionTextBox};
				} else rapidSpell.TextComponents=null;
				
				// Bind controls
				UI.BindToControl(documentLink,"Description",descriptionTextBox);
				// The browse control gets the parent and document type before DocumentName is
				// bound to it.
				documentBrowseControl.Initialize(documentLink.ParentID,documentLink.DocumentType);
				UI.BindToControl(documentLink,"DocumentName",documentBrowseControl);
			} finally {
				// Not busy
				UI.ShowBusy(false);
			}
		}
		
		private void Save() {
			StringList errorMessages=new StringList();
			// Validate collects its messages in errorMessages, and they are shown together in one
			// message box.
			if (!documentLink.Validate(ref errorMessages)) {
				MessageBox.Show("Changes cannot be saved due to errors on this form.\r\r"+errorMessages.Text,"Error(s)");
				// None keeps the dialog open so the user can correct the entries.
				DialogResult=DialogResult.None;
			} else {
				// The finally block clears the busy state even if saving throws.
				try {
					// Busy
					UI.ShowBusy(true);
					
					// Save
					documentLink.Save(ref errorMessages);
				} finally {
					// Not busy
					UI.ShowBusy(false);
				}
				if (errorMessages.Text.Length>0) {
					MessageBox.Show("Changes cannot be saved due to errors on this form.\r\r"+errorMessages.Text,"Error(s)");
					// None keeps the dialog open so the user can correct the entries.
					DialogResult=DialogResult.None;
				} else DialogResult=DialogResult.OK;
			}
		}
		
		private void Cancel() {
			if (cancelled) return;
			cancelled=true;
			// Remove the document from the textbox if it's newly created because it's no longer being tracked
			UI.UpdateBoundControl(documentBrowseControl.Control);
			if (documentLink.NewlyCreated) documentLink.Remove(true);
		}
		#endregion
    }
    #endregion
}
