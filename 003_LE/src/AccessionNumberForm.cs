/*
 * Edits, for the record type chosen in a combo box, whether reference numbers are generated
 * automatically, their seed and increment, and shows the current value. Choosing another type
 * validates and saves the record already loaded, clears the three controls' bindings, disposes it
 * and binds a fresh AccessionNumber for the new type. OK validates and saves whichever record is
 * loaded at that moment. The form owns the loaded record and disposes it with itself. The seed and
 * increment boxes are enabled only while the auto-generate box is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;


namespace LE
{
  /// <summary>
  /// Summary description for AccessionNumberForm.
  /// </summary>
  public class AccessionNumberForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.PictureBox headerPictureBox;
    private System.Windows.Forms.Label headerLabel;
    private Janus.Windows.GridEX.EditControls.NumericEditBox defaultLoanPeriodEditBox;
    private Label seedValueLabel;
    private Label incrementValueLabel;
    private NumericEditBox incrementNumericEditBox;
    private Label currentValueLabel;
    private ComboBox typeComboBox;
    private Label typeLabel;
    private Label label5;
    private Label currentValue2Label;
    private Button cancelButton;
    private Button OKButton;
    private GroupBox div1Box;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private CheckBox generateNumbersCheckBox;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
        {
          components.Dispose();
        }
      }

      // The loaded record is released whether or not disposing is true, and the form's bindings
      // are cleared through UI before the base form disposes.
      if (accessionNumber != null)
        accessionNumber.Dispose();

      UI.ClearDataBindings(this);			
			
      base.Dispose( disposing );
    }
    
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessionNumberForm));
      this.headerPictureBox = new System.Windows.Forms.PictureBox();
      this.headerLabel = new System.Windows.Forms.Label();
      this.defaultLoanPeriodEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
      this.seedValueLabel = new System.Windows.Forms.Label();
      this.incrementValueLabel = new System.Windows.Forms.Label();
      this.incrementNumericEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
      this.currentValueLabel = new System.Windows.Forms.Label();
      this.typeComboBox = new System.Windows.Forms.ComboBox();
      this.typeLabel = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.currentValue2Label = new System.Windows.Forms.Label();
      this.cancelButton = new System.Windows.Forms.Button();
      this.OKButton = new System.Windows.Forms.Button();
      this.div1Box = new System.Windows.Forms.GroupBox();
      this.generateNumbersCheckBox = new System.Windows.Forms.CheckBox();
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
      this.headerPictureBox.TabIndex = 134;
      this.headerPictureBox.TabStop = false;
      // 
      // headerLabel
      // 
      this.headerLabel.BackColor = System.Drawing.Color.Transparent;
      this.headerLabel.Location = new System.Drawing.Point(65, 16);
      this.headerLabel.Name = "headerLabel";
      this.headerLabel.Size = new System.Drawing.Size(253, 32);
      this.headerLabel.TabIndex = 137;
      this.headerLabel.Text = "Define accession number values for item code fields. ";
      // 
      // defaultLoanPeriodEditBox
      // 
      this.defaultLoanPeriodEditBox.Location = new System.Drawing.Point(187, 157);
      this.defaultLoanPeriodEditBox.Name = "defaultLoanPeriodEditBox";
      this.defaultLoanPeriodEditBox.Size = new System.Drawing.Size(36, 21);
      this.defaultLoanPeriodEditBox.TabIndex = 2;
      this.defaultLoanPeriodEditBox.Text = "0";
      this.defaultLoanPeriodEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
      // 
      // seedValueLabel
      // 
      this.seedValueLabel.AutoSize = true;
      this.seedValueLabel.Location = new System.Drawing.Point(68, 160);
      this.seedValueLabel.Name = "seedValueLabel";
      this.seedValueLabel.Size = new System.Drawing.Size(110, 13);
      this.seedValueLabel.TabIndex = 140;
      this.seedValueLabel.Text = "Initial seed value:";
      // 
      // incrementValueLabel
      // 
      this.incrementValueLabel.AutoSize = true;
      this.incrementValueLabel.Location = new System.Drawing.Point(68, 188);
      this.incrementValueLabel.Name = "incrementValueLabel";
      this.incrementValueLabel.Size = new System.Drawing.Size(106, 13);
      this.incrementValueLabel.TabIndex = 142;
      this.incrementValueLabel.Text = "Increment value:";
      // 
      // incrementNumericEditBox
      // 
      this.incrementNumericEditBox.Location = new System.Drawing.Point(187, 186);
      this.incrementNumericEditBox.Name = "incrementNumericEditBox";
      this.incrementNumericEditBox.Size = new System.Drawing.Size(36, 21);
      this.incrementNumericEditBox.TabIndex = 3;
      this.incrementNumericEditBox.Text = "0";
      this.incrementNumericEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
      // 
      // currentValueLabel
      // 
      this.currentValueLabel.AutoSize = true;
      this.currentValueLabel.Location = new System.Drawing.Point(68, 215);
      this.currentValueLabel.Name = "currentValueLabel";
      this.currentValueLabel.Size = new System.Drawing.Size(91, 13);
      this.currentValueLabel.TabIndex = 143;
      this.currentValueLabel.Text = "Current value:";
      // 
      // typeComboBox
      // 
      this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.typeComboBox.FormattingEnabled = true;
      this.typeComboBox.Items.AddRange(new object[] {
            "Artist",
            "Character",
            "Collection",
            "Collection Item",
            "User"});
      this.typeComboBox.Location = new System.Drawing.Point(70, 78);
      this.typeComboBox.Name = "typeComboBox";
      this.typeComboBox.Size = new System.Drawing.Size(121, 21);
      this.typeComboBox.TabIndex = 0;
      this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
      // 
      // typeLabel
      // 
      this.typeLabel.AutoSize = true;
      this.typeLabel.Location = new System.Drawing.Point(65, 58);
      this.typeLabel.Name = "typeLabel";
      this.typeLabel.Size = new System.Drawing.Size(40, 13);
      this.typeLabel.TabIndex = 145;
      this.typeLabel.Text = "Type:";
      // 
      // label5
      // 
      this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label5.Location = new System.Drawing.Point(87, 115);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(198, 2);
      this.label5.TabIndex = 146;
      // 
      // currentValue2Label
      // 
      this.currentValue2Label.AutoSize = true;
      this.currentValue2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.currentValue2Label.Location = new System.Drawing.Point(188, 216);
      this.currentValue2Label.Name = "currentValue2Label";
      this.currentValue2Label.Size = new System.Drawing.Size(14, 13);
      this.currentValue2Label.TabIndex = 147;
      this.currentValue2Label.Text = "0";
      // 
      // cancelButton
      // 
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cancelButton.Location = new System.Drawing.Point(226, 252);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(75, 25);
      this.cancelButton.TabIndex = 5;
      this.cancelButton.Text = "Cancel";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // OKButton
      // 
      this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.OKButton.Location = new System.Drawing.Point(145, 252);
      this.OKButton.Name = "OKButton";
      this.OKButton.Size = new System.Drawing.Size(75, 25);
      this.OKButton.TabIndex = 4;
      this.OKButton.Text = "OK";
      this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
      // 
      // div1Box
      // 
      this.div1Box.Location = new System.Drawing.Point(-1, 240);
      this.div1Box.Name = "div1Box";
      this.div1Box.Size = new System.Drawing.Size(319, 4);
      this.div1Box.TabIndex = 150;
      this.div1Box.TabStop = false;
      // 
      // generateNumbersCheckBox
      // 
      this.generateNumbersCheckBox.AutoSize = true;
      this.generateNumbersCheckBox.Location = new System.Drawing.Point(71, 132);
      this.generateNumbersCheckBox.Name = "generateNumbersCheckBox";
      this.generateNumbersCheckBox.Size = new System.Drawing.Size(217, 17);
      this.generateNumbersCheckBox.TabIndex = 1;
      this.generateNumbersCheckBox.Text = "Generate numbers automatically.";
      this.generateNumbersCheckBox.UseVisualStyleBackColor = true;
      this.generateNumbersCheckBox.CheckedChanged += new System.EventHandler(this.generateNumbersCheckBox_CheckedChanged);
      // 
      // AccessionNumberForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(317, 285);
      this.Controls.Add(this.generateNumbersCheckBox);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.OKButton);
      this.Controls.Add(this.div1Box);
      this.Controls.Add(this.currentValue2Label);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.typeLabel);
      this.Controls.Add(this.typeComboBox);
      this.Controls.Add(this.currentValueLabel);
      this.Controls.Add(this.incrementValueLabel);
      this.Controls.Add(this.incrementNumericEditBox);
      this.Controls.Add(this.seedValueLabel);
      this.Controls.Add(this.defaultLoanPeriodEditBox);
      this.Controls.Add(this.headerLabel);
      this.Controls.Add(this.headerPictureBox);
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AccessionNumberForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "AccessionNumberForm";
      ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #region Constructors & Destructors
    public AccessionNumberForm()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because it selects the first combo item, which raises
      // SelectedIndexChanged and loads that type's record into the controls.
      Initialize();
    }
    #endregion

    /// <summary>
    /// Index of the type whose record is loaded; -1 means none yet, so the first selection always
    /// loads. It is also used to put the combo back when validation fails.
    /// </summary>
    int currentlySelectedIndex = -1;
    /// <summary>
    /// Replaced on each type change; it is null only before the first selection.
    /// </summary>
    AccessionNumber accessionNumber;

    void OKButton_Click(object sender, EventArgs e)
    {
      Save();
    }

    void cancelButton_Click(object sender, EventArgs e)
    {
      Cancel();
    }

    void generateNumbersCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      ToggleControls();
    }

    void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      GetDetailsForType();
    }

    void Initialize()
    {
      try
      {
        this.Text = "Accession Numbers";
        UI.ShowBusy(true);
        // Moving from -1 to 0 raises SelectedIndexChanged, so the "Artist" record is bound before
        // ToggleControls reads the bound check box.
        typeComboBox.SelectedIndex = 0;
        ToggleControls();
      }
      finally
      {
        UI.ShowBusy(false);
      }
    }

    void GetDetailsForType()
    {
      try
      {
        UI.ShowBusy(true);
        StringList errList;

        // return if the previoulsy selected index is the same as current
        if (currentlySelectedIndex == typeComboBox.SelectedIndex)
          return;

        // if we have a accession number
        if (accessionNumber != null)
        {
          // validate - if the validation fails the changes won't be saved
          errList = new StringList();
          // Invalid edits block the switch: the old record stays loaded and the user sees the
          // collected errors.
          if (!accessionNumber.Validate(ref errList))
          {
            UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errList.Text);
            // This raises SelectedIndexChanged again; because the index now equals
            // currentlySelectedIndex, that nested call returns at once without reloading.
            this.typeComboBox.SelectedIndex = currentlySelectedIndex;
            return;
          }

          // then save it
          accessionNumber.Save(ref errList);

          // Clear all controls Data Bindings
          UI.ClearDataBindings(generateNumbersCheckBox);
          // All three bindings are removed before the new record is bound to the same controls.
          UI.ClearDataBindings(defaultLoanPeriodEditBox);
          UI.ClearDataBindings(incrementNumericEditBox);

          // and dispose of the AccessionNumber object
          accessionNumber.Dispose();
        }

        // The record is looked up by the combo's display text, so the item strings act as the type
        // keys.
        accessionNumber = new AccessionNumber(typeComboBox.Text);

        UI.BindToControl(accessionNumber, "AutoGenerateNumber", generateNumbersCheckBox);
        UI.BindToControl(accessionNumber, "SeedValue", defaultLoanPeriodEditBox);
        UI.BindToControl(accessionNumber, "IncrementValue", incrementNumericEditBox);
        // Current value is copied into a label rather than bound, so it shows the value as it was
        // when the record was loaded.
        currentValue2Label.Text = accessionNumber.GetFieldAsInt("CurrentValue").ToString();

        // Set only after a successful load, so a rejected switch leaves the previous index
        // recorded.
        currentlySelectedIndex = typeComboBox.SelectedIndex;
      }
      finally
      {
        UI.ShowBusy(false);
      }
    }

    /// <summary>
    /// Seed and increment only apply when numbers are generated, so both boxes follow the check
    /// box; this runs on every check change and once at startup.
    /// </summary>
    void ToggleControls()
    {
      if (generateNumbersCheckBox.Checked)
      {
        this.defaultLoanPeriodEditBox.Enabled = true;
        this.incrementNumericEditBox.Enabled = true;
      }
      else
      {
        this.defaultLoanPeriodEditBox.Enabled = false;
        this.incrementNumericEditBox.Enabled = false;
      }
    }

    void Save()
    {
      StringList errList = new StringList();

      if (!accessionNumber.Validate(ref errList))
      {
        UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errList.Text);
        // DialogResult stays None, which keeps the dialog open for the user
        // to correct the errors; only a valid record is saved and allowed to close the form.
        this.DialogResult = DialogResult.None;
      }
      else
      {
        accessionNumber.Save(ref errList);
        this.DialogResult = DialogResult.OK;
      }
    
    }

    void Cancel()
    {

    }
  }
}
