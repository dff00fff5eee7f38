/*
 * Runs a four-page wizard that changes one field on the catalogue items currently shown in a
 * parent CollectionView2. A single CollectionItemReplaceFieldValue object, created in the
 * constructor, holds the field lists, the code list, the Settings and a copy of the visible item
 * data, and every page reads or writes it. Page one picks the type, field and value. NextPage runs
 * Validate, and showing page two calls InitializeFields, which moves those choices into Settings
 * and builds the preview grid. After a confirmation dialog, page three runs ProcessFields on the
 * checked rows, which moves the wizard to page four. currentPage is the only page state, and
 * ShowPage reads it to pick the panel and the button states.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemReplaceFieldValueForm : System.Windows.Forms.Form
	{
		#region Constants

		/// <summary>
		/// The Done button shows this text on pages one to three and BUTTON_FINISH on page four;
		/// ShowPage resets it on every call.
		/// </summary>
		private const string BUTTON_CANCEL = "Cancel";
		private const string BUTTON_FINISH = "Finish";

		/// <summary>
		/// Asked when Done is pressed before page four; a No answer keeps the dialog open.
		/// </summary>
		private const string QUERY_QUIT = "The task is not complete, quit anyway?";

		private const string ERORR_INALIDDATA = "Failed to initialize data.";

		/// <summary>
		/// In Validate's string.Format, {0} is the source field's custom name and {1} is the target
		/// field's.
		/// </summary>
		private const string ERROR_INVALIDFIELD = "The field '{0}' cannot be selected because its values are incompatible with the '{1}' field.";
		/// <summary>
		/// Shown by Validate when a lookup target has no codes to pick from.
		/// </summary>
		private const string ERROR_EMPTYFIELD = "The replacement field value cannot be blank.";
		private const string ERROR_EMPTYREGEX = "The regular expression value cannot be blank.";
		private const string ERROR_INVALIDREGEX = "The regular expression value is invalid.";

		/// <summary>
		/// Used by the Help button and as the F1 keyword that InitializeComponent gives the
		/// HelpProvider.
		/// </summary>
		private const string TEXT_HELPTOPIC = "UpdatingFieldsForMultipleItems.html";

		#endregion

		#region Member Variables

		/// <summary>
		/// The model shared by every page: field lists, codes, Settings, and the copied item data
		/// that the preview and the update work on.
		/// </summary>
		private CollectionItemReplaceFieldValue replace;
		/// <summary>
		/// Created in Open after the size check, shown around slow steps, and disposed in Dispose.
		/// </summary>
		private BusyForm busyForm;
		/// <summary>
		/// Supplies the initial media type, the item count, the visible rows and the grid.
		/// </summary>
		private CollectionView2 parentView;

		/// <summary>
		/// 1 is choose, 2 is preview, 3 is applying and 4 is done. NextPage, LastPage,
		/// doneButton_Click and ProcessFields change it, and ShowPage acts on it.
		/// </summary>
		private int currentPage = 1;

		/// <summary>
		/// Set by Open when the user declines the large-list warning or the rows fail to load. Open
		/// runs inside the constructor and cannot close the form there, so the Shown handler does
		/// it.
		/// </summary>
		private bool formCancelled = false;

		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label div2Label;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label header1Label;
		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.Label divLabel;
		private System.Windows.Forms.Panel pageOnePanel;
		private System.Windows.Forms.ComboBox fieldComboBox;
		private System.Windows.Forms.Label fieldLabel;
		private System.Windows.Forms.Label typelabel;
		private System.Windows.Forms.ComboBox mediaTypeComboBox;
		private System.Windows.Forms.Label replaceValueLabel;
		private System.Windows.Forms.Panel booleanPanel;
		private System.Windows.Forms.RadioButton falseRadioButton;
		private System.Windows.Forms.RadioButton trueRadioButton;
		private System.Windows.Forms.Label div3Label;
		private System.Windows.Forms.Panel datePanel;
		private DatePickerControl datePickerControl;
		private System.Windows.Forms.Panel numericPanel;
		private System.Windows.Forms.Panel textPanel;
		private TextBoxControl textBoxControl;
		private NumericTextBoxControl numericTextBoxControl;
		private System.Windows.Forms.Panel errorPanel;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel comboPanel;
		private ComboBoxControl fieldComboBoxControl;
private System.Windows.Forms.RadioButton adjustNumericValueRadioButton;
private System.Windows.Forms.RadioButton setNumericValueRadioButton;
private System.Windows.Forms.GroupBox numericGroupBox;
private System.Windows.Forms.RadioButton adjustAsPercentageNumericValueRadioButton;
private System.Windows.Forms.RadioButton adjustAsNumberNumericValueRadioButton;
private System.Windows.Forms.GroupBox dateGroupBox;
private System.Windows.Forms.Label noOfDaysLabel;
private NumericTextBoxControl adjustDateNumericTextBoxControl;
private System.Windows.Forms.RadioButton adjustDatePickerValueRadioButton;
private System.Windows.Forms.RadioButton setDatePickerValueRadioButton;
private System.Windows.Forms.Panel timePanel;
private TimePickerControl timePickerControl;
private System.Windows.Forms.Panel valueByFieldPanel;
private System.Windows.Forms.RadioButton replaceFromFieldRadioButton;
private System.Windows.Forms.ComboBox replacingFieldComboBox;
private System.Windows.Forms.RadioButton replaceFromValueRadioButton;
private System.Windows.Forms.Panel pageTwoPanel;
private Janus.Windows.GridEX.GridEX collectionItemListGrid;
private System.Windows.Forms.RadioButton setTextAppendValueRadioButton;
private System.Windows.Forms.RadioButton setTextInsertValueRadioButton;
private System.Windows.Forms.RadioButton setTextReplaceValueRadioButton;
		private System.Windows.Forms.Label itemLabel;
		private System.Windows.Forms.Panel pageFourPanel;
		private System.Windows.Forms.PictureBox taskCompletePictureBox;
		private System.Windows.Forms.CheckBox returnToFirstPageCheckBox;
		private System.Windows.Forms.Label taskCompleteLabel;
		private TipControl tipControl;
		private System.Windows.Forms.RadioButton setTextRegExRadioButton;
		private TextBoxControl regExTextBoxControl;
		private System.Windows.Forms.Button helpButton;
		private System.Windows.Forms.HelpProvider helpProvider;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructors

		/// <summary>
		/// InitializeComponent must run before Open, because Open positions, binds and reads the
		/// controls it creates.
		/// </summary>
		public CollectionItemReplaceFieldValueForm(CollectionView2 collectionView)
		{			
			replace = new CollectionItemReplaceFieldValue();
			parentView = collectionView;

			InitializeComponent();
			// doneButton_Click decides whether to close; a result on the button would close first
			this.doneButton.DialogResult = DialogResult.None;
			Open();
		}

		#endregion

		#region Event Handlers

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			OpenHelpTopic();
		}

		/// <summary>
		/// Setting DialogResult on a form shown with ShowDialog closes it, so a cancel that Open
		/// decided takes effect as soon as the form appears.
		/// </summary>
		private void CollectionItemReplaceFieldValueForm_Shown(object sender, System.EventArgs e)
		{
			if (this.formCancelled)
				this.DialogResult = DialogResult.Cancel;
		}

		private void nextButton_Click(object sender, System.EventArgs e)
		{
			NextPage();
		}

		private void backButton_Click(object sender, System.EventArgs e)
		{
			LastPage();
		}

		/// <summary>
		/// The button carries no DialogResult, so a click closes the modal dialog only through
		/// Close.
		/// </summary>
		private void doneButton_Click(object sender, System.EventArgs e)
		{
			if (this.currentPage == 4)
			{
				if (this.returnToFirstPageCheckBox.Checked)
				{
					this.currentPage = 1;
					ShowPage();
				}
				else
					Close();
			}
			else
			{
				// None keeps the dialog open
				// when the user answers No.
				if (UI.ShowQueryDialog(QUERY_QUIT) == DialogResult.Yes)
					Close();
				else
					DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// A new item type means new target and source field lists.
		/// </summary>
		private void mediaTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RefreshListOfFields();
		}

		/// <summary>
		/// Also wired to replacingFieldComboBox's SelectedIndexChanged, so choosing a source field
		/// reruns the editor setup as well.
		/// </summary>
		private void fieldComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FillListValuesForField();
		}

		/// <summary>
		/// The two mode buttons sit in different containers (valueByFieldPanel and pageOnePanel),
		/// so WinForms does not group them and each handler unchecks the other. Unchecking the
		/// value button fires its handler, which reruns FillListValuesForField and records Lookup
		/// mode.
		/// </summary>
		private void replaceFromFieldRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (replaceFromFieldRadioButton.Checked)
			{
				replaceFromValueRadioButton.Checked = false;
			}

			ToggleControls();
		}

		/// <summary>
		/// Unchecking the field button fires its handler, which calls ToggleControls, so the
		/// editors' enabled state follows this change too.
		/// </summary>
		private void replaceFromValueRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (replaceFromValueRadioButton.Checked)
				replaceFromFieldRadioButton.Checked = false;

			FillListValuesForField();
		}

		/// <summary>
		/// The Number/Percentage choice only applies to an adjustment, so the group is usable only
		/// while Adjust is checked.
		/// </summary>
		private void adjustNumericValueButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (adjustNumericValueRadioButton.Checked)
				numericGroupBox.Enabled = true;
			else
				numericGroupBox.Enabled = false;
		}

		/// <summary>
		/// The Set and Adjust date buttons share datePanel, so exactly one is checked; each handler
		/// enables only its own input.
		/// </summary>
		private void setDatePickerValueRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (setDatePickerValueRadioButton.Checked)
				datePickerControl.Enabled = true;
			else
				datePickerControl.Enabled = false;
		}

		private void adjustDatePickerValueRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (adjustDatePickerValueRadioButton.Checked)
				dateGroupBox.Enabled = true;
			else
				dateGroupBox.Enabled = false;
		}

		/// <summary>
		/// Validate checks the pattern only while this option is checked.
		/// </summary>
		private void setTextRegExRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			regExTextBoxControl.Enabled = setTextRegExRadioButton.Checked;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Prepares the form before it is first shown: the optional size warning, panel layout,
		/// list bindings, and a copy of the parent's visible rows. On a cancel or a load error it
		/// only sets formCancelled, and the finally block still clears the busy state.
		/// </summary>
		private void Open()
		{
			try
			{
				//PART: Check that not too many records to deal with before we start
				if (parentView.CountOfItems > CollectionItemReplaceFieldValue.VALUE_LARGEDATASET)
				{
					// Above 1000 items the user is offered a way out. Answering Yes returns before
					// busyForm is created, which is why Dispose checks it for null.
					DialogResult queryResult = UI.ShowQueryDialog("To begin, this screen must first process the list of collection items currently displayed on the main screen. As there are a large number of items this may take some time." + "\r\n" +
						"You can reduce this time by first applying a filter to the list, such as an alphabetic filter, and then returning to this screen." + "\r\n\r\n" +
						"Would you like to cancel?");

					if (queryResult == DialogResult.Yes)
					{
						this.formCancelled = true;
						return;
					}
				}

				UI.ShowBusy(true);

				busyForm = new BusyForm();
				this.Text="Replace Field Value for Collection Items";
				helpProvider.HelpNamespace=Helper.GetHelpFilepath();
				// The page panels are docked to fill below, so they take their size from this form
				// size rather than from their design positions.
				this.Size = new Size(510,440);

				//PART: Make sure all panels are set-up propery
				this.booleanPanel.Visible = false;
				// All value editors share this slot, so only the one that FillListValuesForField
				// makes visible appears there. The error panel goes at 109, over
				// valueByFieldPanel, which is hidden whenever the error panel shows.
				this.booleanPanel.Location = new Point(16, 192);
				
				this.datePanel.Visible = false;
				this.datePanel.Location = new Point(16, 192);

				this.timePanel.Visible = false;
				this.timePanel.Location =new Point(16, 192);
				
				this.numericPanel.Visible = false;
				this.numericPanel.Location = new Point(16, 192);
				
				this.textPanel.Visible = false;
				this.textPanel.Location = new Point(16, 192);

				this.comboPanel.Visible = false;
				this.comboPanel.Location = new Point(16, 192);

				this.errorPanel.Visible = false;
				this.errorPanel.Location = new Point(16, 109);

				// Every page starts hidden; ShowPage reveals one.
				this.pageOnePanel.Visible = false;
				this.pageOnePanel.Dock = DockStyle.Fill;
				
				this.pageTwoPanel.Visible = false;
				this.pageTwoPanel.Dock = DockStyle.Fill;

				this.pageFourPanel.Visible = false;
				this.pageFourPanel.Dock = DockStyle.Fill;

				//PART: Bind to list of media
				UI.BindToControl(replace.ListOfMediaTypes, "CustomName", "ID", null, string.Empty, this.mediaTypeComboBox);
				
				// FindString returns the first item whose text starts with the given name, or -1;
				// with -1 no type is preselected. Setting SelectedIndex fires the handler that
				// refreshes the field lists.
				int selectedMediaType = mediaTypeComboBox.FindString(parentView.MediaType.CustomName);
				if (selectedMediaType != -1)
					mediaTypeComboBox.SelectedIndex = selectedMediaType;

				//PART: Non-dynamic field bindings
				UI.BindToControl(replace.ListOfDatabaseFields, "CustomName", "ID", null, string.Empty, this.fieldComboBox);
				// These bindings use whatever lists replace holds now; RefreshListOfFields later
				// rebinds both combos to the lists for the chosen type.
				UI.BindToControl(replace.ListOfReplacingDatabaseFields, "CustomName", "ID", null, string.Empty, this.replacingFieldComboBox);

				//PART: Open Up Collection List
				Application.DoEvents();
				// DoEvents on each side lets the busy form paint before the long row copy blocks
				// the UI thread.
				busyForm.Show();
				Application.DoEvents();

				// Only the parent's visible rows are copied, so a filter on the main list limits
				// which items can change.
				replace.CollectionView = new CollectionView2();

				StringList errors = new StringList();
				replace.CollectionView.Data = parentView.GetVisibleRowsAsDataset(ref errors);

				// On any load error the grid is never bound and the form closes when shown.
				if (errors.Count() > 0)
				{
					formCancelled = true;
					busyForm.Hide();
					UI.ShowErrorDialog(ERORR_INALIDDATA + "\r\n" + errors.ToString());
				}
				else
				{
	
				replace.CollectionView.Grid = parentView.Grid;

				// Binds the preview grid to the Items table; the rows the user leaves selected
				// here are the ones ProcessFields updates.
				collectionItemListGrid.SetDataBinding(replace.ListOfCollectionItems.DataSet, "Items");

				busyForm.Hide();

				ShowPage();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}

		}

		/// <summary>
		/// Hides all pages, resets Done to Cancel, then acts on currentPage. On pages two and three
		/// the buttons are disabled first and DoEvents paints the panel, then the slow step runs.
		/// Page three reuses pageTwoPanel. ProcessFields sets page four and calls ShowPage itself;
		/// because these are separate ifs rather than else-ifs, the outer call then also runs the
		/// page-four block after the page-three button settings.
		/// </summary>
		private void ShowPage()
		{
			this.pageOnePanel.Visible = false;
			this.pageTwoPanel.Visible = false;
			this.pageFourPanel.Visible = false;
			
			this.doneButton.Text = BUTTON_CANCEL;

 
		    if (this.currentPage == 1)
			{
				this.backButton.Enabled = false;
				this.nextButton.Enabled = true;
				this.doneButton.Enabled = true;

				this.pageOnePanel.Visible = true;
			}

			if (this.currentPage == 2)
			{
				this.backButton.Enabled = false;
				this.nextButton.Enabled = false;
				this.doneButton.Enabled = true;

				this.pageTwoPanel.Visible = true;

				Application.DoEvents();
				// Reads page one's controls, which still hold the user's choices while hidden. It
				// runs every time page two is shown, so going back and forward rebuilds the
				// preview.
				InitializeFields();

				this.backButton.Enabled = true;
				this.nextButton.Enabled = true;
				this.doneButton.Enabled = true;
			}

			if (this.currentPage == 3)
			{
				this.backButton.Enabled = false;
				this.nextButton.Enabled = false;
				this.doneButton.Enabled = true;

				this.pageTwoPanel.Visible = true;
				
				Application.DoEvents();
				ProcessFields();

				this.backButton.Enabled = false;
				this.nextButton.Enabled = false;
				this.doneButton.Enabled = true;
			}
			
	
			if (this.currentPage == 4)
			{
				this.pageFourPanel.Visible = true;
				this.doneButton.Text = BUTTON_FINISH;

				this.backButton.Enabled = false;
				this.nextButton.Enabled = false;

				this.doneButton.Enabled = true;
			}
		}

		/// <summary>
		/// Page one advances only if Validate passes; otherwise ShowPage just redisplays page one.
		/// On page two, a refused confirmation returns before ShowPage, leaving the preview as it
		/// was.
		/// </summary>
		private void NextPage()
		{
			if (this.currentPage == 1)
			{
				if (Validate())
					this.currentPage = 2;
			}
			else if (this.currentPage == 2)
			{
				using (CollectionItemReplaceConfirmationForm confirm = new CollectionItemReplaceConfirmationForm())
				{
					// The count shown is the number of selected grid rows, the same rows
					// ProcessFields later updates.
					confirm.CountOfItems = UI.GetCountOfSelectedGridRows(collectionItemListGrid);
					if (confirm.ShowDialog() == DialogResult.OK)
						this.currentPage = 3;
					else
						return;
				}
			}
			else if (this.currentPage == 4)
			{
				if (this.returnToFirstPageCheckBox.Checked)
					this.currentPage = 1;
			}
		
			ShowPage();
		}

		/// <summary>
		/// Only page two has a Back target. Returning to page one keeps every choice the user made.
		/// </summary>
		private void LastPage()
		{
			if (this.currentPage == 2)
				this.currentPage = 1;

			ShowPage();

		}

		/// <summary>
		/// Builds a Media from the upper-cased type text, has replace reload both field lists for
		/// it, and rebinds the target and source combos to the new lists.
		/// </summary>
		private void RefreshListOfFields()
		{
			try
			{
				UI.ShowBusy(true);

				//PART: Refresh fields
				string mediaType = this.mediaTypeComboBox.Text.ToUpper();
				Media media = new Media(mediaType);
				
				replace.RefreshListOfFields(media);
				
				UI.RebindControl(fieldComboBox, replace.ListOfDatabaseFields );
				UI.RebindControl(replacingFieldComboBox, replace.ListOfReplacingDatabaseFields);
			}
			finally
			{
				UI.ShowBusy( false);
			}
		}

		/// <summary>
		/// Hides every editor panel, then shows the one that matches the target field's DataType
		/// and records the matching ReplacementDataType in Settings. Calculated fields show the
		/// error panel and disable Next. Source-field mode records Lookup and shows no editor. A
		/// DataType that matches none of the constants leaves every editor hidden and keeps the
		/// previous ReplacementDataType.
		/// </summary>
		protected void FillListValuesForField()
		{
			// With nothing selected, indexing ListOfDatabaseFields with -1 would fail, so the
			// method returns at once.
			if (fieldComboBox.SelectedIndex == -1)
					return;

			try
			{
				UI.ShowBusy(true);

				string fieldName = this.replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].CustomName;

	
				this.booleanPanel.Visible = false;
				this.datePanel.Visible = false;
				this.timePanel.Visible = false;
				this.numericPanel.Visible = false;
				this.textPanel.Visible = false;
				this.comboPanel.Visible = false;
				this.errorPanel.Visible = false;
			
				// Next is enabled again on each call; only the calculated branch turns it off.
				this.nextButton.Enabled = true;

				if (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].IsCalculated)
				{
					this.valueByFieldPanel.Visible = false;
					this.replaceFromValueRadioButton.Visible = false;
					this.errorPanel.Visible = true;
					this.nextButton.Enabled = false;
				}
				else
				{
				this.valueByFieldPanel.Visible = true;
				this.replaceFromValueRadioButton.Visible = true;
					

				// Format editor to appropriate type
				if (replaceFromFieldRadioButton.Checked)
				{
					// Copying from another field is recorded as Lookup for every target type;
					// Validate separately checks that the source and target DataType strings
					// match.
					this.replace.Settings.ReplaceByValue = false;
					this.replace.Settings.ReplacementDataType = ReplacementSettings.ReplacemntDataTypes.Lookup;
				}
				else
				{
					this.replace.Settings.ReplaceByValue = true;

					if (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_BOOL)
					{
						this.replace.Settings.ReplacementDataType = ReplacementSettings.ReplacemntDataTypes.Bool;	
						this.booleanPanel.Visible = true;
					}

					if (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DATE)
					{
						this.replace.Settings.ReplacementDataType = ReplacementSettings.ReplacemntDataTypes.Date;
						this.datePanel.Visible = true;
					}

					if (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_TIME)
					{
						this.replace.Settings.ReplacementDataType = ReplacementSettings.ReplacemntDataTypes.Time;
						this.timePanel.Visible = true;
					}

					if ((replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_INT)
						|| (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DECIMAL))
					{
						if (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_INT)
						{
							this.replace.Settings.ReplacementDataType = ReplacementSettings.ReplacemntDataTypes.Int;
							// Int fields use Int32 input and cannot be adjusted by percentage; the
							// Decimal branch turns percentage back on.
							this.numericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.Int32;
							this.adjustAsNumberNumericValueRadioButton.Checked = true;
							this.adjustAsPercentageNumericValueRadioButton.Enabled = false;
						}
						if (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DECIMAL)
						{
							this.replace.Settings.ReplacementDataType = ReplacementSettings.ReplacemntDataTypes.Decimal;
							this.numericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.Decimal;
							this.adjustAsPercentageNumericValueRadioButton.Enabled = true;
						}
						
						
						this.numericPanel.Visible = true;
					}

					if (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_STRING)
					{
						// An empty JoinTableName means free text. Any join table makes the field a
						// lookup, whose choices come from FillListOfCodes.
						if (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].JoinTableName == string.Empty)
						{
							this.replace.Settings.ReplacementDataType = ReplacementSettings.ReplacemntDataTypes.Text;
							this.textPanel.Visible = true;
						}
						else
						{
							this.replace.Settings.ReplacementDataType = ReplacementSettings.ReplacemntDataTypes.Lookup;
							this.comboPanel.Visible = true;
							FillListOfCodes();
						}
					}
				}
				}
			}
			finally
			{
				UI.ShowBusy( false);
			}
		}

		/// <summary>
		/// For a field joined to the 'Code' table the list is named by SubType, otherwise by
		/// DefaultName. replace reloads ListOfCodes from the join table, and the value combo shows
		/// the JoinTableField column with ID as its value.
		/// </summary>
		protected void FillListOfCodes()
		{
			string listName = string.Empty;
			if (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].JoinTableName != "Code")
				listName = replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DefaultName;
			else
				listName = replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].SubType;

			string tableName = replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].JoinTableName;
			string customNameFieldName = replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].JoinTableField;

			string mediaType = this.mediaTypeComboBox.Text.ToUpper();
			Media media = new Media(mediaType);

			replace.RefreshListOfCodes(listName, media, tableName, customNameFieldName);
			
			// An empty ListOfCodes leaves nothing to pick, and Validate rejects a lookup in that
			// state.
			UI.BindToControl(replace.ListOfCodes, customNameFieldName, "ID", null, string.Empty, this.fieldComboBoxControl);
		}

		/// <summary>
		/// Exactly one input is usable at a time: the source-field combo in copy mode, or the value
		/// editors in value mode.
		/// </summary>
		private void ToggleControls()
		{
			this.replacingFieldComboBox.Enabled = this.replaceFromFieldRadioButton.Checked;

			this.booleanPanel.Enabled = this.replaceFromValueRadioButton.Checked;
			this.datePanel.Enabled = this.replaceFromValueRadioButton.Checked;
			this.timePanel.Enabled = this.replaceFromValueRadioButton.Checked;
			this.numericPanel.Enabled = this.replaceFromValueRadioButton.Checked;
			this.textPanel.Enabled = this.replaceFromValueRadioButton.Checked;
			this.comboPanel.Enabled = this.replaceFromValueRadioButton.Checked;

		}

		/// <summary>
		/// Runs every check rather than stopping at the first, shows one dialog per failure, and
		/// returns false if any check failed. For example, copying an Int source onto a Decimal
		/// target gives unequal DataType strings, so one dialog appears and the page does not
		/// advance.
		/// </summary>
		private bool Validate()
		{
			bool validOK = true;
			
			//PART: Check if a field has been compatible selected for a replace
			if (this.replaceFromFieldRadioButton.Checked)
			{
				string fieldDataType = replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].DataType;
				string selectedDataType = replace.ListOfReplacingDatabaseFields[replacingFieldComboBox.SelectedIndex].DataType;
				// The message is built before the checks because both source-field checks show the
				// same text.
				string error = string.Format(ERROR_INVALIDFIELD, replace.ListOfReplacingDatabaseFields[replacingFieldComboBox.SelectedIndex].CustomName, replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].CustomName);

				if (fieldDataType != selectedDataType)
				{
					UI.ShowErrorDialog(error);
					validOK = false;
				}

				// A target joined to any table other than 'Code' cannot take a copied value, even
				// when the DataTypes match.
				if ((replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].JoinTableName != string.Empty)
					&& (replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex].JoinTableName != "Code"))
				{
					UI.ShowErrorDialog(error);
					validOK = false;
				}
			}

			if (this.replaceFromValueRadioButton.Checked)
			{
				if ((replace.Settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Lookup) && (replace.ListOfCodes.Count < 1))
				{
					UI.ShowErrorDialog(ERROR_EMPTYFIELD);
					validOK = false;
				}

				if (setTextRegExRadioButton.Checked)
				{
					if (regExTextBoxControl.Text == string.Empty)
					{
						UI.ShowErrorDialog(ERROR_EMPTYREGEX);
						validOK = false;
					}

					if (!replace.IsRegExValid(regExTextBoxControl.Text))
					{
						UI.ShowErrorDialog(ERROR_INVALIDREGEX);
						validOK = false;
					}
				}
			}
			

			return validOK;
		}

		/// <summary>
		/// Copies page one's choices into replace.Settings, then builds the preview. TargetField is
		/// always the selected field. SourceField is the chosen source field in copy mode, or the
		/// target itself for a lookup. Value takes the form each type needs: a code ID as int,
		/// text, bool, numeric text, a picker's Ordinal as a string, or a day count.
		/// </summary>
		private void InitializeFields()
		{
			//PART: Initialise by value
			replace.Settings.ReplaceByValue = this.replaceFromValueRadioButton.Checked;
			replace.Settings.TargetField = replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex];
		
	
			if (this.replaceFromFieldRadioButton.Checked)
			{
				replace.Settings.SourceField = replace.ListOfReplacingDatabaseFields[replacingFieldComboBox.SelectedIndex];
				replace.Settings.TargetField = replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex];
			}

			if (this.replaceFromValueRadioButton.Checked)
			{
				//PART: Initialise value based on data type
				if (replace.Settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Lookup)
				{
					replace.Settings.SourceField = replace.ListOfDatabaseFields[fieldComboBox.SelectedIndex];
					// The combo was bound to ListOfCodes, so its SelectedIndex serves as the row
					// index for reading that code's ID.
					replace.Settings.Value = this.replace.ListOfCodes.GetFieldAsInt(fieldComboBoxControl.SelectedIndex, "ID");
				}
				if (replace.Settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Text)
				{
					replace.Settings.Value = textBoxControl.Text;

					// The four text options share textPanel, so exactly one is checked and exactly
					// one ReplacementType is set; the regex option also stores the pattern.
					if (this.setTextReplaceValueRadioButton.Checked)
						replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.Replace;

					if (this.setTextInsertValueRadioButton.Checked)
						replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.Insert;

					if (this.setTextAppendValueRadioButton.Checked)
						replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.Append;

					if (this.setTextRegExRadioButton.Checked)
					{
						replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.RegEx;
						replace.Settings.RegularExpression = this.regExTextBoxControl.Text;
					}
				}
				if (replace.Settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Bool)
					replace.Settings.Value = trueRadioButton.Checked;
				
				if ((replace.Settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Int)
					|| (replace.Settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Decimal))
				{
					// Value stays the editor's raw text rather than a parsed number.
					replace.Settings.Value = numericTextBoxControl.Text;

					if (this.setNumericValueRadioButton.Checked)
						replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.Replace;

					if (this.adjustNumericValueRadioButton.Checked)
					{
						// Set maps to Replace; Adjust maps to AdjustmentNumber unless Percentage
						// is chosen.
						if (adjustAsNumberNumericValueRadioButton.Checked)
							replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.AdjustmentNumber;
						else
							replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.AdjustmentPercentage;
					}
				}
				if (replace.Settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Date)
				{
					if (this.setDatePickerValueRadioButton.Checked)
					{
						replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.Replace;
						// A set date is stored as the picker's Ordinal in string form; an adjusted
						// date stores the day-count text under AdjustmentNumber.
						replace.Settings.Value = this.datePickerControl.Ordinal.ToString();
					}

					if (this.adjustDatePickerValueRadioButton.Checked)
					{
						replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.AdjustmentNumber;
						replace.Settings.Value =  adjustDateNumericTextBoxControl.Text;
					}
				}
				if (replace.Settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Time)
				{
					replace.Settings.ReplacementType = ReplacementSettings.ReplacemntTypes.Replace;
					// Time fields only support setting a value, so the type is always Replace.
					replace.Settings.Value = this.timePickerControl.Ordinal.ToString();
				}
			}

			try
			{
				busyForm.Show();
				busyForm.Message = "Builidng preview of changes for items.";
				// Lets the busy form paint its message before the preview build blocks the UI
				// thread.
				Application.DoEvents();

				replace.BuildPreviewListOfItems();
			
				// Runs after the preview is built, so the selection covers the rebuilt rows.
				UI.SelectGridRows(this.collectionItemListGrid);
			}
			finally
			{
				// Hides the busy form even if the preview build throws.
				busyForm.Hide();
			}
		}

		/// <summary>
		/// Applies the update to the IDs of the selected rows and reports progress through
		/// UpdateUI. The handler is attached only for this run; the inner finally removes it even
		/// if processing throws, so a later run from page one does not report each item twice. On
		/// success it moves to page four itself.
		/// </summary>
		private void ProcessFields()
		{
			try
			{
				busyForm.Show();
				Application.DoEvents();

				ArrayList ids = UI.GetSelectedGridRowsIDs(this.collectionItemListGrid);

				try
				{
					replace.OnUpdatingItem += new CollectionItemReplaceFieldValue.OnUpdatingItemDelegate(UpdateUI);
				
					replace.ProccessListOfItems(ids);
				
					this.currentPage = 4;
					ShowPage();
				}
				finally
				{
					// Removing a new delegate instance works because delegates with the same
					// target and method compare equal.
					replace.OnUpdatingItem -= new CollectionItemReplaceFieldValue.OnUpdatingItemDelegate(UpdateUI);
				}
			}
			finally
			{
				busyForm.Hide();
			}
		}

		/// <summary>
		/// Receives one status text per item from replace and shows it on the busy form.
		/// </summary>
		private void UpdateUI(string status)
		{
			busyForm.Message = status;
		}

		private void OpenHelpTopic()
		{
			Helper.OpenHelpTopic(this, TEXT_HELPTOPIC);
		}

		/// <summary>
		/// Besides the components container, disposes busyForm, which is not in that container, and
		/// clears the form's data bindings before the base dispose. busyForm is null when Open
		/// returned at the size warning.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			if (busyForm != null)
				busyForm.Dispose();

			UI.ClearDataBindings(this);

			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates, lays out and wires all controls. Open later overrides the page panels' design
		/// positions by docking them to fill and moving the editor panels into one shared slot.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemReplaceFieldValueForm));
			Janus.Windows.GridEX.GridEXLayout collectionItemListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.div2Label = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.header1Label = new System.Windows.Forms.Label();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.helpButton = new System.Windows.Forms.Button();
			this.backButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.doneButton = new System.Windows.Forms.Button();
			this.divLabel = new System.Windows.Forms.Label();
			this.pageOnePanel = new System.Windows.Forms.Panel();
			this.tipControl = new LE.TipControl();
			this.replaceFromValueRadioButton = new System.Windows.Forms.RadioButton();
			this.valueByFieldPanel = new System.Windows.Forms.Panel();
			this.replacingFieldComboBox = new System.Windows.Forms.ComboBox();
			this.replaceFromFieldRadioButton = new System.Windows.Forms.RadioButton();
			this.timePanel = new System.Windows.Forms.Panel();
			this.timePickerControl = new LE.TimePickerControl();
			this.comboPanel = new System.Windows.Forms.Panel();
			this.fieldComboBoxControl = new LE.ComboBoxControl();
			this.errorPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textPanel = new System.Windows.Forms.Panel();
			this.regExTextBoxControl = new LE.TextBoxControl();
			this.setTextRegExRadioButton = new System.Windows.Forms.RadioButton();
			this.setTextAppendValueRadioButton = new System.Windows.Forms.RadioButton();
			this.setTextInsertValueRadioButton = new System.Windows.Forms.RadioButton();
			this.setTextReplaceValueRadioButton = new System.Windows.Forms.RadioButton();
			this.textBoxControl = new LE.TextBoxControl();
			this.numericPanel = new System.Windows.Forms.Panel();
			this.numericGroupBox = new System.Windows.Forms.GroupBox();
			this.adjustAsPercentageNumericValueRadioButton = new System.Windows.Forms.RadioButton();
			this.adjustAsNumberNumericValueRadioButton = new System.Windows.Forms.RadioButton();
			this.adjustNumericValueRadioButton = new System.Windows.Forms.RadioButton();
			this.setNumericValueRadioButton = new System.Windows.Forms.RadioButton();
			this.numericTextBoxControl = new LE.NumericTextBoxControl();
			this.datePanel = new System.Windows.Forms.Panel();
			this.dateGroupBox = new System.Windows.Forms.GroupBox();
			this.noOfDaysLabel = new System.Windows.Forms.Label();
			this.adjustDateNumericTextBoxControl = new LE.NumericTextBoxControl();
			this.adjustDatePickerValueRadioButton = new System.Windows.Forms.RadioButton();
			this.setDatePickerValueRadioButton = new System.Windows.Forms.RadioButton();
			this.datePickerControl = new LE.DatePickerControl();
			this.div3Label = new System.Windows.Forms.Label();
			this.replaceValueLabel = new System.Windows.Forms.Label();
			this.booleanPanel = new System.Windows.Forms.Panel();
			this.falseRadioButton = new System.Windows.Forms.RadioButton();
			this.trueRadioButton = new System.Windows.Forms.RadioButton();
			this.fieldComboBox = new System.Windows.Forms.ComboBox();
			this.fieldLabel = new System.Windows.Forms.Label();
			this.typelabel = new System.Windows.Forms.Label();
			this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
			this.pageTwoPanel = new System.Windows.Forms.Panel();
			this.itemLabel = new System.Windows.Forms.Label();
			this.collectionItemListGrid = new Janus.Windows.GridEX.GridEX();
			this.pageFourPanel = new System.Windows.Forms.Panel();
			this.taskCompletePictureBox = new System.Windows.Forms.PictureBox();
			this.returnToFirstPageCheckBox = new System.Windows.Forms.CheckBox();
			this.taskCompleteLabel = new System.Windows.Forms.Label();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.footerPanel.SuspendLayout();
			this.pageOnePanel.SuspendLayout();
			this.valueByFieldPanel.SuspendLayout();
			this.timePanel.SuspendLayout();
			this.comboPanel.SuspendLayout();
			this.errorPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.textPanel.SuspendLayout();
			this.numericPanel.SuspendLayout();
			this.numericGroupBox.SuspendLayout();
			this.datePanel.SuspendLayout();
			this.dateGroupBox.SuspendLayout();
			this.booleanPanel.SuspendLayout();
			this.pageTwoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.collectionItemListGrid)).BeginInit();
			this.pageFourPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.taskCompletePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.Color.White;
			this.headerPanel.Controls.Add(this.div2Label);
			this.headerPanel.Controls.Add(this.header2Label);
			this.headerPanel.Controls.Add(this.headerPictureBox);
			this.headerPanel.Controls.Add(this.header1Label);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(817, 70);
			this.headerPanel.TabIndex = 8;
			// 
			// div2Label
			// 
			this.div2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.div2Label.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.div2Label.Location = new System.Drawing.Point(0, 68);
			this.div2Label.Name = "div2Label";
			this.div2Label.Size = new System.Drawing.Size(817, 2);
			this.div2Label.TabIndex = 3;
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.header2Label.Location = new System.Drawing.Point(24, 35);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(404, 26);
			this.header2Label.TabIndex = 2;
			this.header2Label.Text = "This screen will replace or update the value of a chosen field for the collection" +
				" items displayed on the main list.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(749, 11);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 1;
			this.headerPictureBox.TabStop = false;
			// 
			// header1Label
			// 
			this.header1Label.AutoSize = true;
			this.header1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.header1Label.Location = new System.Drawing.Point(17, 12);
			this.header1Label.Name = "header1Label";
			this.header1Label.Size = new System.Drawing.Size(136, 14);
			this.header1Label.TabIndex = 0;
			this.header1Label.Text = "Replace Field Value";
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.helpButton);
			this.footerPanel.Controls.Add(this.backButton);
			this.footerPanel.Controls.Add(this.nextButton);
			this.footerPanel.Controls.Add(this.doneButton);
			this.footerPanel.Controls.Add(this.divLabel);
			this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerPanel.Location = new System.Drawing.Point(0, 421);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new System.Drawing.Size(817, 57);
			this.footerPanel.TabIndex = 9;
			// 
			// helpButton
			// 
			this.helpButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpButton.Location = new System.Drawing.Point(16, 26);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 19;
			this.helpButton.TabStop = false;
			this.helpButton.Text = "Help";
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// backButton
			// 
			this.backButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.backButton.Location = new System.Drawing.Point(559, 26);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.TabIndex = 0;
			this.backButton.Text = "Back";
			this.backButton.UseVisualStyleBackColor = true;
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.nextButton.Location = new System.Drawing.Point(640, 26);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(75, 23);
			this.nextButton.TabIndex = 1;
			this.nextButton.Text = "Next";
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// doneButton
			// 
			this.doneButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.Location = new System.Drawing.Point(725, 26);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 2;
			this.doneButton.Text = "Cancel";
			this.doneButton.UseVisualStyleBackColor = true;
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// divLabel
			// 
			this.divLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.divLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.divLabel.Location = new System.Drawing.Point(0, 16);
			this.divLabel.Name = "divLabel";
			this.divLabel.Size = new System.Drawing.Size(824, 2);
			this.divLabel.TabIndex = 4;
			// 
			// pageOnePanel
			// 
			this.pageOnePanel.Controls.Add(this.tipControl);
			this.pageOnePanel.Controls.Add(this.replaceFromValueRadioButton);
			this.pageOnePanel.Controls.Add(this.valueByFieldPanel);
			this.pageOnePanel.Controls.Add(this.timePanel);
			this.pageOnePanel.Controls.Add(this.comboPanel);
			this.pageOnePanel.Controls.Add(this.errorPanel);
			this.pageOnePanel.Controls.Add(this.textPanel);
			this.pageOnePanel.Controls.Add(this.numericPanel);
			this.pageOnePanel.Controls.Add(this.datePanel);
			this.pageOnePanel.Controls.Add(this.div3Label);
			this.pageOnePanel.Controls.Add(this.replaceValueLabel);
			this.pageOnePanel.Controls.Add(this.booleanPanel);
			this.pageOnePanel.Controls.Add(this.fieldComboBox);
			this.pageOnePanel.Controls.Add(this.fieldLabel);
			this.pageOnePanel.Controls.Add(this.typelabel);
			this.pageOnePanel.Controls.Add(this.mediaTypeComboBox);
			this.pageOnePanel.Location = new System.Drawing.Point(0, 76);
			this.pageOnePanel.Name = "pageOnePanel";
			this.pageOnePanel.Size = new System.Drawing.Size(716, 341);
			this.pageOnePanel.TabIndex = 10;
			// 
			// tipControl
			// 
			this.tipControl.BackColor = System.Drawing.Color.Transparent;
			this.tipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tipControl.Location = new System.Drawing.Point(310, 25);
			this.tipControl.Name = "tipControl";
			this.tipControl.Size = new System.Drawing.Size(160, 65);
			this.tipControl.TabIndex = 35;
			this.tipControl.TipText = "To only update a subset of collection items, create a filter on the main list of i" +
				"tems.";
			// 
			// replaceFromValueRadioButton
			// 
			this.replaceFromValueRadioButton.AutoSize = true;
			this.replaceFromValueRadioButton.Checked = true;
			this.replaceFromValueRadioButton.Location = new System.Drawing.Point(27, 173);
			this.replaceFromValueRadioButton.Name = "replaceFromValueRadioButton";
			this.replaceFromValueRadioButton.Size = new System.Drawing.Size(145, 17);
			this.replaceFromValueRadioButton.TabIndex = 3;
			this.replaceFromValueRadioButton.TabStop = true;
			this.replaceFromValueRadioButton.Text = "Specify a new value:";
			this.replaceFromValueRadioButton.UseVisualStyleBackColor = true;
			this.replaceFromValueRadioButton.CheckedChanged += new System.EventHandler(this.replaceFromValueRadioButton_CheckedChanged);
			// 
			// valueByFieldPanel
			// 
			this.valueByFieldPanel.Controls.Add(this.replacingFieldComboBox);
			this.valueByFieldPanel.Controls.Add(this.replaceFromFieldRadioButton);
			this.valueByFieldPanel.Location = new System.Drawing.Point(17, 109);
			this.valueByFieldPanel.Name = "valueByFieldPanel";
			this.valueByFieldPanel.Size = new System.Drawing.Size(352, 56);
			this.valueByFieldPanel.TabIndex = 2;
			// 
			// replacingFieldComboBox
			// 
			this.replacingFieldComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.replacingFieldComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.replacingFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.replacingFieldComboBox.Enabled = false;
			this.replacingFieldComboBox.FormattingEnabled = true;
			this.replacingFieldComboBox.Location = new System.Drawing.Point(10, 31);
			this.replacingFieldComboBox.Name = "replacingFieldComboBox";
			this.replacingFieldComboBox.Size = new System.Drawing.Size(166, 21);
			this.replacingFieldComboBox.TabIndex = 1;
			this.replacingFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.fieldComboBox_SelectedIndexChanged);
			// 
			// replaceFromFieldRadioButton
			// 
			this.replaceFromFieldRadioButton.AutoSize = true;
			this.replaceFromFieldRadioButton.Location = new System.Drawing.Point(10, 7);
			this.replaceFromFieldRadioButton.Name = "replaceFromFieldRadioButton";
			this.replaceFromFieldRadioButton.Size = new System.Drawing.Size(169, 17);
			this.replaceFromFieldRadioButton.TabIndex = 0;
			this.replaceFromFieldRadioButton.TabStop = true;
			this.replaceFromFieldRadioButton.Text = "Value from another field:";
			this.replaceFromFieldRadioButton.UseVisualStyleBackColor = true;
			this.replaceFromFieldRadioButton.CheckedChanged += new System.EventHandler(this.replaceFromFieldRadioButton_CheckedChanged);
			// 
			// timePanel
			// 
			this.timePanel.Controls.Add(this.timePickerControl);
			this.timePanel.Location = new System.Drawing.Point(365, 294);
			this.timePanel.Name = "timePanel";
			this.timePanel.Size = new System.Drawing.Size(218, 31);
			this.timePanel.TabIndex = 4;
			this.timePanel.Visible = false;
			// 
			// timePickerControl
			// 
			this.timePickerControl.BackColor = System.Drawing.Color.Transparent;
			this.timePickerControl.Disabled = false;
			this.timePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.timePickerControl.IsDesigning = false;
			this.timePickerControl.Location = new System.Drawing.Point(8, 2);
			this.timePickerControl.Name = "timePickerControl";
			this.timePickerControl.Ordinal = 0;
			this.timePickerControl.Size = new System.Drawing.Size(103, 27);
			this.timePickerControl.TabIndex = 0;
			// 
			// comboPanel
			// 
			this.comboPanel.Controls.Add(this.fieldComboBoxControl);
			this.comboPanel.Location = new System.Drawing.Point(472, 76);
			this.comboPanel.Name = "comboPanel";
			this.comboPanel.Size = new System.Drawing.Size(236, 31);
			this.comboPanel.TabIndex = 4;
			this.comboPanel.Visible = false;
			// 
			// fieldComboBoxControl
			// 
			this.fieldComboBoxControl.AllowBrowsing = false;
			this.fieldComboBoxControl.AllowEditing = false;
			this.fieldComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.fieldComboBoxControl.Disabled = false;
			this.fieldComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.fieldComboBoxControl.IsDesigning = false;
			this.fieldComboBoxControl.Location = new System.Drawing.Point(12, 2);
			this.fieldComboBoxControl.Name = "fieldComboBoxControl";
			this.fieldComboBoxControl.ReadOnly = true;
			this.fieldComboBoxControl.Size = new System.Drawing.Size(219, 27);
			this.fieldComboBoxControl.TabIndex = 0;
			// 
			// errorPanel
			// 
			this.errorPanel.Controls.Add(this.label1);
			this.errorPanel.Controls.Add(this.pictureBox1);
			this.errorPanel.Location = new System.Drawing.Point(300, 170);
			this.errorPanel.Name = "errorPanel";
			this.errorPanel.Size = new System.Drawing.Size(175, 35);
			this.errorPanel.TabIndex = 4;
			this.errorPanel.Visible = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(35, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(133, 27);
			this.label1.TabIndex = 1;
			this.label1.Text = "This field\'s value cannot be updated.";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(12, 9);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(14, 14);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// textPanel
			// 
			this.textPanel.Controls.Add(this.regExTextBoxControl);
			this.textPanel.Controls.Add(this.setTextRegExRadioButton);
			this.textPanel.Controls.Add(this.setTextAppendValueRadioButton);
			this.textPanel.Controls.Add(this.setTextInsertValueRadioButton);
			this.textPanel.Controls.Add(this.setTextReplaceValueRadioButton);
			this.textPanel.Controls.Add(this.textBoxControl);
			this.textPanel.Location = new System.Drawing.Point(27, 211);
			this.textPanel.Name = "textPanel";
			this.textPanel.Size = new System.Drawing.Size(314, 116);
			this.textPanel.TabIndex = 4;
			this.textPanel.Visible = false;
			// 
			// regExTextBoxControl
			// 
			this.regExTextBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.regExTextBoxControl.Disabled = false;
			this.regExTextBoxControl.Enabled = false;
			this.regExTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.regExTextBoxControl.IsDesigning = false;
			this.regExTextBoxControl.Location = new System.Drawing.Point(151, 52);
			this.regExTextBoxControl.Multiline = false;
			this.regExTextBoxControl.Name = "regExTextBoxControl";
			this.regExTextBoxControl.Size = new System.Drawing.Size(159, 27);
			this.regExTextBoxControl.TabIndex = 5;
			// 
			// setTextRegExRadioButton
			// 
			this.setTextRegExRadioButton.AutoSize = true;
			this.setTextRegExRadioButton.Location = new System.Drawing.Point(154, 33);
			this.setTextRegExRadioButton.Name = "setTextRegExRadioButton";
			this.setTextRegExRadioButton.Size = new System.Drawing.Size(157, 17);
			this.setTextRegExRadioButton.TabIndex = 4;
			this.setTextRegExRadioButton.Text = "Use regular expression";
			this.setTextRegExRadioButton.UseVisualStyleBackColor = true;
			this.setTextRegExRadioButton.CheckedChanged += new System.EventHandler(this.setTextRegExRadioButton_CheckedChanged);
			// 
			// setTextAppendValueRadioButton
			// 
			this.setTextAppendValueRadioButton.AutoSize = true;
			this.setTextAppendValueRadioButton.Location = new System.Drawing.Point(11, 72);
			this.setTextAppendValueRadioButton.Name = "setTextAppendValueRadioButton";
			this.setTextAppendValueRadioButton.Size = new System.Drawing.Size(130, 17);
			this.setTextAppendValueRadioButton.TabIndex = 3;
			this.setTextAppendValueRadioButton.Text = "Append with value";
			this.setTextAppendValueRadioButton.UseVisualStyleBackColor = true;
			// 
			// setTextInsertValueRadioButton
			// 
			this.setTextInsertValueRadioButton.AutoSize = true;
			this.setTextInsertValueRadioButton.Location = new System.Drawing.Point(11, 52);
			this.setTextInsertValueRadioButton.Name = "setTextInsertValueRadioButton";
			this.setTextInsertValueRadioButton.Size = new System.Drawing.Size(94, 17);
			this.setTextInsertValueRadioButton.TabIndex = 2;
			this.setTextInsertValueRadioButton.Text = "Insert value";
			this.setTextInsertValueRadioButton.UseVisualStyleBackColor = true;
			// 
			// setTextReplaceValueRadioButton
			// 
			this.setTextReplaceValueRadioButton.AutoSize = true;
			this.setTextReplaceValueRadioButton.Checked = true;
			this.setTextReplaceValueRadioButton.Location = new System.Drawing.Point(11, 33);
			this.setTextReplaceValueRadioButton.Name = "setTextReplaceValueRadioButton";
			this.setTextReplaceValueRadioButton.Size = new System.Drawing.Size(132, 17);
			this.setTextReplaceValueRadioButton.TabIndex = 1;
			this.setTextReplaceValueRadioButton.TabStop = true;
			this.setTextReplaceValueRadioButton.Text = "Replace with value";
			this.setTextReplaceValueRadioButton.UseVisualStyleBackColor = true;
			// 
			// textBoxControl
			// 
			this.textBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.textBoxControl.Disabled = false;
			this.textBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxControl.IsDesigning = false;
			this.textBoxControl.Location = new System.Drawing.Point(7, 2);
			this.textBoxControl.Multiline = false;
			this.textBoxControl.Name = "textBoxControl";
			this.textBoxControl.Size = new System.Drawing.Size(166, 27);
			this.textBoxControl.TabIndex = 0;
			// 
			// numericPanel
			// 
			this.numericPanel.Controls.Add(this.numericGroupBox);
			this.numericPanel.Controls.Add(this.adjustNumericValueRadioButton);
			this.numericPanel.Controls.Add(this.setNumericValueRadioButton);
			this.numericPanel.Controls.Add(this.numericTextBoxControl);
			this.numericPanel.Location = new System.Drawing.Point(490, 111);
			this.numericPanel.Name = "numericPanel";
			this.numericPanel.Size = new System.Drawing.Size(329, 87);
			this.numericPanel.TabIndex = 4;
			this.numericPanel.Visible = false;
			// 
			// numericGroupBox
			// 
			this.numericGroupBox.Controls.Add(this.adjustAsPercentageNumericValueRadioButton);
			this.numericGroupBox.Controls.Add(this.adjustAsNumberNumericValueRadioButton);
			this.numericGroupBox.Enabled = false;
			this.numericGroupBox.Location = new System.Drawing.Point(101, 46);
			this.numericGroupBox.Name = "numericGroupBox";
			this.numericGroupBox.Size = new System.Drawing.Size(175, 37);
			this.numericGroupBox.TabIndex = 3;
			this.numericGroupBox.TabStop = false;
			// 
			// adjustAsPercentageNumericValueRadioButton
			// 
			this.adjustAsPercentageNumericValueRadioButton.AutoSize = true;
			this.adjustAsPercentageNumericValueRadioButton.Location = new System.Drawing.Point(84, 14);
			this.adjustAsPercentageNumericValueRadioButton.Name = "adjustAsPercentageNumericValueRadioButton";
			this.adjustAsPercentageNumericValueRadioButton.Size = new System.Drawing.Size(89, 17);
			this.adjustAsPercentageNumericValueRadioButton.TabIndex = 4;
			this.adjustAsPercentageNumericValueRadioButton.Text = "Percentage";
			this.adjustAsPercentageNumericValueRadioButton.UseVisualStyleBackColor = true;
			// 
			// adjustAsNumberNumericValueRadioButton
			// 
			this.adjustAsNumberNumericValueRadioButton.AutoSize = true;
			this.adjustAsNumberNumericValueRadioButton.Checked = true;
			this.adjustAsNumberNumericValueRadioButton.Location = new System.Drawing.Point(8, 14);
			this.adjustAsNumberNumericValueRadioButton.Name = "adjustAsNumberNumericValueRadioButton";
			this.adjustAsNumberNumericValueRadioButton.Size = new System.Drawing.Size(70, 17);
			this.adjustAsNumberNumericValueRadioButton.TabIndex = 3;
			this.adjustAsNumberNumericValueRadioButton.TabStop = true;
			this.adjustAsNumberNumericValueRadioButton.Text = "Number";
			this.adjustAsNumberNumericValueRadioButton.UseVisualStyleBackColor = true;
			// 
			// adjustNumericValueRadioButton
			// 
			this.adjustNumericValueRadioButton.AutoSize = true;
			this.adjustNumericValueRadioButton.Location = new System.Drawing.Point(81, 29);
			this.adjustNumericValueRadioButton.Name = "adjustNumericValueRadioButton";
			this.adjustNumericValueRadioButton.Size = new System.Drawing.Size(114, 17);
			this.adjustNumericValueRadioButton.TabIndex = 2;
			this.adjustNumericValueRadioButton.Text = "Adjust by value";
			this.adjustNumericValueRadioButton.UseVisualStyleBackColor = true;
			this.adjustNumericValueRadioButton.CheckedChanged += new System.EventHandler(this.adjustNumericValueButton_CheckedChanged);
			// 
			// setNumericValueRadioButton
			// 
			this.setNumericValueRadioButton.AutoSize = true;
			this.setNumericValueRadioButton.Checked = true;
			this.setNumericValueRadioButton.Location = new System.Drawing.Point(81, 7);
			this.setNumericValueRadioButton.Name = "setNumericValueRadioButton";
			this.setNumericValueRadioButton.Size = new System.Drawing.Size(122, 17);
			this.setNumericValueRadioButton.TabIndex = 1;
			this.setNumericValueRadioButton.TabStop = true;
			this.setNumericValueRadioButton.Text = "Set field to value";
			this.setNumericValueRadioButton.UseVisualStyleBackColor = true;
			// 
			// numericTextBoxControl
			// 
			this.numericTextBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.numericTextBoxControl.Disabled = false;
			this.numericTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.Int32;
			this.numericTextBoxControl.IsDesigning = false;
			this.numericTextBoxControl.Location = new System.Drawing.Point(8, 2);
			this.numericTextBoxControl.Name = "numericTextBoxControl";
			this.numericTextBoxControl.Size = new System.Drawing.Size(62, 27);
			this.numericTextBoxControl.TabIndex = 0;
			// 
			// datePanel
			// 
			this.datePanel.Controls.Add(this.dateGroupBox);
			this.datePanel.Controls.Add(this.adjustDatePickerValueRadioButton);
			this.datePanel.Controls.Add(this.setDatePickerValueRadioButton);
			this.datePanel.Controls.Add(this.datePickerControl);
			this.datePanel.Location = new System.Drawing.Point(365, 204);
			this.datePanel.Name = "datePanel";
			this.datePanel.Size = new System.Drawing.Size(343, 87);
			this.datePanel.TabIndex = 4;
			this.datePanel.Visible = false;
			// 
			// dateGroupBox
			// 
			this.dateGroupBox.Controls.Add(this.noOfDaysLabel);
			this.dateGroupBox.Controls.Add(this.adjustDateNumericTextBoxControl);
			this.dateGroupBox.Enabled = false;
			this.dateGroupBox.Location = new System.Drawing.Point(160, 46);
			this.dateGroupBox.Name = "dateGroupBox";
			this.dateGroupBox.Size = new System.Drawing.Size(175, 37);
			this.dateGroupBox.TabIndex = 3;
			this.dateGroupBox.TabStop = false;
			// 
			// noOfDaysLabel
			// 
			this.noOfDaysLabel.AutoSize = true;
			this.noOfDaysLabel.Location = new System.Drawing.Point(71, 16);
			this.noOfDaysLabel.Name = "noOfDaysLabel";
			this.noOfDaysLabel.Size = new System.Drawing.Size(75, 13);
			this.noOfDaysLabel.TabIndex = 28;
			this.noOfDaysLabel.Text = "no. of days.";
			// 
			// adjustDateNumericTextBoxControl
			// 
			this.adjustDateNumericTextBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.adjustDateNumericTextBoxControl.Disabled = false;
			this.adjustDateNumericTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.adjustDateNumericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.Int32;
			this.adjustDateNumericTextBoxControl.IsDesigning = false;
			this.adjustDateNumericTextBoxControl.Location = new System.Drawing.Point(6, 9);
			this.adjustDateNumericTextBoxControl.Name = "adjustDateNumericTextBoxControl";
			this.adjustDateNumericTextBoxControl.Size = new System.Drawing.Size(62, 27);
			this.adjustDateNumericTextBoxControl.TabIndex = 4;
			// 
			// adjustDatePickerValueRadioButton
			// 
			this.adjustDatePickerValueRadioButton.AutoSize = true;
			this.adjustDatePickerValueRadioButton.Location = new System.Drawing.Point(149, 29);
			this.adjustDatePickerValueRadioButton.Name = "adjustDatePickerValueRadioButton";
			this.adjustDatePickerValueRadioButton.Size = new System.Drawing.Size(114, 17);
			this.adjustDatePickerValueRadioButton.TabIndex = 2;
			this.adjustDatePickerValueRadioButton.Text = "Adjust by value";
			this.adjustDatePickerValueRadioButton.UseVisualStyleBackColor = true;
			this.adjustDatePickerValueRadioButton.CheckedChanged += new System.EventHandler(this.adjustDatePickerValueRadioButton_CheckedChanged);
			// 
			// setDatePickerValueRadioButton
			// 
			this.setDatePickerValueRadioButton.AutoSize = true;
			this.setDatePickerValueRadioButton.Checked = true;
			this.setDatePickerValueRadioButton.Location = new System.Drawing.Point(149, 7);
			this.setDatePickerValueRadioButton.Name = "setDatePickerValueRadioButton";
			this.setDatePickerValueRadioButton.Size = new System.Drawing.Size(122, 17);
			this.setDatePickerValueRadioButton.TabIndex = 1;
			this.setDatePickerValueRadioButton.TabStop = true;
			this.setDatePickerValueRadioButton.Text = "Set field to value";
			this.setDatePickerValueRadioButton.UseVisualStyleBackColor = true;
			this.setDatePickerValueRadioButton.CheckedChanged += new System.EventHandler(this.setDatePickerValueRadioButton_CheckedChanged);
			// 
			// datePickerControl
			// 
			this.datePickerControl.BackColor = System.Drawing.Color.Transparent;
			this.datePickerControl.Disabled = false;
			this.datePickerControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.datePickerControl.IsDesigning = false;
			this.datePickerControl.Location = new System.Drawing.Point(7, 2);
			this.datePickerControl.Name = "datePickerControl";
			this.datePickerControl.Ordinal = 0;
			this.datePickerControl.Size = new System.Drawing.Size(135, 27);
			this.datePickerControl.TabIndex = 0;
			// 
			// div3Label
			// 
			this.div3Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.div3Label.Location = new System.Drawing.Point(164, 93);
			this.div3Label.Name = "div3Label";
			this.div3Label.Size = new System.Drawing.Size(110, 2);
			this.div3Label.TabIndex = 33;
			// 
			// replaceValueLabel
			// 
			this.replaceValueLabel.AutoSize = true;
			this.replaceValueLabel.Location = new System.Drawing.Point(21, 86);
			this.replaceValueLabel.Name = "replaceValueLabel";
			this.replaceValueLabel.Size = new System.Drawing.Size(138, 13);
			this.replaceValueLabel.TabIndex = 31;
			this.replaceValueLabel.Text = "Replace with this value";
			// 
			// booleanPanel
			// 
			this.booleanPanel.Controls.Add(this.falseRadioButton);
			this.booleanPanel.Controls.Add(this.trueRadioButton);
			this.booleanPanel.Location = new System.Drawing.Point(490, 6);
			this.booleanPanel.Name = "booleanPanel";
			this.booleanPanel.Size = new System.Drawing.Size(158, 31);
			this.booleanPanel.TabIndex = 4;
			this.booleanPanel.Visible = false;
			// 
			// falseRadioButton
			// 
			this.falseRadioButton.AutoSize = true;
			this.falseRadioButton.Location = new System.Drawing.Point(81, 7);
			this.falseRadioButton.Name = "falseRadioButton";
			this.falseRadioButton.Size = new System.Drawing.Size(40, 17);
			this.falseRadioButton.TabIndex = 1;
			this.falseRadioButton.Text = "No";
			this.falseRadioButton.UseVisualStyleBackColor = true;
			// 
			// trueRadioButton
			// 
			this.trueRadioButton.AutoSize = true;
			this.trueRadioButton.Checked = true;
			this.trueRadioButton.Location = new System.Drawing.Point(11, 7);
			this.trueRadioButton.Name = "trueRadioButton";
			this.trueRadioButton.Size = new System.Drawing.Size(45, 17);
			this.trueRadioButton.TabIndex = 0;
			this.trueRadioButton.TabStop = true;
			this.trueRadioButton.Text = "Yes";
			this.trueRadioButton.UseVisualStyleBackColor = true;
			// 
			// fieldComboBox
			// 
			this.fieldComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.fieldComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.fieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fieldComboBox.FormattingEnabled = true;
			this.fieldComboBox.Location = new System.Drawing.Point(107, 45);
			this.fieldComboBox.Name = "fieldComboBox";
			this.fieldComboBox.Size = new System.Drawing.Size(166, 21);
			this.fieldComboBox.TabIndex = 1;
			this.fieldComboBox.SelectedIndexChanged += new System.EventHandler(this.fieldComboBox_SelectedIndexChanged);
			// 
			// fieldLabel
			// 
			this.fieldLabel.AutoSize = true;
			this.fieldLabel.Location = new System.Drawing.Point(106, 25);
			this.fieldLabel.Name = "fieldLabel";
			this.fieldLabel.Size = new System.Drawing.Size(135, 13);
			this.fieldLabel.TabIndex = 29;
			this.fieldLabel.Text = "Which field to replace:";
			// 
			// typelabel
			// 
			this.typelabel.AutoSize = true;
			this.typelabel.Location = new System.Drawing.Point(21, 25);
			this.typelabel.Name = "typelabel";
			this.typelabel.Size = new System.Drawing.Size(40, 13);
			this.typelabel.TabIndex = 27;
			this.typelabel.Text = "Type:";
			// 
			// mediaTypeComboBox
			// 
			this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mediaTypeComboBox.Location = new System.Drawing.Point(19, 44);
			this.mediaTypeComboBox.Name = "mediaTypeComboBox";
			this.mediaTypeComboBox.Size = new System.Drawing.Size(65, 21);
			this.mediaTypeComboBox.TabIndex = 0;
			this.mediaTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.mediaTypeComboBox_SelectedIndexChanged);
			// 
			// pageTwoPanel
			// 
			this.pageTwoPanel.Controls.Add(this.itemLabel);
			this.pageTwoPanel.Controls.Add(this.collectionItemListGrid);
			this.pageTwoPanel.Location = new System.Drawing.Point(722, 73);
			this.pageTwoPanel.Name = "pageTwoPanel";
			this.pageTwoPanel.Size = new System.Drawing.Size(485, 327);
			this.pageTwoPanel.TabIndex = 13;
			// 
			// itemLabel
			// 
			this.itemLabel.Location = new System.Drawing.Point(20, 18);
			this.itemLabel.Name = "itemLabel";
			this.itemLabel.Size = new System.Drawing.Size(461, 16);
			this.itemLabel.TabIndex = 2;
			this.itemLabel.Text = "Remove the check next to an item\'s title to exclude it from the update process.";
			// 
			// collectionItemListGrid
			// 
			this.collectionItemListGrid.AllowColumnDrag = false;
			this.collectionItemListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.collectionItemListGrid.ColumnAutoResize = true;
			this.collectionItemListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			collectionItemListGrid_DesignTimeLayout.LayoutString = resources.GetString("collectionItemListGrid_DesignTimeLayout.LayoutString");
			this.collectionItemListGrid.DesignTimeLayout = collectionItemListGrid_DesignTimeLayout;
			this.collectionItemListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.collectionItemListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.collectionItemListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.collectionItemListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.collectionItemListGrid.GridLines = Janus.Windows.GridEX.GridLines.Both;
			this.collectionItemListGrid.GroupByBoxVisible = false;
			this.collectionItemListGrid.Location = new System.Drawing.Point(20, 42);
			this.collectionItemListGrid.Name = "collectionItemListGrid";
			this.collectionItemListGrid.Size = new System.Drawing.Size(445, 273);
			this.collectionItemListGrid.TabIndex = 1;
			this.collectionItemListGrid.TableSpacing = 3;
            this.collectionItemListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            // 
            // pageFourPanel
            // 
            this.pageFourPanel.Controls.Add(this.taskCompletePictureBox);
            this.pageFourPanel.Controls.Add(this.returnToFirstPageCheckBox);
            this.pageFourPanel.Controls.Add(this.taskCompleteLabel);
            this.pageFourPanel.Location = new System.Drawing.Point(680, 404);
            this.pageFourPanel.Name = "pageFourPanel";
            this.pageFourPanel.Size = new System.Drawing.Size(485, 323);
            this.pageFourPanel.TabIndex = 15;
            // 
            // taskCompletePictureBox
            // 
            this.taskCompletePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("taskCompletePictureBox.Image")));
            this.taskCompletePictureBox.Location = new System.Drawing.Point(20, 16);
            this.taskCompletePictureBox.Name = "taskCompletePictureBox";
            this.taskCompletePictureBox.Size = new System.Drawing.Size(32, 32);
            this.taskCompletePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.taskCompletePictureBox.TabIndex = 4;
            this.taskCompletePictureBox.TabStop = false;
            // 
            // returnToFirstPageCheckBox
            // 
            this.returnToFirstPageCheckBox.AutoSize = true;
            this.returnToFirstPageCheckBox.Location = new System.Drawing.Point(67, 41);
            this.returnToFirstPageCheckBox.Name = "returnToFirstPageCheckBox";
            this.returnToFirstPageCheckBox.Size = new System.Drawing.Size(247, 17);
            this.returnToFirstPageCheckBox.TabIndex = 3;
            this.returnToFirstPageCheckBox.Text = "Return to the start page of this wizard.";
            this.returnToFirstPageCheckBox.UseVisualStyleBackColor = true;
            // 
            // taskCompleteLabel
            // 
            this.taskCompleteLabel.Location = new System.Drawing.Point(64, 18);
            this.taskCompleteLabel.Name = "taskCompleteLabel";
            this.taskCompleteLabel.Size = new System.Drawing.Size(417, 16);
            this.taskCompleteLabel.TabIndex = 2;
            this.taskCompleteLabel.Text = "The replacements have been completed. Click \"Finish\" to close.";
            // 
            // CollectionItemReplaceFieldValueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.doneButton;
            this.ClientSize = new System.Drawing.Size(817, 478);
            this.Controls.Add(this.pageFourPanel);
            this.Controls.Add(this.pageOnePanel);
            this.Controls.Add(this.pageTwoPanel);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.headerPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider.SetHelpKeyword(this, TEXT_HELPTOPIC);
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectionItemReplaceFieldValueForm";
            this.helpProvider.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ReplaceCollectionItemFieldValueForm2";
            this.Shown += new System.EventHandler(this.CollectionItemReplaceFieldValueForm_Shown);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.footerPanel.ResumeLayout(false);
            this.pageOnePanel.ResumeLayout(false);
            this.pageOnePanel.PerformLayout();
            this.valueByFieldPanel.ResumeLayout(false);
            this.valueByFieldPanel.PerformLayout();
            this.timePanel.ResumeLayout(false);
            this.comboPanel.ResumeLayout(false);
            this.errorPanel.ResumeLayout(false);
            this.errorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.textPanel.ResumeLayout(false);
            this.textPanel.PerformLayout();
            this.numericPanel.ResumeLayout(false);
            this.numericPanel.PerformLayout();
            this.numericGroupBox.ResumeLayout(false);
            this.numericGroupBox.PerformLayout();
            this.datePanel.ResumeLayout(false);
            this.datePanel.PerformLayout();
            this.dateGroupBox.ResumeLayout(false);
            this.dateGroupBox.PerformLayout();
            this.booleanPanel.ResumeLayout(false);
            this.booleanPanel.PerformLayout();
            this.pageTwoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.collectionItemListGrid)).EndInit();
            this.pageFourPanel.ResumeLayout(false);
            this.pageFourPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskCompletePictureBox)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
