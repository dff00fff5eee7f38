/*
 * Lets the user edit one criterion of a catalogue filter and writes it back into a Filter object,
 * creating a new one when none is passed in. The constructor builds lookup lists for the
 * collection view's media type. FillData then loads the field list and copies the filter's saved
 * field, join, condition and values into the controls. Choosing a field reloads its conditions and
 * value lists, and choosing a condition or join calls RefreshValueControls, which decides between
 * text boxes and date pickers and whether one, two or no values are entered. On OK, ValidateData
 * checks the value boxes in use and SaveData copies the controls into the filter; both treat a
 * value control as in use only when it is visible and enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace LE
{
	/// <summary>
	/// Modal dialog: OK ends it with DialogResult.OK only after the entries pass validation, and
	/// the edited criterion is then read from the Filter property.
	/// </summary>
	public class FilterDetailForm : Form
	{
		private const string ERROR_INVALIDMEDIATYPE = "This filter cannot be edited because the field does not belong to the currently selected media type.";

		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox filterPictureBox;
		private System.Windows.Forms.Label fieldLabel;
		private System.Windows.Forms.Label typelabel;
		private System.Windows.Forms.ComboBox conditionComboBox;
		private System.Windows.Forms.Label conditionLabel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox joinComboBox;
		private System.Windows.Forms.ComboBox mediaTypeComboBox;
		private System.Windows.Forms.Panel dateValuePanel;
		private System.Windows.Forms.Label calendarDividerLabel;
		private System.Windows.Forms.Panel textValuePanel;
		private System.Windows.Forms.ComboBox textValue2ComboBox;
		private System.Windows.Forms.Label textDividerLabel;
		private System.Windows.Forms.ComboBox textValue1ComboBox;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox div1Box;
		private CollectionView2 _collectionView;
		private System.Windows.Forms.ComboBox fieldComboBox;
		private DatePickerControl calendar1ComboBox;
		private DatePickerControl calendar2ComboBox;
		/// <summary>
		/// Media type of the collection view, fixed for the dialog's life; it decides which fields
		/// and code lists are offered.
		/// </summary>
		private Media mediaType;
		/// <summary>
		/// Fields for mediaType in the same order as fieldComboBox, so the combo's SelectedIndex
		/// indexes this list directly.
		/// </summary>
		private DatabaseFieldList _fieldList;
		/// <summary>
		/// Conditions allowed for the selected field, indexed by conditionComboBox.SelectedIndex in
		/// the same way.
		/// </summary>
		private FilterConditionList _filterConditionList;
		private Filter _filter;
		public Filter Filter {get {return _filter;}}
		private TipControl tipControl;
		/// <summary>
		/// Each value box is bound to its own code list, so the two boxes keep independent
		/// selections instead of sharing one currency position.
		/// </summary>
		private CodeList codeList;
		private CodeList code2List;
		/// <summary>
		/// Join texts loaded into joinComboBox; index 0 means And and 1 means Or, the mapping that
		/// FillData and SaveData both rely on.
		/// </summary>
		private string JOINTYPE_AND = "And";
		private string JOINTYPE_OR = "Or";
		/// <summary>
		/// Where both value panels are moved once a condition is chosen; the designer leaves the
		/// date panel hidden and mostly outside the form's right edge.
		/// </summary>
		private int FILTERCONDITIONBOX_LEFT = 50;
		private int FILTERCONDITIONBOX_TOP = 174;
		/// <summary>
		/// Widths for one value slot or for a box spanning both: in the 256-wide panel the first
		/// box starts at 8 and the second at 136, so 8 + 240 = 248 reaches the second slot's right
		/// edge (136 + 112).
		/// </summary>
		private int FILTERCONTROLWIDTH_SINGLE = 112;
		private int FILTERCONTROLWIDTH_DOUBLE = 240;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// A null filter starts a new, NewlyCreated criterion with no field selected; otherwise the
		/// given object itself is edited, and SaveData writes into it directly. Initialize must run
		/// before FillData, which binds the lists it creates.
		/// </summary>
		public FilterDetailForm(CollectionView2 collectionView, Filter filter)
		{
			InitializeComponent();

			_collectionView = collectionView;
			if (filter == null)
			{
				_filter = new Filter();
				_filter.NewlyCreated = true;
			}
			else
			{
				_filter = filter;
				_filter.NewlyCreated = false;
			}
			Initialize();
			FillData();

			// An existing filter for another media type can't be matched to this view's fields
			// unless either side is "ALL", so OK and the field choice are disabled and the filter
			// can only be viewed.
			if (_filter.MediaType != "ALL" && _filter.MediaType != mediaType.Name && mediaType.Name != "ALL")
			{
				UI.ShowMessageDialog(ERROR_INVALIDMEDIATYPE);
				OKButton.Enabled = false;
				fieldComboBox.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// When disposing, the code lists are disposed and bindings are
			// cleared before the base form disposes its controls.
			if (disposing)
			{
				if (codeList != null) codeList.Dispose();
				if (code2List != null) code2List.Dispose();
				UI.ClearDataBindings(this);
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterDetailForm));
			this.headerLabel = new System.Windows.Forms.Label();
			this.filterPictureBox = new System.Windows.Forms.PictureBox();
			this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
			this.fieldLabel = new System.Windows.Forms.Label();
			this.typelabel = new System.Windows.Forms.Label();
			this.conditionComboBox = new System.Windows.Forms.ComboBox();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.joinComboBox = new System.Windows.Forms.ComboBox();
			this.dateValuePanel = new System.Windows.Forms.Panel();
			this.calendarDividerLabel = new System.Windows.Forms.Label();
			this.textValuePanel = new System.Windows.Forms.Panel();
			this.textValue2ComboBox = new System.Windows.Forms.ComboBox();
			this.textDividerLabel = new System.Windows.Forms.Label();
			this.textValue1ComboBox = new System.Windows.Forms.ComboBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.fieldComboBox = new System.Windows.Forms.ComboBox();
			this.tipControl = new TipControl();
			this.calendar2ComboBox = new DatePickerControl();
			this.calendar1ComboBox = new DatePickerControl();
			((System.ComponentModel.ISupportInitialize)(this.filterPictureBox)).BeginInit();
			this.dateValuePanel.SuspendLayout();
			this.textValuePanel.SuspendLayout();
			this.SuspendLayout();
			this.headerLabel.Location = new System.Drawing.Point(56, 16);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(242, 31);
			this.headerLabel.TabIndex = 20;
			this.headerLabel.Text = "Specify the criteria details for this filter item.";
			this.filterPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.filterPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("filterPictureBox.Image")));
			this.filterPictureBox.Location = new System.Drawing.Point(11, 16);
			this.filterPictureBox.Name = "filterPictureBox";
			this.filterPictureBox.Size = new System.Drawing.Size(32, 32);
			this.filterPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.filterPictureBox.TabIndex = 19;
			this.filterPictureBox.TabStop = false;
			this.mediaTypeComboBox.Location = new System.Drawing.Point(58, 73);
			this.mediaTypeComboBox.Name = "mediaTypeComboBox";
			this.mediaTypeComboBox.Size = new System.Drawing.Size(65, 21);
			this.mediaTypeComboBox.TabIndex = 0;
			this.fieldLabel.AutoSize = true;
			this.fieldLabel.Location = new System.Drawing.Point(137, 54);
			this.fieldLabel.Name = "fieldLabel";
			this.fieldLabel.Size = new System.Drawing.Size(103, 13);
			this.fieldLabel.TabIndex = 23;
			this.fieldLabel.Text = "Where this Field:";
			this.typelabel.AutoSize = true;
			this.typelabel.Location = new System.Drawing.Point(58, 54);
			this.typelabel.Name = "typelabel";
			this.typelabel.Size = new System.Drawing.Size(40, 13);
			this.typelabel.TabIndex = 25;
			this.typelabel.Text = "Type:";
			this.conditionComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.conditionComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.conditionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.conditionComboBox.Enabled = false;
			this.conditionComboBox.Location = new System.Drawing.Point(138, 121);
			this.conditionComboBox.Name = "conditionComboBox";
			this.conditionComboBox.Size = new System.Drawing.Size(160, 21);
			this.conditionComboBox.TabIndex = 3;
			this.conditionComboBox.SelectedIndexChanged += new System.EventHandler(conditionComboBox_SelectedIndexChanged);
			this.conditionLabel.AutoSize = true;
			this.conditionLabel.Location = new System.Drawing.Point(58, 102);
			this.conditionLabel.Name = "conditionLabel";
			this.conditionLabel.Size = new System.Drawing.Size(124, 13);
			this.conditionLabel.TabIndex = 26;
			this.conditionLabel.Text = "Meets this condition:";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(58, 150);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(125, 13);
			this.label4.TabIndex = 28;
			this.label4.Text = "With the value(s) of:";
			this.joinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.joinComboBox.Enabled = false;
			this.joinComboBox.Items.AddRange(new object[] {
															  "",
															  "AND",
															  "OR"});
			this.joinComboBox.Location = new System.Drawing.Point(58, 121);
			this.joinComboBox.Name = "joinComboBox";
			this.joinComboBox.Size = new System.Drawing.Size(65, 21);
			this.joinComboBox.TabIndex = 2;
			this.joinComboBox.SelectedIndexChanged += new System.EventHandler(conditionComboBox_SelectedIndexChanged);
			this.joinComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(joinComboBox_KeyUp);
			this.dateValuePanel.Controls.Add(this.calendar2ComboBox);
			this.dateValuePanel.Controls.Add(this.calendar1ComboBox);
			this.dateValuePanel.Controls.Add(this.calendarDividerLabel);
			this.dateValuePanel.Location = new System.Drawing.Point(303, 72);
			this.dateValuePanel.Name = "dateValuePanel";
			this.dateValuePanel.Size = new System.Drawing.Size(256, 32);
			this.dateValuePanel.TabIndex = 33;
			this.dateValuePanel.TabStop = true;
			this.dateValuePanel.Visible = false;
			this.calendarDividerLabel.AutoSize = true;
			this.calendarDividerLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.calendarDividerLabel.Location = new System.Drawing.Point(122, 9);
			this.calendarDividerLabel.Name = "calendarDividerLabel";
			this.calendarDividerLabel.Size = new System.Drawing.Size(13, 13);
			this.calendarDividerLabel.TabIndex = 2;
			this.calendarDividerLabel.Text = "-";
			this.textValuePanel.Controls.Add(this.textValue2ComboBox);
			this.textValuePanel.Controls.Add(this.textDividerLabel);
			this.textValuePanel.Controls.Add(this.textValue1ComboBox);
			this.textValuePanel.Location = new System.Drawing.Point(51, 168);
			this.textValuePanel.Name = "textValuePanel";
			this.textValuePanel.Size = new System.Drawing.Size(256, 32);
			this.textValuePanel.TabIndex = 34;
			this.textValuePanel.TabStop = true;
			this.textValue2ComboBox.Enabled = false;
			this.textValue2ComboBox.Location = new System.Drawing.Point(136, 5);
			this.textValue2ComboBox.Name = "textValue2ComboBox";
			this.textValue2ComboBox.Size = new System.Drawing.Size(112, 21);
			this.textValue2ComboBox.TabIndex = 1;
			this.textDividerLabel.AutoSize = true;
			this.textDividerLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textDividerLabel.Location = new System.Drawing.Point(123, 9);
			this.textDividerLabel.Name = "textDividerLabel";
			this.textDividerLabel.Size = new System.Drawing.Size(13, 13);
			this.textDividerLabel.TabIndex = 31;
			this.textDividerLabel.Text = "-";
			this.textValue1ComboBox.Enabled = false;
			this.textValue1ComboBox.Location = new System.Drawing.Point(8, 5);
			this.textValue1ComboBox.Name = "textValue1ComboBox";
			this.textValue1ComboBox.Size = new System.Drawing.Size(112, 21);
			this.textValue1ComboBox.TabIndex = 0;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(224, 271);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 36;
			this.cancelButton.Text = "Cancel";
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(143, 271);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 35;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(OKButton_Click);
			this.div1Box.Location = new System.Drawing.Point(2, 259);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(316, 4);
			this.div1Box.TabIndex = 116;
			this.div1Box.TabStop = false;
			this.fieldComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.fieldComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.fieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fieldComboBox.FormattingEnabled = true;
			this.fieldComboBox.Location = new System.Drawing.Point(138, 74);
			this.fieldComboBox.Name = "fieldComboBox";
			this.fieldComboBox.Size = new System.Drawing.Size(160, 21);
			this.fieldComboBox.TabIndex = 1;
			this.fieldComboBox.SelectedIndexChanged += new System.EventHandler(fieldComboBox_SelectedIndexChanged);
			this.tipControl.BackColor = System.Drawing.Color.Transparent;
			this.tipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tipControl.Location = new System.Drawing.Point(54, 208);
			this.tipControl.Name = "tipControl";
			this.tipControl.Size = new System.Drawing.Size(248, 38);
			this.tipControl.TabIndex = 117;
			this.tipControl.TipText = "After creating a filter on this screen, click \'Apply\' on the filter to list to apply.";
			this.calendar2ComboBox.BackColor = System.Drawing.Color.Transparent;
			this.calendar2ComboBox.Disabled = false;
			this.calendar2ComboBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.calendar2ComboBox.IsDesigning = false;
			this.calendar2ComboBox.Location = new System.Drawing.Point(136, 2);
			this.calendar2ComboBox.Name = "calendar2ComboBox";
			this.calendar2ComboBox.Ordinal = 0;
			this.calendar2ComboBox.Size = new System.Drawing.Size(112, 27);
			this.calendar2ComboBox.TabIndex = 118;
			this.calendar1ComboBox.BackColor = System.Drawing.Color.Transparent;
			this.calendar1ComboBox.Disabled = false;
			this.calendar1ComboBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.calendar1ComboBox.IsDesigning = false;
			this.calendar1ComboBox.Location = new System.Drawing.Point(8, 2);
			this.calendar1ComboBox.Name = "calendar1ComboBox";
			this.calendar1ComboBox.Ordinal = 0;
			this.calendar1ComboBox.Size = new System.Drawing.Size(112, 27);
			this.calendar1ComboBox.TabIndex = 117;
			this.ClientSize = new System.Drawing.Size(315, 304);
			this.Controls.Add(this.tipControl);
			this.Controls.Add(this.fieldComboBox);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.textValuePanel);
			this.Controls.Add(this.dateValuePanel);
			this.Controls.Add(this.joinComboBox);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.conditionComboBox);
			this.Controls.Add(this.conditionLabel);
			this.Controls.Add(this.typelabel);
			this.Controls.Add(this.fieldLabel);
			this.Controls.Add(this.mediaTypeComboBox);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.filterPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterDetailForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Filter";
			this.Load += new System.EventHandler(this.FilterDetailForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.filterPictureBox)).EndInit();
			this.dateValuePanel.ResumeLayout(false);
			this.dateValuePanel.PerformLayout();
			this.textValuePanel.ResumeLayout(false);
			this.textValuePanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// FillData already ran in the constructor; it runs again here, reloading the fields and
		/// reapplying the saved filter values as the form loads.
		/// </summary>
		private void FilterDetailForm_Load(object sender, System.EventArgs e)
		{
			FillData();
		}

		private void mediaTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Clearing the field disables the join and condition boxes. Picking a field rebuilds the
		/// condition list for that column and keeps the previous condition by its text: "Equal"
		/// stays selected if the new field also offers it, otherwise FindString gives -1 and the
		/// choice is cleared.
		/// </summary>
		private void fieldComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (fieldComboBox.SelectedIndex == -1)
			{
				joinComboBox.Enabled = false;
				conditionComboBox.Enabled = false;
				conditionComboBox.SelectedIndex = -1;
			}
			else
			{
				joinComboBox.Enabled = true;
				string conditionString = conditionComboBox.Text;
				// DataSource is set to null first so that rebinding to the refilled list shows the
				// new items.
				conditionComboBox.DataSource = null;
				_filterConditionList.FillByColumn(_fieldList[fieldComboBox.SelectedIndex]);
				conditionComboBox.DisplayMember = "Description";
				conditionComboBox.DataSource = _filterConditionList;
				// When this changes the index it raises SelectedIndexChanged, which calls
				// RefreshValueControls for the new field and condition.
				conditionComboBox.SelectedIndex = conditionComboBox.FindString(conditionString);
				conditionComboBox.Enabled = true;
				FillListValuesForField();
			}
		}

		/// <summary>
		/// The join box shares this handler, so a change there also re-lays the value controls.
		/// </summary>
		private void conditionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RefreshValueControls();
		}

		/// <summary>
		/// Setting DialogResult to OK closes the dialog; None after failed
		/// validation keeps the dialog open for correction.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			UI.ShowBusy(true);
			StringList errorList = new StringList();
			if (! ValidateData(ref errorList))
			{
				UI.ShowBusy(false);
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n" + errorList.Text);
				DialogResult = DialogResult.None;
			}
			else
			{
				SaveData();
				DialogResult = DialogResult.OK;
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Delete clears the join, which SaveData stores as LogicalOperator.None.
		/// </summary>
		private void joinComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete) joinComboBox.SelectedIndex = -1;
		}

		#region Functions

		/// <summary>
		/// Creates the lists the rest of the form binds to; the field list stays empty until
		/// RefreshFields fills it.
		/// </summary>
		protected void Initialize()
		{
			UI.ShowBusy(true);
			Text = "Filter";
			_fieldList = new DatabaseFieldList();
			mediaType = _collectionView.MediaType;
			_filterConditionList = new FilterConditionList();
			codeList = new CodeList(Code.CodeTypes.All, mediaType);
			code2List = new CodeList(Code.CodeTypes.All, mediaType);
			UI.ShowBusy(false);
		}

		protected void FillData()
		{
			UI.ShowBusy(true);
			fieldComboBox.DisplayMember = "CustomName";
			fieldComboBox.DataSource = _fieldList;
			mediaTypeComboBox.Text = mediaType.Name;
			mediaTypeComboBox.Enabled = false;
			RefreshFields();
			int foundIndex = -1;
			// A new filter has no saved field, so the field box starts empty; an existing one is
			// matched by its CustomName through FindString's prefix search.
			if (! _filter.NewlyCreated) foundIndex = fieldComboBox.FindString(_filter.CustomName);
			
			if (foundIndex != -1)
			{
				fieldComboBox.SelectedIndex = foundIndex;
				// Called directly so the condition and value lists are loaded even when setting
				// the index raised no change event.
				fieldComboBox_SelectedIndexChanged(this, null);
			}
			else
			{
				fieldComboBox.SelectedIndex = -1;
			}

			// The designer's items are replaced so the order is And then Or, matching the indices
			// SaveData maps back.
			joinComboBox.Items.Clear();
			joinComboBox.Items.Add(JOINTYPE_AND);
			joinComboBox.Items.Add(JOINTYPE_OR);
			if (_filter.LogicalOperator == Janus.Windows.GridEX.LogicalOperator.None) joinComboBox.SelectedIndex = -1;
			if (_filter.LogicalOperator == Janus.Windows.GridEX.LogicalOperator.And) joinComboBox.SelectedIndex = 0;
			if (_filter.LogicalOperator == Janus.Windows.GridEX.LogicalOperator.Or) joinComboBox.SelectedIndex = 1;
			
			// The condition is found by its description in the list loaded for the chosen field;
			// with no field chosen nothing matches and no condition is selected.
			foundIndex = conditionComboBox.FindString(_filter.ConditionOperator.Description);
			if (foundIndex != -1) conditionComboBox.SelectedIndex = foundIndex;
			// Date criteria keep day ordinals in Value and Value2, handed to the date pickers; a
			// blank value leaves its picker unchanged. Other types are shown as text.
			if (_filter.DataType == Constants.DATATYPE_DATE)
			{
				if (_filter.Value.ToString() != string.Empty) calendar1ComboBox.Ordinal = Convert.ToInt32(_filter.Value);
				if (_filter.Value2.ToString() != string.Empty) calendar2ComboBox.Ordinal = Convert.ToInt32(_filter.Value2);
			}
			else
			{
				textValue1ComboBox.Text = _filter.Value.ToString();
				textValue2ComboBox.Text = _filter.Value2.ToString();
			}
			UI.ShowBusy(false);
		}

		/// <summary>
		/// Refreshing the combo's CurrencyManager makes the bound field box show the refilled list.
		/// </summary>
		protected void RefreshFields()
		{
			Cursor = Cursors.WaitCursor;
			_fieldList.FillByMediaType(mediaType);
			CurrencyManager fieldCurrencyManager = (CurrencyManager)fieldComboBox.BindingContext[_fieldList];
			fieldCurrencyManager.Refresh();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Does nothing until both a field and a condition are chosen. The condition decides how
		/// many values are asked for and the field's data type chooses text boxes or date pickers;
		/// afterwards only one of the two panels is visible.
		/// </summary>
		protected void RefreshValueControls()
		{
			if (conditionComboBox.SelectedIndex == -1) return;
			if (fieldComboBox.SelectedIndex == -1) return;
			dateValuePanel.Left = FILTERCONDITIONBOX_LEFT;
			dateValuePanel.Top = FILTERCONDITIONBOX_TOP;
			textValuePanel.Left = FILTERCONDITIONBOX_LEFT;
			textValuePanel.Top = FILTERCONDITIONBOX_TOP;
			// Null and empty tests take no value: the text boxes are shown but disabled, so
			// validation and saving skip them.
			if (_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.IsNull ||
				_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.NotIsNull ||
				_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.IsEmpty ||
				_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.NotIsEmpty)
			{
				dateValuePanel.Visible = false;
				textValuePanel.Visible = true;
				textValue1ComboBox.Enabled = false;
				textValue2ComboBox.Enabled = false;
			}
			else
			{
				// Single-value operators show only the first box, widened to cover both slots; the
				// second stays enabled but hidden, and the visible-and-enabled checks elsewhere
				// treat it as unused.
				if (_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.Equal ||
					_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.Contains ||
					_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.NotContains ||
					_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.BeginsWith ||
					_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.EndsWith ||
					_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.GreaterThan ||
					_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.LessThan ||
					_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.GreaterThanOrEqualTo ||
					_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.LessThanOrEqualTo ||
					_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.NotEqual)
				{
					if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DATE)
					{
						calendar1ComboBox.Enabled = true;
						calendar2ComboBox.Enabled = true;
						calendar1ComboBox.Visible = true;
						calendar2ComboBox.Visible = false;
						calendarDividerLabel.Visible = false;
						calendar1ComboBox.Width = FILTERCONTROLWIDTH_DOUBLE;
						calendar2ComboBox.Width = FILTERCONTROLWIDTH_SINGLE;
						textValuePanel.Visible = false;
						dateValuePanel.Visible = true;
					}
					else
					{
						textValue1ComboBox.Enabled = true;
						textValue2ComboBox.Enabled = true;
						textValue1ComboBox.Visible = true;
						textValue2ComboBox.Visible = false;
						textDividerLabel.Visible = false;
						textValue1ComboBox.Width = FILTERCONTROLWIDTH_DOUBLE;
						textValue2ComboBox.Width = FILTERCONTROLWIDTH_SINGLE;
						dateValuePanel.Visible = false;
						textValuePanel.Visible = true;
					}
				}
				else
				{
					// Any other operator takes two values, shown side by side with the dash
					// between them.
					if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DATE)
					{
						calendar1ComboBox.Enabled = true;
						calendar2ComboBox.Enabled = true;
						calendar1ComboBox.Visible = true;
						calendar2ComboBox.Visible = true;
						calendarDividerLabel.Visible = true;
						calendar1ComboBox.Width = FILTERCONTROLWIDTH_SINGLE;
						calendar2ComboBox.Width = FILTERCONTROLWIDTH_SINGLE;
						textValuePanel.Visible = false;
						dateValuePanel.Visible = true;
					}
					else
					{
						textValue1ComboBox.Enabled = true;
						textValue2ComboBox.Enabled = true;
						textValue1ComboBox.Visible = true;
						textValue2ComboBox.Visible = true;
						textDividerLabel.Visible = true;
						textValue1ComboBox.Width = FILTERCONTROLWIDTH_SINGLE;
						textValue2ComboBox.Width = FILTERCONTROLWIDTH_SINGLE;
						dateValuePanel.Visible = false;
						textValuePanel.Visible = true;
					}
				}
			}
		}

		/// <summary>
		/// Called only with a field chosen. Yes/no fields get a fixed No/Yes list, fields without a
		/// join table get free-text boxes, and the rest are bound to codes from the join table
		/// keyed on JoinTableField. The finally block clears the busy indicator on every return
		/// path.
		/// </summary>
		protected void FillListValuesForField()
		{
			try
			{
				UI.ShowBusy(true);
				bool displayCodeTable = true;
				if (fieldComboBox.SelectedIndex == -1) displayCodeTable = false;
				string joinTableName = _fieldList[fieldComboBox.SelectedIndex].JoinTableName;
				if (joinTableName == "") displayCodeTable = false;
				if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_BOOL)
				{
					textValue1ComboBox.DataSource = null;
					textValue1ComboBox.Items.Clear();
					textValue1ComboBox.Items.Add("No");
					textValue1ComboBox.Items.Add("Yes");
					// DropDownList limits entries to No and Yes, the only texts ValidateData
					// accepts for a yes/no field.
					textValue1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					textValue1ComboBox.SelectedIndex = 0;
					textValue2ComboBox.DataSource = null;
					textValue2ComboBox.Items.Clear();
					textValue2ComboBox.Items.Add("No");
					textValue2ComboBox.Items.Add("Yes");
					textValue2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					textValue2ComboBox.SelectedIndex = 0;
					displayCodeTable = false;
					return;
				}
				if (! displayCodeTable)
				{
					textValue1ComboBox.DataSource = null;
					textValue1ComboBox.Items.Clear();
					// DropDown lets the user type any value again after an earlier field left a
					// fixed list in place.
					textValue1ComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					textValue2ComboBox.DataSource = null;
					textValue2ComboBox.Items.Clear();
					textValue2ComboBox.DropDownStyle = ComboBoxStyle.DropDown;
					return;
				}
				string joinFieldName = _fieldList[fieldComboBox.SelectedIndex].CustomName;
				string joinKeyName = _fieldList[fieldComboBox.SelectedIndex].JoinTableField;
				// The code type comes from the field's custom name, and both lists are opened the
				// same way so either box can pick any of the codes.
				codeList.TypeOfCode = Code.CodeTypeFromString(joinFieldName);
				codeList.OpenFilteredCodes(joinTableName, joinKeyName);
				UI.BindToControl(codeList, joinKeyName, "ID", null, "", textValue1ComboBox);
				code2List.TypeOfCode = Code.CodeTypeFromString(joinFieldName);
				code2List.OpenFilteredCodes(joinTableName, joinKeyName);
				UI.BindToControl(code2List, joinKeyName, "ID", null, "", textValue2ComboBox);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Clears errorsList and adds one message per problem, returning false if any was added.
		/// Value boxes are checked only when visible and enabled, that is, when
		/// RefreshValueControls asked for them. A blank box returns at once, so a blank first box
		/// leaves the second unchecked. Format checks are chosen by the field's data type.
		/// </summary>
		protected bool ValidateData(ref StringList errorsList)
		{
			errorsList.Clear();
			bool returnValue = true;
			
			#region Validation
			if (fieldComboBox.SelectedIndex == -1)
			{
				errorsList.Add("Field Name: Field cannot be blank.");
				returnValue = false;
			}
			if (conditionComboBox.SelectedIndex == -1)
			{
				errorsList.Add("Condtion box: Field cannot be blank.");
				returnValue = false;
			}
			if (textValue1ComboBox.Visible && textValue1ComboBox.Enabled)
			{
				if (textValue1ComboBox.Text.Trim() == "")
				{
					errorsList.Add("Value Box 1: Field cannot be blank.");
					returnValue = false;
					return returnValue;
				}
				if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_INT)
				{
					if (! Helper.IsValidInt(textValue1ComboBox.Text))
					{
						errorsList.Add("Value Box 1: Field must have a valid value.");
						returnValue = false;
					}
				}
				if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DATE)
				{
					if (! Helper.IsValidDate(textValue1ComboBox.Text))
					{
						errorsList.Add("Value Box 1: Field must have a valid value.");
						returnValue = false;
					}
				}
				if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_BOOL)
				{
					if (textValue1ComboBox.Text != "Yes" && textValue1ComboBox.Text != "No")
					{
						errorsList.Add("Value Box 1: Field must have a valid value.");
						returnValue = false;
					}
				}
				if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DECIMAL)
				{
					if (! Helper.IsValidDecimal(textValue1ComboBox.Text))
					{
						errorsList.Add("Value Box 1: Field must have a valid value.");
						returnValue = false;
					}
				}
			}
			// Same checks as the first box; for single-value operators this box is hidden and
			// skipped.
			if (textValue2ComboBox.Visible && textValue2ComboBox.Enabled)
			{
				if (textValue2ComboBox.Text.Trim() == "")
				{
					errorsList.Add("Value Box 2: Field cannot be blank.");
					returnValue = false;
					return returnValue;
				}
				if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_INT)
				{
					if (! Helper.IsValidInt(textValue2ComboBox.Text))
					{
						errorsList.Add("Value Box 2: Field must have a valid value.");
						returnValue = false;
					}
				}
				if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DATE)
				{
					if (! Helper.IsValidDate(textValue2ComboBox.Text))
					{
						errorsList.Add("Value Box 2: Field must have a valid value.");
						returnValue = false;
					}
				}
				if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_BOOL)
				{
					if (textValue2ComboBox.Text != "Yes" && textValue2ComboBox.Text != "No")
					{
						errorsList.Add("Value Box 2: Field must have a valid value.");
						returnValue = false;
					}
				}
				if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DECIMAL)
				{
					if (! Helper.IsValidDecimal(textValue2ComboBox.Text))
					{
						errorsList.Add("Value Box 2: Field must have a valid value.");
						returnValue = false;
					}
				}
			}
			return returnValue;
		#endregion
		}

		/// <summary>
		/// Relies on ValidateData having passed, so a field and a condition are selected. Copies
		/// the field's identity, the join and the condition, then values from the controls in use.
		/// Hiding a panel makes its children report Visible as false, so the text boxes supply
		/// values for non-date fields and the calendars for date fields. Always returns true.
		/// </summary>
		protected bool SaveData()
		{
			_filter.FieldName = _fieldList[fieldComboBox.SelectedIndex].GetFieldName();
			_filter.CustomName = _fieldList[fieldComboBox.SelectedIndex].CustomName;
			_filter.DataType = _fieldList[fieldComboBox.SelectedIndex].DataType;
			_filter.MediaType = _fieldList[fieldComboBox.SelectedIndex].MediaType;
			if (joinComboBox.SelectedIndex == -1) _filter.LogicalOperator = Janus.Windows.GridEX.LogicalOperator.None;
			if (joinComboBox.SelectedIndex == 0) _filter.LogicalOperator = Janus.Windows.GridEX.LogicalOperator.And;
			if (joinComboBox.SelectedIndex == 1) _filter.LogicalOperator = Janus.Windows.GridEX.LogicalOperator.Or;
			_filter.ConditionOperator.Operator = _filterConditionList[conditionComboBox.SelectedIndex].Operator;
			if (textValue1ComboBox.Visible && textValue1ComboBox.Enabled) _filter.Value = textValue1ComboBox.Text;
			if (textValue2ComboBox.Visible && textValue2ComboBox.Enabled) _filter.Value2 = textValue2ComboBox.Text;
			if (calendar1ComboBox.Visible && calendar1ComboBox.Enabled) _filter.Value = calendar1ComboBox.Ordinal;
			if (calendar2ComboBox.Visible && calendar2ComboBox.Enabled) _filter.Value2 = calendar2ComboBox.Ordinal;
			// Null and empty tests store blank values even if text was left in the boxes.
			if (_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.IsNull ||
				_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.NotIsNull ||
				_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.IsEmpty ||
				_filterConditionList[conditionComboBox.SelectedIndex].Operator == Janus.Windows.GridEX.ConditionOperator.NotIsEmpty)
			{
				_filter.Value = "";
				_filter.Value2 = "";
			}
			// With only one value in use, Value2 is blanked so a second value from an earlier edit
			// isn't kept; a date field with Equal hides calendar2 and leaves Value2 empty.
			if (_fieldList[fieldComboBox.SelectedIndex].DataType == Constants.DATATYPE_DATE)
			{
				if (! (calendar2ComboBox.Enabled && calendar2ComboBox.Visible))
					_filter.Value2 = "";
			}
			else
			{
				if (! (textValue2ComboBox.Enabled && textValue2ComboBox.Visible))
					_filter.Value2 = "";
			}
			return true;
		}
		#endregion
	}
}
