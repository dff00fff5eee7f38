/*
 * Shows one DatabaseField, loaded by its ID, in a fixed dialog where the user edits its custom
 * name and hint and sets an optional validation rule. The constructor loads the field, builds the
 * controls, then Initialize adapts the layout to the field's data type and calls Open to bind and
 * fill the controls. Save pushes the edited values back into the same field object, runs its
 * Validate, and keeps the dialog open while errors remain. Restore only refills the two text boxes
 * with the defaults, so they are stored only if OK follows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Keyoti.RapidSpell;
using Microsoft.Win32;

namespace LE
{
	public class FieldDetailForm : Form
	{
		private System.ComponentModel.IContainer components = null;

		#region Attributes

		/// <summary>
		/// The single record that every method reads and writes; the name, hint and tag controls
		/// are bound to its properties.
		/// </summary>
		DatabaseField field;

		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private AYTTextBox nameTextBox;
		private Button cancelButton;
		private Button OKButton;
		private GroupBox div1Box;
		private Label descriptionLabel;
		private AYTTextBox hintTextBox;
		private Button restoreButton;
		private RapidSpellAsYouType rapidSpell;
		private GroupBox customValidationGroupBox;
		private Panel customValidationForIntPanel;
		private NumericTextBoxControl maxIntValueNumericTextBoxControl;
		private Label label2;
		private NumericTextBoxControl minIntValueNumericTextBoxControl;
		private Label label1;
		private Panel customValidationForDecimalPanel;
		private NumericTextBoxControl maxDecimalValueNumericTextBoxControl;
		private Label label3;
		private NumericTextBoxControl minDecimalValueNumericTextBoxControl;
		private Label label4;
		private Panel customValidationForStringPanel;
		private Label customValidationNotApplicableLabel;
		private CheckBox allowBlankCheckBox;
		private CheckBox applyCustomValidationCheckBox;
		private AYTTextBox tagTextBox;
		private Label tagNameLabel;

		#endregion


		#region Properties

		public int ID
		{
			get
			{
				return field.ID;
			}
		}

		#endregion


		#region Constructor

		public FieldDetailForm(int ID)
		{
			// The field must exist before Initialize runs, because Open binds controls to it and
			// Initialize branches on its type.
			field = new DatabaseField(ID);

			InitializeComponent();

			Initialize();
		}

		#endregion


		#region Event handlers

		private void applyCustomValidationCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ToggleValidationControls();
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			Save();
		}


		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}


		private void restoreButton_Click(object sender, EventArgs e)
		{
			RestoreValues();
		}

		#endregion
		
		#region Methods

		void Initialize()
		{
			try
			{
				Text = "Field Description";

				UI.ShowBusy( true );

				// Replaces the wider designer group box (506 wide) with the compact one that users see.
				customValidationGroupBox.Size = new System.Drawing.Size(244, 80);
				// All three type panels are moved to one slot, so the visible one always appears
				// under the checkbox.
				customValidationForIntPanel.Location = new Point(10, 41);
				customValidationForDecimalPanel.Location = new Point(10, 41);
				customValidationForStringPanel.Location = new Point(10, 41);

				if(Setting.User.UseSpellChecking)
				{
					// enable spell check
					if(Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					rapidSpell.TextComponents = new IAYTTextBox[] {nameTextBox, hintTextBox};
				}
				else
				{
					// disable spell check
					rapidSpell.TextComponents = null;
				}

				// apply custom validation if applicable
				if(field.IsCalculated ||
					field.DataType == Constants.DATATYPE_BOOL ||
					field.DataType == Constants.DATATYPE_DATE ||
					field.DataType == Constants.DATATYPE_TIME)
				{
					applyCustomValidationCheckBox.Enabled = false;
					customValidationNotApplicableLabel.Visible = true;
				}
				else
				{
					applyCustomValidationCheckBox.Enabled = true;
					customValidationNotApplicableLabel.Visible = false;

					if(field.DataType == Constants.DATATYPE_INT)
						customValidationForIntPanel.Visible = true;

					if(field.DataType == Constants.DATATYPE_DECIMAL)
						customValidationForDecimalPanel.Visible = true;

					// A field with a join table gets the allow-blank panel whatever its data type.
					if(field.DataType == Constants.DATATYPE_STRING
						|| field.JoinTableName != String.Empty)
						customValidationForStringPanel.Visible = true;
				}

				Open();
			}
			finally
			{
				// Runs even when Open throws, so the busy indicator is never left on.
				UI.ShowBusy( false );
			}
		}

		void Open()
		{
			// display values
			UI.BindToControl( field, "CustomName", nameTextBox );
			UI.BindToControl( field, "CustomHint", hintTextBox );
			UI.BindToControl( field, "TagName", tagTextBox );

			// Setting Checked raises CheckedChanged only when the value changes, so an unchecked
			// field would never toggle; the explicit call below covers that case.
			if (field.UseCustomValidation)
				applyCustomValidationCheckBox.Checked = true;
			else
				applyCustomValidationCheckBox.Checked = false;

			if (field.AllowBlank)
				allowBlankCheckBox.Checked = true;
			else
				allowBlankCheckBox.Checked = false;

			// All four limits are filled whatever the type, because Save writes all four back.
			minIntValueNumericTextBoxControl.Text = field.MinIntValue.ToString();
			maxIntValueNumericTextBoxControl.Text = field.MaxIntValue.ToString();
			minDecimalValueNumericTextBoxControl.Text = field.MinDecimalValue.ToString();
			maxDecimalValueNumericTextBoxControl.Text = field.MaxDecimalValue.ToString();

			ToggleValidationControls();
		}

		void ToggleValidationControls()
		{
			// Enables every rule control at once; the panels that are hidden for this type make
			// the extra ones harmless.
			if (applyCustomValidationCheckBox.Checked)
			{
				allowBlankCheckBox.Enabled = true;
				minIntValueNumericTextBoxControl.Enabled = true;
				maxIntValueNumericTextBoxControl.Enabled = true;
				minDecimalValueNumericTextBoxControl.Enabled = true;
				maxDecimalValueNumericTextBoxControl.Enabled = true;
			}
			else
			{
				allowBlankCheckBox.Enabled = false;
				minIntValueNumericTextBoxControl.Enabled = false;
				maxIntValueNumericTextBoxControl.Enabled = false;
				minDecimalValueNumericTextBoxControl.Enabled = false;
				maxDecimalValueNumericTextBoxControl.Enabled = false;
			}
		}

		void Save()
		{
			// The tag box is read-only, so only name and hint are pushed into the field.
			UI.UpdateBoundControl( nameTextBox );
			UI.UpdateBoundControl( hintTextBox );

			field.UseCustomValidation = applyCustomValidationCheckBox.Checked;
			field.AllowBlank = allowBlankCheckBox.Checked;

			int minInt = 0;
			// When parsing fails the out value becomes 0: an empty box stores 0, and "abc" stores
			// 0 rather than raising an error.
			int.TryParse(minIntValueNumericTextBoxControl.Text, out minInt);
			field.MinIntValue = minInt;
			int maxInt = 0;
			int.TryParse(maxIntValueNumericTextBoxControl.Text, out maxInt);
			field.MaxIntValue = maxInt;

			decimal minDecimal = 0;
			// The default number style accepts a leading sign, so "+2.5" from the plus-sign format
			// parses as 2.5.
			decimal.TryParse(minDecimalValueNumericTextBoxControl.Text, out minDecimal);
			field.MinDecimalValue = minDecimal;
			decimal maxDecimal = 0;
			decimal.TryParse(maxDecimalValueNumericTextBoxControl.Text, out maxDecimal);
			field.MaxDecimalValue = maxDecimal;

			StringList errors = new StringList();

			if( ! field.Validate( ref errors ) )
			{
				UI.ShowErrorDialog( "Changes cannot be saved due to errors on this form.\r\r" + errors.Text );
				// OKButton carries no DialogResult, and None here keeps the dialog
				// open for corrections.
				DialogResult = DialogResult.None;
			}
			else
			{
				try
				{
					UI.ShowBusy( true );
					field.Save(ref errors);
				}
				finally
				{
					UI.ShowBusy( false );
				}

				if( errors.Text.Length > 0 )
				{
					UI.ShowErrorDialog( "Changes cannot be saved due to errors on this form.\r\r" + errors.Text );
					DialogResult = DialogResult.None;
				}
				else
					DialogResult = DialogResult.OK;
			}
		}


		void RestoreValues()
		{
			if( UI.ShowQueryDialog( "Are you sure you want to restore the default values for this field?" ) == DialogResult.No )
				return;

			// Restored text reaches the field only when Save later pushes the bound controls.
			nameTextBox.Text = field.DefaultName;
			hintTextBox.Text = field.DefaultHint;
		}


		void Close()
		{
			DialogResult = DialogResult.Cancel;
		}

		#endregion
		
		#region Destructor

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			// Bindings are cleared on both the disposing and finalizer paths, before the base
			// class tears the controls down.
			UI.ClearDataBindings( this );

			base.Dispose( disposing );
		}

		#endregion

		#region The code that sets everything up

		/// <summary>
		/// Rule controls and the checkbox start disabled and panels hidden; Initialize and Open set
		/// their real state afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldDetailForm));
			Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
			this.nameLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.nameTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.hintTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.restoreButton = new System.Windows.Forms.Button();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.customValidationGroupBox = new System.Windows.Forms.GroupBox();
			this.applyCustomValidationCheckBox = new System.Windows.Forms.CheckBox();
			this.customValidationForStringPanel = new System.Windows.Forms.Panel();
			this.allowBlankCheckBox = new System.Windows.Forms.CheckBox();
			this.customValidationForDecimalPanel = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.customValidationForIntPanel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.customValidationNotApplicableLabel = new System.Windows.Forms.Label();
			this.tagTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.tagNameLabel = new System.Windows.Forms.Label();
			this.maxDecimalValueNumericTextBoxControl = new LE.NumericTextBoxControl();
			this.minDecimalValueNumericTextBoxControl = new LE.NumericTextBoxControl();
			this.maxIntValueNumericTextBoxControl = new LE.NumericTextBoxControl();
			this.minIntValueNumericTextBoxControl = new LE.NumericTextBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.customValidationGroupBox.SuspendLayout();
			this.customValidationForStringPanel.SuspendLayout();
			this.customValidationForDecimalPanel.SuspendLayout();
			this.customValidationForIntPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.BackColor = System.Drawing.Color.Transparent;
			this.nameLabel.Location = new System.Drawing.Point(65, 16);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(45, 13);
			this.nameLabel.TabIndex = 130;
			this.nameLabel.Text = "Name:";
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 129;
			this.headerPictureBox.TabStop = false;
			// 
			// nameTextBox
			// 
			this.nameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nameTextBox.Location = new System.Drawing.Point(65, 35);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.ShowCutCopyPasteContextMenu = false;
			this.nameTextBox.Size = new System.Drawing.Size(235, 21);
			this.nameTextBox.TabIndex = 0;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(226, 308);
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
			this.OKButton.Location = new System.Drawing.Point(145, 308);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-8, 297);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(334, 4);
			this.div1Box.TabIndex = 134;
			this.div1Box.TabStop = false;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this.descriptionLabel.Location = new System.Drawing.Point(65, 65);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(34, 13);
			this.descriptionLabel.TabIndex = 135;
			this.descriptionLabel.Text = "Hint:";
			// 
			// hintTextBox
			// 
			this.hintTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.hintTextBox.Location = new System.Drawing.Point(65, 84);
			this.hintTextBox.Name = "hintTextBox";
			this.hintTextBox.ShowCutCopyPasteContextMenu = false;
			this.hintTextBox.Size = new System.Drawing.Size(235, 21);
			this.hintTextBox.TabIndex = 1;
			// 
			// restoreButton
			// 
			this.restoreButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.restoreButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.restoreButton.Location = new System.Drawing.Point(225, 113);
			this.restoreButton.Name = "restoreButton";
			this.restoreButton.Size = new System.Drawing.Size(75, 25);
			this.restoreButton.TabIndex = 2;
			this.restoreButton.Text = "Restore";
			this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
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
			// customValidationGroupBox
			// 
			this.customValidationGroupBox.Controls.Add(this.applyCustomValidationCheckBox);
			this.customValidationGroupBox.Controls.Add(this.customValidationForStringPanel);
			this.customValidationGroupBox.Controls.Add(this.customValidationForDecimalPanel);
			this.customValidationGroupBox.Controls.Add(this.customValidationForIntPanel);
			this.customValidationGroupBox.Controls.Add(this.customValidationNotApplicableLabel);
			this.customValidationGroupBox.Location = new System.Drawing.Point(56, 203);
			this.customValidationGroupBox.Name = "customValidationGroupBox";
			this.customValidationGroupBox.Size = new System.Drawing.Size(506, 80);
			this.customValidationGroupBox.TabIndex = 3;
			this.customValidationGroupBox.TabStop = false;
			this.customValidationGroupBox.Text = "Custom field validation";
			// 
			// applyCustomValidationCheckBox
			// 
			this.applyCustomValidationCheckBox.AutoSize = true;
			this.applyCustomValidationCheckBox.Enabled = false;
			this.applyCustomValidationCheckBox.Location = new System.Drawing.Point(10, 19);
			this.applyCustomValidationCheckBox.Name = "applyCustomValidationCheckBox";
			this.applyCustomValidationCheckBox.Size = new System.Drawing.Size(193, 17);
			this.applyCustomValidationCheckBox.TabIndex = 0;
			this.applyCustomValidationCheckBox.Text = "Apply custom validation rule:";
			this.applyCustomValidationCheckBox.UseVisualStyleBackColor = true;
			this.applyCustomValidationCheckBox.CheckedChanged += new System.EventHandler(this.applyCustomValidationCheckBox_CheckedChanged);
			// 
			// customValidationForStringPanel
			// 
			this.customValidationForStringPanel.Controls.Add(this.allowBlankCheckBox);
			this.customValidationForStringPanel.Location = new System.Drawing.Point(263, 45);
			this.customValidationForStringPanel.Name = "customValidationForStringPanel";
			this.customValidationForStringPanel.Size = new System.Drawing.Size(222, 32);
			this.customValidationForStringPanel.TabIndex = 4;
			this.customValidationForStringPanel.Visible = false;
			// 
			// allowBlankCheckBox
			// 
			this.allowBlankCheckBox.AutoSize = true;
			this.allowBlankCheckBox.Enabled = false;
			this.allowBlankCheckBox.Location = new System.Drawing.Point(20, 8);
			this.allowBlankCheckBox.Name = "allowBlankCheckBox";
			this.allowBlankCheckBox.Size = new System.Drawing.Size(128, 17);
			this.allowBlankCheckBox.TabIndex = 0;
			this.allowBlankCheckBox.Text = "Allow to be blank.";
			this.allowBlankCheckBox.UseVisualStyleBackColor = true;
			// 
			// customValidationForDecimalPanel
			// 
			this.customValidationForDecimalPanel.Controls.Add(this.maxDecimalValueNumericTextBoxControl);
			this.customValidationForDecimalPanel.Controls.Add(this.label3);
			this.customValidationForDecimalPanel.Controls.Add(this.minDecimalValueNumericTextBoxControl);
			this.customValidationForDecimalPanel.Controls.Add(this.label4);
			this.customValidationForDecimalPanel.Location = new System.Drawing.Point(263, 11);
			this.customValidationForDecimalPanel.Name = "customValidationForDecimalPanel";
			this.customValidationForDecimalPanel.Size = new System.Drawing.Size(222, 32);
			this.customValidationForDecimalPanel.TabIndex = 3;
			this.customValidationForDecimalPanel.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(123, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Max.";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Min.";
			// 
			// customValidationForIntPanel
			// 
			this.customValidationForIntPanel.Controls.Add(this.maxIntValueNumericTextBoxControl);
			this.customValidationForIntPanel.Controls.Add(this.label2);
			this.customValidationForIntPanel.Controls.Add(this.minIntValueNumericTextBoxControl);
			this.customValidationForIntPanel.Controls.Add(this.label1);
			this.customValidationForIntPanel.Location = new System.Drawing.Point(10, 41);
			this.customValidationForIntPanel.Name = "customValidationForIntPanel";
			this.customValidationForIntPanel.Size = new System.Drawing.Size(222, 32);
			this.customValidationForIntPanel.TabIndex = 0;
			this.customValidationForIntPanel.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(123, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Max.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Min.";
			// 
			// customValidationNotApplicableLabel
			// 
			this.customValidationNotApplicableLabel.AutoSize = true;
			this.customValidationNotApplicableLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customValidationNotApplicableLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.customValidationNotApplicableLabel.Location = new System.Drawing.Point(24, 52);
			this.customValidationNotApplicableLabel.Name = "customValidationNotApplicableLabel";
			this.customValidationNotApplicableLabel.Size = new System.Drawing.Size(201, 13);
			this.customValidationNotApplicableLabel.TabIndex = 2;
			this.customValidationNotApplicableLabel.Text = "<Not applicable to this field type>";
			this.customValidationNotApplicableLabel.Visible = false;
			// 
			// tagTextBox
			// 
			this.tagTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tagTextBox.Location = new System.Drawing.Point(65, 166);
			this.tagTextBox.Name = "tagTextBox";
			this.tagTextBox.ReadOnly = true;
			this.tagTextBox.ShowCutCopyPasteContextMenu = false;
			this.tagTextBox.Size = new System.Drawing.Size(235, 21);
			this.tagTextBox.TabIndex = 3;
			// 
			// tagNameLabel
			// 
			this.tagNameLabel.AutoSize = true;
			this.tagNameLabel.BackColor = System.Drawing.Color.Transparent;
			this.tagNameLabel.Location = new System.Drawing.Point(65, 147);
			this.tagNameLabel.Name = "tagNameLabel";
			this.tagNameLabel.Size = new System.Drawing.Size(115, 13);
			this.tagNameLabel.TabIndex = 137;
			this.tagNameLabel.Text = "Preview tag name:";
			// 
			// maxDecimalValueNumericTextBoxControl
			// 
			this.maxDecimalValueNumericTextBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.maxDecimalValueNumericTextBoxControl.Disabled = false;
			this.maxDecimalValueNumericTextBoxControl.Enabled = false;
			this.maxDecimalValueNumericTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maxDecimalValueNumericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.DoublePositiveWithPlusSign;
			this.maxDecimalValueNumericTextBoxControl.IsDesigning = false;
			this.maxDecimalValueNumericTextBoxControl.Location = new System.Drawing.Point(161, 4);
			this.maxDecimalValueNumericTextBoxControl.Name = "maxDecimalValueNumericTextBoxControl";
			this.maxDecimalValueNumericTextBoxControl.Size = new System.Drawing.Size(52, 27);
			this.maxDecimalValueNumericTextBoxControl.TabIndex = 1;
			// 
			// minDecimalValueNumericTextBoxControl
			// 
			this.minDecimalValueNumericTextBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.minDecimalValueNumericTextBoxControl.Disabled = false;
			this.minDecimalValueNumericTextBoxControl.Enabled = false;
			this.minDecimalValueNumericTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.minDecimalValueNumericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.DoublePositiveWithPlusSign;
			this.minDecimalValueNumericTextBoxControl.IsDesigning = false;
			this.minDecimalValueNumericTextBoxControl.Location = new System.Drawing.Point(53, 4);
			this.minDecimalValueNumericTextBoxControl.Name = "minDecimalValueNumericTextBoxControl";
			this.minDecimalValueNumericTextBoxControl.Size = new System.Drawing.Size(52, 27);
			this.minDecimalValueNumericTextBoxControl.TabIndex = 0;
			// 
			// maxIntValueNumericTextBoxControl
			// 
			this.maxIntValueNumericTextBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.maxIntValueNumericTextBoxControl.Disabled = false;
			this.maxIntValueNumericTextBoxControl.Enabled = false;
			this.maxIntValueNumericTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maxIntValueNumericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.Integer;
			this.maxIntValueNumericTextBoxControl.IsDesigning = false;
			this.maxIntValueNumericTextBoxControl.Location = new System.Drawing.Point(161, 4);
			this.maxIntValueNumericTextBoxControl.Name = "maxIntValueNumericTextBoxControl";
			this.maxIntValueNumericTextBoxControl.Size = new System.Drawing.Size(52, 27);
			this.maxIntValueNumericTextBoxControl.TabIndex = 1;
			// 
			// minIntValueNumericTextBoxControl
			// 
			this.minIntValueNumericTextBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.minIntValueNumericTextBoxControl.Disabled = false;
			this.minIntValueNumericTextBoxControl.Enabled = false;
			this.minIntValueNumericTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.minIntValueNumericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.Integer;
			this.minIntValueNumericTextBoxControl.IsDesigning = false;
			this.minIntValueNumericTextBoxControl.Location = new System.Drawing.Point(53, 4);
			this.minIntValueNumericTextBoxControl.Name = "minIntValueNumericTextBoxControl";
			this.minIntValueNumericTextBoxControl.Size = new System.Drawing.Size(52, 27);
			this.minIntValueNumericTextBoxControl.TabIndex = 0;
			// 
			// FieldDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(316, 341);
			this.Controls.Add(this.tagTextBox);
			this.Controls.Add(this.tagNameLabel);
			this.Controls.Add(this.customValidationGroupBox);
			this.Controls.Add(this.restoreButton);
			this.Controls.Add(this.hintTextBox);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.headerPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FieldDetailForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FieldDetailForm";
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.customValidationGroupBox.ResumeLayout(false);
			this.customValidationGroupBox.PerformLayout();
			this.customValidationForStringPanel.ResumeLayout(false);
			this.customValidationForStringPanel.PerformLayout();
			this.customValidationForDecimalPanel.ResumeLayout(false);
			this.customValidationForDecimalPanel.PerformLayout();
			this.customValidationForIntPanel.ResumeLayout(false);
			this.customValidationForIntPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
