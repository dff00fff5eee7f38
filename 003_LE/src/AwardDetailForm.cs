/*
 * Edits one award record through data-bound controls. The ID constructor loads an existing award,
 * and the parent constructor creates a new one for an award type. Both then run Initialize, which
 * sets up spell checking and calls Open to bind the award list, presentation date and details. The
 * combo's edit button opens a code list dialog and then rebinds the list; its remove button clears
 * the choice. OK validates before saving, and Cancel removes an award only if it was newly
 * created.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Keyoti.RapidSpell;

namespace LE
{
	//===============================================================================
	// Summary : Displays the collection item's award information for the current Issue.	
	//===============================================================================


	public class AwardDetailForm : Form
	{
		/// <summary>
		/// The record that every binding, Save and Cancel act on; only the two constructors that
		/// take arguments set it.
		/// </summary>
		private Award award;
		/// <summary>
		/// Passed on both to the code list dialog and to UpdateAward when saving.
		/// </summary>
		private Media mediaTypeOfCollectionuItem;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.PictureBox awardPictureBox;
		private System.Windows.Forms.Label awardLabel;
		private System.Windows.Forms.Label presentedLabel;
		private Keyoti.RapidSpell.AYTTextBox detailsTextBox;
		private System.Windows.Forms.Label detailsLabel;
		private RapidSpellAsYouType rapidSpell;
		private ComboBoxControl awardComboBoxControl;
		private DatePickerControl presentedDatePickerControl;
		private IContainer components;

		#region Methods

		public int ID
		{
			get
			{
				return this.award.ID;
			}
		}

		public AwardDetailForm()
		{
			this.InitializeComponent();
		}

		public AwardDetailForm(int ID, Media media)
			: this()
		{
			this.award = new Award(ID);
			this.mediaTypeOfCollectionuItem = media;
			this.Initialize();
		}

		public AwardDetailForm(int ParentID, Award.AwardTypes awardType, Media media)
			: this()
		{
			if (awardType.ToString() == String.Empty)
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), MethodBase.GetCurrentMethod(), "awardType");
				throw ex;
			}
			this.award = new Award(ParentID, awardType, media);
			this.mediaTypeOfCollectionuItem = media;
			this.Initialize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			// This sits outside the disposing check, so the award is disposed on either dispose
			// path.
			if (this.award != null)
				this.award.Dispose();

			// Bindings are cleared before base disposal, while the controls still exist.
			UI.ClearDataBindings(this);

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AwardDetailForm));
			Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
			this.awardPictureBox = new System.Windows.Forms.PictureBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.awardLabel = new System.Windows.Forms.Label();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.presentedLabel = new System.Windows.Forms.Label();
			this.detailsTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.detailsLabel = new System.Windows.Forms.Label();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.presentedDatePickerControl = new LE.DatePickerControl();
			this.awardComboBoxControl = new LE.ComboBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.awardPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// awardPictureBox
			// 
			this.awardPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("awardPictureBox.Image")));
			this.awardPictureBox.Location = new System.Drawing.Point(16, 16);
			this.awardPictureBox.Name = "awardPictureBox";
			this.awardPictureBox.Size = new System.Drawing.Size(32, 32);
			this.awardPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.awardPictureBox.TabIndex = 0;
			this.awardPictureBox.TabStop = false;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(201, 225);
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
			this.OKButton.Location = new System.Drawing.Point(120, 225);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-32, 213);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(356, 4);
			this.div1Box.TabIndex = 118;
			this.div1Box.TabStop = false;
			// 
			// awardLabel
			// 
			this.awardLabel.AutoSize = true;
			this.awardLabel.BackColor = System.Drawing.Color.Transparent;
			this.awardLabel.Location = new System.Drawing.Point(65, 16);
			this.awardLabel.Name = "awardLabel";
			this.awardLabel.Size = new System.Drawing.Size(100, 13);
			this.awardLabel.TabIndex = 119;
			this.awardLabel.Text = "Name of Award:";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			// 
			// presentedLabel
			// 
			this.presentedLabel.AutoSize = true;
			this.presentedLabel.BackColor = System.Drawing.Color.Transparent;
			this.presentedLabel.Location = new System.Drawing.Point(65, 65);
			this.presentedLabel.Name = "presentedLabel";
			this.presentedLabel.Size = new System.Drawing.Size(114, 13);
			this.presentedLabel.TabIndex = 124;
			this.presentedLabel.Text = "Presentation Date:";
			// 
			// detailsTextBox
			// 
			this.detailsTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.detailsTextBox.Location = new System.Drawing.Point(65, 133);
			this.detailsTextBox.Multiline = true;
			this.detailsTextBox.Name = "detailsTextBox";
			this.detailsTextBox.ShowCutCopyPasteContextMenu = false;
			this.detailsTextBox.Size = new System.Drawing.Size(211, 66);
			this.detailsTextBox.TabIndex = 2;
			// 
			// detailsLabel
			// 
			this.detailsLabel.AutoSize = true;
			this.detailsLabel.BackColor = System.Drawing.Color.Transparent;
			this.detailsLabel.Location = new System.Drawing.Point(65, 114);
			this.detailsLabel.Name = "detailsLabel";
			this.detailsLabel.Size = new System.Drawing.Size(51, 13);
			this.detailsLabel.TabIndex = 126;
			this.detailsLabel.Text = "Details:";
			// 
			// rapidSpell
			// 
			this.rapidSpell.AddMenuText = "Add";
			this.rapidSpell.AllowMixedCase = false;
			this.rapidSpell.CheckAsYouType = true;
			this.rapidSpell.CheckCompoundWords = false;
			rapidSpellChecker1.AllowMixedCase = false;
			rapidSpellChecker1.CheckCompoundWords = false;
			rapidSpellChecker1.DictFilePath = null;
			rapidSpellChecker1.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker1.IgnoreList")));
			rapidSpellChecker1.IgnoreRtfCodes = false;
			rapidSpellChecker1.IgnoreURLsAndEmailAddresses = true;
			rapidSpellChecker1.IgnoreWordsWithDigits = true;
			rapidSpellChecker1.IgnoreXML = false;
			rapidSpellChecker1.LanguageParser = Keyoti.RapidSpell.LanguageType.English_All;
			rapidSpellChecker1.LookIntoHyphenatedText = true;
			rapidSpellChecker1.ShareDictionary = false;
			rapidSpellChecker1.SuggestSplitWords = true;
			rapidSpellChecker1.userDictionary = null;
			rapidSpellChecker1.V2Parser = true;
			rapidSpellChecker1.WarnDuplicates = true;
			this.rapidSpell.RapidSpellChecker = rapidSpellChecker1;
			this.rapidSpell.ConsiderationRange = 80;
			this.rapidSpell.DictFilePath = null;
			this.rapidSpell.GUILanguage = Keyoti.RapidSpell.LanguageType.English_All;
			this.rapidSpell.IgnoreAllMenuText = "Ignore All";
			this.rapidSpell.IgnoreCapitalizedWords = false;
			this.rapidSpell.IgnoreURLsAndEmailAddresses = true;
			this.rapidSpell.IgnoreWordsWithDigits = true;
			this.rapidSpell.IncludeUserDictionaryInSuggestions = false;
			this.rapidSpell.LanguageParser = Keyoti.RapidSpell.LanguageType.English_All;
			this.rapidSpell.LookIntoHyphenatedText = true;
			this.rapidSpell.SeparateHyphenWords = false;
			this.rapidSpell.ShowAddMenuOption = true;
			this.rapidSpell.ShowSuggestionsContextMenu = true;
			this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.Hybrid;
			this.rapidSpell.SuggestSplitWords = true;
			this.rapidSpell.TextComponent = null;
			this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Squiggle;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// presentedDatePickerControl
			// 
			this.presentedDatePickerControl.BackColor = System.Drawing.Color.Transparent;
			this.presentedDatePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.presentedDatePickerControl.IsDesigning = false;
			this.presentedDatePickerControl.Location = new System.Drawing.Point(62, 81);
			this.presentedDatePickerControl.Name = "presentedDatePickerControl";
			this.presentedDatePickerControl.Ordinal = -1;
			this.presentedDatePickerControl.Size = new System.Drawing.Size(135, 27);
			this.presentedDatePickerControl.TabIndex = 1;
			// 
			// awardComboBoxControl
			// 
			this.awardComboBoxControl.AllowEditing = true;
			this.awardComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.awardComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.awardComboBoxControl.IsDesigning = false;
			this.awardComboBoxControl.Location = new System.Drawing.Point(62, 32);
			this.awardComboBoxControl.Name = "awardComboBoxControl";
			this.awardComboBoxControl.ReadOnly = true;
			this.awardComboBoxControl.Size = new System.Drawing.Size(218, 27);
			this.awardComboBoxControl.TabIndex = 0;
			this.awardComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditAward);
			this.awardComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveAward);
			// 
			// AwardDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(292, 258);
			this.Controls.Add(this.presentedDatePickerControl);
			this.Controls.Add(this.awardComboBoxControl);
			this.Controls.Add(this.detailsTextBox);
			this.Controls.Add(this.detailsLabel);
			this.Controls.Add(this.presentedLabel);
			this.Controls.Add(this.awardLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.awardPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AwardDetailForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AwardDetailForm";
			((System.ComponentModel.ISupportInitialize)(this.awardPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Save sets DialogResult to OK, which closes the form, unless validation fails and it sets
		/// DialogResult to None.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			this.Save();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Cancel();
		}

		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK) this.Cancel();
			base.OnFormClosed(e);
		}

		private void removeAwardButton_Click(object sender, System.EventArgs e)
		{
			this.RemoveAward();
		}

		private void editAwardButton_Click(object sender, System.EventArgs e)
		{
			this.EditAward();
		}

		private void Initialize()
		{
			try
			{
				this.Text = "Award";
				Cursor.Current = Cursors.WaitCursor;
				// The details box is registered for as-you-type checking only when the user
				// setting is on. A user dictionary is attached only if its file exists.
				if (Setting.User.UseSpellChecking)
				{
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						this.rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					// Register the edit box with Keyoti:
					this.rapidSpell.TextComponents = new IAYTTextBox[] { this.detailsTextBox };
				}
				else
					this.rapidSpell.TextComponents = null;
				// Open runs inside the try, so the wait cursor is reset even if binding throws.
				this.Open();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void Open()
		{
			// The combo shows each entry's Description and writes the chosen ID into the award's
			// AwardID.
			UI.BindToControl(this.award.ListOfAwards, "Description", "ID", this.award, "AwardID", this.awardComboBoxControl);
			UI.BindToControl(this.award, "DateOfAward", this.presentedDatePickerControl);
			UI.BindToControl(this.award, "Details", this.detailsTextBox);
		}

		private void RefreshAward()
		{
			// The list is reloaded before rebinding, so entries added or renamed in the code list
			// dialog appear.
			this.award.ListOfAwards.Refresh();
			UI.BindToControl(this.award.ListOfAwards, "Description", "ID", this.award, "AwardID", this.awardComboBoxControl);
		}

		private void UpdateAward()
		{
			UI.UpdateBoundControl(this.awardComboBoxControl);
		}

		private void RemoveAward()
		{
			// The cleared selection is then pushed back into the bound award.
			UI.ClearSelectionForBoundComboControl(this.awardComboBoxControl);
			this.UpdateAward();
		}

		private void EditAward()
		{
			this.awardComboBoxControl.ReadOnly = true;
			int id = this.award.GetFieldAsInt("AwardID");
			CodeListForm f = new CodeListForm(Code.CodeTypes.Award, id, this.mediaTypeOfCollectionuItem);
			try
			{
				DialogResult dr = f.ShowDialog();
				// The list is refreshed whatever the dialog result, because entries may have
				// changed even on cancel.
				this.RefreshAward();
				// A SelectedRowID of -1 means no row was chosen, so AwardID keeps its old value.
				if (dr == DialogResult.OK && f.SelectedRowID != -1)
					this.award.SetFieldValue("AwardID", f.SelectedRowID);
				this.UpdateAward();
			}
			finally
			{
				if (f != null)
					f.Dispose();
			}
		}

		private void Save()
		{
			StringList brokenRules = new StringList();
			if (!this.award.Validate(ref brokenRules))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + brokenRules.Text);
				// None keeps the dialog open so the user can
				// correct the errors.
				DialogResult = DialogResult.None;
			}
			else
			{
				try
				{
					UI.ShowBusy(true);
					// The award is updated from the combo's current text before it is written.
					this.award.UpdateAward(this.mediaTypeOfCollectionuItem, this.awardComboBoxControl.Text);
					this.award.Save(ref brokenRules);
				}
				finally
				{
					UI.ShowBusy(false);
				}
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		private void Cancel()
		{
			if (this.cancelled) return;
			this.cancelled = true;
			// Only a record created by this dialog is removed; an existing award is left as
			// loaded.
			if (this.award.NewlyCreated)
				this.award.Remove();
		}
		#endregion
	}
}
