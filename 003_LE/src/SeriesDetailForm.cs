/*
 * Edits one Series object in a fixed dialog. A constructor either loads an existing series by ID
 * or creates one for a media type. Initialize then sets up spell checking, and Open binds the
 * series' properties to the controls. Edits reach the series through those bindings, so OK only
 * has to validate and save the series held in the field. The buttons' DialogResult closes the form
 * unless Save resets it to None, and Dispose clears the bindings before disposing the series.
 */
using System;
using System.Windows.Forms;

namespace LE
{
    /// <summary>
    /// Summary description for SeriesDetailForm.
    /// </summary>
    public class SeriesDetailForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox headerPictureBox;
        private System.Windows.Forms.Label seriesNameLabel;
        private Keyoti.RapidSpell.AYTTextBox seriesNameTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.GroupBox div1Box;
        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
	    private System.Windows.Forms.ComboBox mediaTypeComboBox;
        private System.Windows.Forms.Label mediaTypeLabel;
        private Keyoti.RapidSpell.AYTTextBox notesTextBox;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.GridEX.EditControls.NumericEditBox volumesTextBox;

        /// <summary>
        /// Set by either parameterized constructor before Initialize runs, and used by every later
        /// method; the parameterless constructor alone leaves it null.
        /// </summary>
        private Series series;
        /// <summary>
        /// Built in Open as the combo box's list source; its ID values are bound to the series'
        /// MediaTypeID.
        /// </summary>
        private MediaList listOfMediaTypes;
        /// <summary>
        /// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
        /// </summary>
        private bool cancelled;

        #region Dispose

        // This is an 'override' of the native 'Dispose' function of the object
        // This deals with managed and unmanaged resources
        protected override void Dispose(bool disposing)
        {
            // Bindings are cleared and the series disposed only on an explicit Dispose call, never
            // from the finalizer, where managed objects must not be touched.
            if(disposing && (components != null))
            {
                components.Dispose();

                // If we are being disposed by a routine (i.e. not the finalizer) then we can
                // Clear all the databindings to be sure, so that there is no risk of invalid
                // bindings remaining.
                UI.ClearDataBindings(this);

                // Destroy all the object that we are binding to
				this.series.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
 
        #region Windows Form Designer generated code

    	private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesDetailForm));
            Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.seriesNameLabel = new System.Windows.Forms.Label();
            this.seriesNameTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.div1Box = new System.Windows.Forms.GroupBox();
            this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
            this.mediaTypeLabel = new System.Windows.Forms.Label();
            this.notesTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.volumesTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
            this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.headerPictureBox.TabIndex = 111;
            this.headerPictureBox.TabStop = false;
            // 
            // seriesNameLabel
            // 
            this.seriesNameLabel.AutoSize = true;
            this.seriesNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.seriesNameLabel.Location = new System.Drawing.Point(65, 63);
            this.seriesNameLabel.Name = "seriesNameLabel";
            this.seriesNameLabel.Size = new System.Drawing.Size(85, 13);
            this.seriesNameLabel.TabIndex = 129;
            this.seriesNameLabel.Text = "Series Name:";
            this.seriesNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // seriesNameTextBox
            // 
            this.seriesNameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.seriesNameTextBox.Location = new System.Drawing.Point(65, 82);
            this.seriesNameTextBox.Name = "seriesNameTextBox";
            this.seriesNameTextBox.ShortcutsEnabled = false;
            this.seriesNameTextBox.ShowCutCopyPasteContextMenu = false;
            this.seriesNameTextBox.Size = new System.Drawing.Size(211, 21);
            this.seriesNameTextBox.TabIndex = 0;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Location = new System.Drawing.Point(65, 112);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(159, 13);
            this.descriptionLabel.TabIndex = 131;
            this.descriptionLabel.Text = "Number of items in series:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(201, 264);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(120, 264);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 3;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // div1Box
            // 
            this.div1Box.Location = new System.Drawing.Point(0, 252);
            this.div1Box.Name = "div1Box";
            this.div1Box.Size = new System.Drawing.Size(316, 4);
            this.div1Box.TabIndex = 135;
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
            this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.HashingSuggestions1;
            this.rapidSpell.SuggestSplitWords = true;
            this.rapidSpell.TextComponent = null;
            this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.HardDotted;
            this.rapidSpell.UserDictionaryFile = null;
            this.rapidSpell.V2Parser = true;
            // 
            // mediaTypeComboBox
            // 
            this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mediaTypeComboBox.Enabled = false;
            this.mediaTypeComboBox.FormattingEnabled = true;
            this.mediaTypeComboBox.Location = new System.Drawing.Point(65, 33);
            this.mediaTypeComboBox.Name = "mediaTypeComboBox";
            this.mediaTypeComboBox.Size = new System.Drawing.Size(110, 21);
            this.mediaTypeComboBox.TabIndex = 5;
            // 
            // mediaTypeLabel
            // 
            this.mediaTypeLabel.AutoSize = true;
            this.mediaTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.mediaTypeLabel.Location = new System.Drawing.Point(65, 14);
            this.mediaTypeLabel.Name = "mediaTypeLabel";
            this.mediaTypeLabel.Size = new System.Drawing.Size(85, 13);
            this.mediaTypeLabel.TabIndex = 137;
            this.mediaTypeLabel.Text = "Media Type:  ";
            this.mediaTypeLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // notesTextBox
            // 
            this.notesTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notesTextBox.Location = new System.Drawing.Point(67, 180);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.ShowCutCopyPasteContextMenu = false;
            this.notesTextBox.Size = new System.Drawing.Size(209, 58);
            this.notesTextBox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(67, 161);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 138;
            this.label2.Text = "Notes:";
            // 
            // volumesTextBox
            // 
            this.volumesTextBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
            this.volumesTextBox.Location = new System.Drawing.Point(65, 131);
            this.volumesTextBox.Name = "volumesTextBox";
            this.volumesTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.BlankValue;
            this.volumesTextBox.Size = new System.Drawing.Size(43, 21);
            this.volumesTextBox.TabIndex = 1;
            this.volumesTextBox.Text = "0";
            this.volumesTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.volumesTextBox.Value = 0;
            this.volumesTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            // 
            // SeriesDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 297);
            this.Controls.Add(this.volumesTextBox);
            this.Controls.Add(this.notesTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mediaTypeComboBox);
            this.Controls.Add(this.mediaTypeLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.div1Box);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.seriesNameTextBox);
            this.Controls.Add(this.seriesNameLabel);
            this.Controls.Add(this.headerPictureBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeriesDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        #endregion
        #region Class Properties

        /// <summary>
        /// Reads through to the series, so a caller can fetch the ID after the dialog closes,
        /// including for a newly created series.
        /// </summary>
        public int ID
        {
            get { return series.ID; }
		}

        #endregion
        #region Constructors

        /// <summary>
        /// Used when the form is to be created for an existing series.  This is the
        /// constructor for an 'old' object
        /// </summary>
        /// <param name="ID">ID of the series which is to be edited</param>
        public SeriesDetailForm(int ID) : this()
        {
			// This check runs only in debug builds; a release build passes zero straight to the
			// Series constructor.
			System.Diagnostics.Debug.Assert(ID != 0);

			// Store the object for later.  I.e. anything that we need in order to save etc.
			series = new Series(ID);

			// Do all the normal startup for the form
			Initialize();
		}

      	/// <summary>
        /// Used when the form is to be created for a new series of the specified media type.
        /// This is the constructor for a 'new' object
        /// </summary>
        /// <param name="mediaType">Media type of the new series</param>
        public SeriesDetailForm(Media mediaType) : this()
        {
			if (mediaType == null)
			{
				// Log builds the exception, which is then thrown, so a null media type never
				// reaches the Series constructor.
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
				throw ex;
			}

			System.Diagnostics.Debug.Assert(mediaType != null);

			// Store the object for later.  I.e. anything that we need in order to save etc.
			series = new Series(mediaType);

			// Do all the normal startup for the form
			Initialize();
		}

        /// <summary>
		/// Constructor/Destructor defined.  Required for the windows forms designer.
        /// </summary>
        public SeriesDetailForm() : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

	    #region Event handling code

		/// <summary>
		/// InitializeComponent creates this container and gives it to the spell checker, so Dispose
		/// can release that component through it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The button carries no DialogResult: Save closes the form by setting OK, or keeps
		/// the form open by setting DialogResult to None.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		/// <summary>
		/// The button's DialogResult is Cancel, so the form closes after this handler whatever
		/// Cancel does.
		/// </summary>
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
			if (this.DialogResult != DialogResult.OK) { Cancel(); }
			base.OnFormClosed(e);
		}

	    #endregion
        #region Private methods

		/// <summary>
		/// The busy cursor is paired in try/finally so it is reset even if spell-check setup or
		/// binding throws.
		/// </summary>
		private void Initialize()
		{
			try
			{
				// Set the caption
				this.Text = "Series Details";

				// Let the user know that something is going on
				// This has to come before the cursor changes because we are multi threading.
				// 'ShowBusy' checks the status of the thread but it may not be updated as quickly
				// as this SetCursor request, so it would end up getting reset.
				UI.ShowBusy(true);

				#region Set Up Spell Checking

				// Only turn on spell checking if the user has requested it
				if (Setting.User.UseSpellChecking == true)
				{
					// If there is a user dictionary, set it up
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath())) { this.rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath(); }

					// Add any text boxes we want to spell check
					this.rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] {seriesNameTextBox, 
																							  notesTextBox };
				}
				else
				{
					// With no text components, neither text box is underlined or given suggestion
					// menus.
					this.rapidSpell.TextComponents = null;
				}

				#endregion

				// Open binds to the series, so the field must already be set; each constructor
				// assigns it first.
				Open();
			}
			finally
			{
				// Change the cursor back
				UI.ShowBusy(false);
			}

		}

		/// <summary>
		/// The disabled combo box shows each media type's CustomName while the binding holds its
		/// ID, so it only displays the series' type.
		/// </summary>
		private void Open()
		{
			// Create a list of media types, which we will bind to
			this.listOfMediaTypes = new MediaList(true);

			// Bind media type 
			UI.BindToControl(this.listOfMediaTypes, "CustomName", "ID", this.series, "MediaTypeID", this.mediaTypeComboBox);

			// Bind series info
			UI.BindToControl(this.series, "Name", this.seriesNameTextBox);
			// The volumes box is integer-typed and shows a blank, not an error, for a null value.
			UI.BindToControl(this.series, "NoOfVolumes", this.volumesTextBox);
			UI.BindToControl(this.series, "Notes", this.notesTextBox);
		}

		private void Save()
		{
			// Check for empty fields
			StringList requiredFieldsIncompleteList = new StringList();
			
			// Validate fills the list with a line per problem, and its Text is shown. DialogResult
			// None keeps the form open.
			if (this.series.Validate(ref requiredFieldsIncompleteList) == false)
			{
				MessageBox.Show("Changes cannot be saved due to errors on this form." + "\r" + "\r" + requiredFieldsIncompleteList.Text,"Error(s)");
				this.DialogResult = DialogResult.None;
				return;
			}

			// Save the object
			try
			{
				// Busy cursor on during the save, reset in finally even if saving throws.
				UI.ShowBusy(true);

				// Save the series information
				this.series.Save(ref requiredFieldsIncompleteList);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			// Close the form
			this.DialogResult = DialogResult.OK;
		}

        /// <summary>
        /// Removal depends only on the series' NewlyCreated flag, and Save is never called on this
        /// path.
        /// </summary>
        private void Cancel()
        {
            if (this.cancelled) { return; }
            this.cancelled = true;

            // If this form was created because of a new series, delete the series
            if (this.series.NewlyCreated == true) { this.series.Remove(true); }
        }
        #endregion
    }
}
