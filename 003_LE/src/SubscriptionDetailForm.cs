/*
 * Edits one Subscription record in a modal dialog. A constructor that takes an ID loads the
 * record, and Initialize binds most of its fields to controls; the by-duration flag, delivery day,
 * duration type and issue count are copied by hand instead. Two radio buttons choose between
 * entering a period and entering a fixed issue count. ToggleControls enables the matching inputs,
 * and CalculateIssuesForSubscription fills the issue box from the period and the chosen frequency.
 * OK writes the hand-copied fields back, then validates and saves; Cancel removes a newly created
 * record.
 */
namespace LE
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
using Janus.Windows.CalendarCombo;


    public class SubscriptionDetailForm : Form
    {
        private TabControl tabControl;
        private TabPage detailsTabPage;
        private Button cancelButton;
        private Button OKButton;
        private Janus.Windows.CalendarCombo.CalendarCombo startDateCalendarCombo;
        private Label startDateLabel;
        private PictureBox detailsPictureBox;
        private Label costLabel;
        private NumericTextBoxControl purchaseCost;
        private Label deliveryDayLabel;
        private ComboBoxControl publicationFrequencyComboBoxControl;
        private Label publicationFrequencyLabel;
        private Label durationLabel;
        /// <summary>
        /// Set only by the two constructors that take an ID, and disposed by this form in Dispose.
        /// </summary>
        private Subscription subscription;
        /// <summary>
        /// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
        /// </summary>
        private bool cancelled;
        private NumericTextBoxControl issueNumericTextBoxControl;
        private RadioButton subscribedByPeriodRadioButton;
        private RadioButton subscribedByIssuesRadioButton;
        private Label div1Label;
        private NumericTextBoxControl periodNumericTextBoxControl;
        private ComboBox durationTypeComboBox;
        private ComboBox deliveryDayComboBox;
        private PictureBox durarionPictureBox;
        private NumericTextBoxControl issuesPerVoulmeNumericTextBoxControl;
        private Label label1;
        private TipControl tipControl;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The form owns the subscription it created, so it releases it here along with the
            // components.
            if (this.subscription != null) this.subscription.Dispose();
            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubscriptionDetailForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.deliveryDayComboBox = new System.Windows.Forms.ComboBox();
            this.durarionPictureBox = new System.Windows.Forms.PictureBox();
            this.div1Label = new System.Windows.Forms.Label();
            this.durationTypeComboBox = new System.Windows.Forms.ComboBox();
            this.subscribedByPeriodRadioButton = new System.Windows.Forms.RadioButton();
            this.subscribedByIssuesRadioButton = new System.Windows.Forms.RadioButton();
            this.durationLabel = new System.Windows.Forms.Label();
            this.publicationFrequencyLabel = new System.Windows.Forms.Label();
            this.deliveryDayLabel = new System.Windows.Forms.Label();
            this.costLabel = new System.Windows.Forms.Label();
            this.detailsPictureBox = new System.Windows.Forms.PictureBox();
            this.startDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.startDateLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.tipControl = new TipControl();
            this.issuesPerVoulmeNumericTextBoxControl = new NumericTextBoxControl();
            this.periodNumericTextBoxControl = new NumericTextBoxControl();
            this.issueNumericTextBoxControl = new NumericTextBoxControl();
            this.publicationFrequencyComboBoxControl = new ComboBoxControl();
            this.purchaseCost = new NumericTextBoxControl();
            this.tabControl.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.durarionPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.detailsTabPage);
            this.tabControl.Location = new System.Drawing.Point(16, 16);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(373, 350);
            this.tabControl.TabIndex = 0;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Controls.Add(this.tipControl);
            this.detailsTabPage.Controls.Add(this.issuesPerVoulmeNumericTextBoxControl);
            this.detailsTabPage.Controls.Add(this.label1);
            this.detailsTabPage.Controls.Add(this.deliveryDayComboBox);
            this.detailsTabPage.Controls.Add(this.durarionPictureBox);
            this.detailsTabPage.Controls.Add(this.div1Label);
            this.detailsTabPage.Controls.Add(this.periodNumericTextBoxControl);
            this.detailsTabPage.Controls.Add(this.durationTypeComboBox);
            this.detailsTabPage.Controls.Add(this.issueNumericTextBoxControl);
            this.detailsTabPage.Controls.Add(this.subscribedByPeriodRadioButton);
            this.detailsTabPage.Controls.Add(this.subscribedByIssuesRadioButton);
            this.detailsTabPage.Controls.Add(this.durationLabel);
            this.detailsTabPage.Controls.Add(this.publicationFrequencyComboBoxControl);
            this.detailsTabPage.Controls.Add(this.publicationFrequencyLabel);
            this.detailsTabPage.Controls.Add(this.deliveryDayLabel);
            this.detailsTabPage.Controls.Add(this.purchaseCost);
            this.detailsTabPage.Controls.Add(this.costLabel);
            this.detailsTabPage.Controls.Add(this.detailsPictureBox);
            this.detailsTabPage.Controls.Add(this.startDateCalendarCombo);
            this.detailsTabPage.Controls.Add(this.startDateLabel);
            this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
            this.detailsTabPage.Name = "detailsTabPage";
            this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.detailsTabPage.Size = new System.Drawing.Size(365, 324);
            this.detailsTabPage.TabIndex = 0;
            this.detailsTabPage.Text = "Details";
            this.detailsTabPage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(255, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 173;
            this.label1.Text = "Issues per vol.:";
            // 
            // deliveryDayComboBox
            // 
            this.deliveryDayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deliveryDayComboBox.FormattingEnabled = true;
            this.deliveryDayComboBox.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.deliveryDayComboBox.Location = new System.Drawing.Point(69, 130);
            this.deliveryDayComboBox.Name = "deliveryDayComboBox";
            this.deliveryDayComboBox.Size = new System.Drawing.Size(112, 21);
            this.deliveryDayComboBox.TabIndex = 3;
            // 
            // durarionPictureBox
            // 
            this.durarionPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("durarionPictureBox.Image")));
            this.durarionPictureBox.Location = new System.Drawing.Point(16, 192);
            this.durarionPictureBox.Name = "durarionPictureBox";
            this.durarionPictureBox.Size = new System.Drawing.Size(32, 32);
            this.durarionPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.durarionPictureBox.TabIndex = 172;
            this.durarionPictureBox.TabStop = false;
            // 
            // div1Label
            // 
            this.div1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.div1Label.Location = new System.Drawing.Point(71, 175);
            this.div1Label.Name = "div1Label";
            this.div1Label.Size = new System.Drawing.Size(271, 2);
            this.div1Label.TabIndex = 171;
            // 
            // durationTypeComboBox
            // 
            this.durationTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.durationTypeComboBox.FormattingEnabled = true;
            this.durationTypeComboBox.Items.AddRange(new object[] {
            "Months",
            "Weeks"});
            this.durationTypeComboBox.Location = new System.Drawing.Point(140, 234);
            this.durationTypeComboBox.Name = "durationTypeComboBox";
            this.durationTypeComboBox.Size = new System.Drawing.Size(67, 21);
            this.durationTypeComboBox.TabIndex = 7;
            this.durationTypeComboBox.Leave += new System.EventHandler(this.periodNumericTextBoxControl_Leave);
            // 
            // subscribedByPeriodRadioButton
            // 
            this.subscribedByPeriodRadioButton.AutoSize = true;
            this.subscribedByPeriodRadioButton.Location = new System.Drawing.Point(68, 212);
            this.subscribedByPeriodRadioButton.Name = "subscribedByPeriodRadioButton";
            this.subscribedByPeriodRadioButton.Size = new System.Drawing.Size(124, 17);
            this.subscribedByPeriodRadioButton.TabIndex = 5;
            this.subscribedByPeriodRadioButton.Text = "Time of duration:";
            this.subscribedByPeriodRadioButton.UseVisualStyleBackColor = true;
            this.subscribedByPeriodRadioButton.CheckedChanged += new System.EventHandler(this.subscribedByPeriodRadioButton_CheckedChanged);
            // 
            // subscribedByIssuesRadioButton
            // 
            this.subscribedByIssuesRadioButton.AutoSize = true;
            this.subscribedByIssuesRadioButton.Checked = true;
            this.subscribedByIssuesRadioButton.Location = new System.Drawing.Point(69, 264);
            this.subscribedByIssuesRadioButton.Name = "subscribedByIssuesRadioButton";
            this.subscribedByIssuesRadioButton.Size = new System.Drawing.Size(136, 17);
            this.subscribedByIssuesRadioButton.TabIndex = 8;
            this.subscribedByIssuesRadioButton.TabStop = true;
            this.subscribedByIssuesRadioButton.Text = "Fixed no. of issues:";
            this.subscribedByIssuesRadioButton.UseVisualStyleBackColor = true;
            this.subscribedByIssuesRadioButton.CheckedChanged += new System.EventHandler(this.subscribedByIssuesRadioButton_CheckedChanged);
            // 
            // durationLabel
            // 
            this.durationLabel.AutoSize = true;
            this.durationLabel.BackColor = System.Drawing.Color.Transparent;
            this.durationLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.durationLabel.Location = new System.Drawing.Point(65, 192);
            this.durationLabel.Name = "durationLabel";
            this.durationLabel.Size = new System.Drawing.Size(150, 13);
            this.durationLabel.TabIndex = 165;
            this.durationLabel.Text = "Duration of Subscription:";
            // 
            // publicationFrequencyLabel
            // 
            this.publicationFrequencyLabel.AutoSize = true;
            this.publicationFrequencyLabel.BackColor = System.Drawing.Color.Transparent;
            this.publicationFrequencyLabel.Location = new System.Drawing.Point(66, 63);
            this.publicationFrequencyLabel.Name = "publicationFrequencyLabel";
            this.publicationFrequencyLabel.Size = new System.Drawing.Size(136, 13);
            this.publicationFrequencyLabel.TabIndex = 164;
            this.publicationFrequencyLabel.Text = "Publication Frequency:";
            // 
            // deliveryDayLabel
            // 
            this.deliveryDayLabel.AutoSize = true;
            this.deliveryDayLabel.BackColor = System.Drawing.Color.Transparent;
            this.deliveryDayLabel.Location = new System.Drawing.Point(65, 111);
            this.deliveryDayLabel.Name = "deliveryDayLabel";
            this.deliveryDayLabel.Size = new System.Drawing.Size(87, 13);
            this.deliveryDayLabel.TabIndex = 162;
            this.deliveryDayLabel.Text = "Delivery Day:";
            // 
            // costLabel
            // 
            this.costLabel.AutoSize = true;
            this.costLabel.BackColor = System.Drawing.Color.Transparent;
            this.costLabel.Location = new System.Drawing.Point(252, 111);
            this.costLabel.Name = "costLabel";
            this.costLabel.Size = new System.Drawing.Size(38, 13);
            this.costLabel.TabIndex = 161;
            this.costLabel.Text = "Cost:";
            // 
            // detailsPictureBox
            // 
            this.detailsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("detailsPictureBox.Image")));
            this.detailsPictureBox.Location = new System.Drawing.Point(16, 16);
            this.detailsPictureBox.Name = "detailsPictureBox";
            this.detailsPictureBox.Size = new System.Drawing.Size(32, 32);
            this.detailsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.detailsPictureBox.TabIndex = 159;
            this.detailsPictureBox.TabStop = false;
            // 
            // startDateCalendarCombo
            // 
            this.startDateCalendarCombo.DropDownCalendar.FirstMonth = new System.DateTime(2006, 12, 1, 0, 0, 0, 0);
            this.startDateCalendarCombo.DropDownCalendar.Name = "";
            this.startDateCalendarCombo.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.startDateCalendarCombo.IsNullDate = true;
            this.startDateCalendarCombo.Location = new System.Drawing.Point(69, 33);
            this.startDateCalendarCombo.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.startDateCalendarCombo.Name = "startDateCalendarCombo";
            this.startDateCalendarCombo.Nullable = true;
            this.startDateCalendarCombo.SecondIncrement = 3;
            this.startDateCalendarCombo.Size = new System.Drawing.Size(112, 21);
            this.startDateCalendarCombo.TabIndex = 0;
            // 
            // startDateLabel
            // 
            this.startDateLabel.AutoSize = true;
            this.startDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.startDateLabel.Location = new System.Drawing.Point(65, 14);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(71, 13);
            this.startDateLabel.TabIndex = 158;
            this.startDateLabel.Text = "Start Date:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(312, 374);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(231, 374);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // tipControl
            // 
            this.tipControl.BackColor = System.Drawing.Color.Transparent;
            this.tipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tipControl.Location = new System.Drawing.Point(227, 215);
            this.tipControl.Name = "tipControl";
            this.tipControl.Size = new System.Drawing.Size(121, 52);
            this.tipControl.TabIndex = 174;
            this.tipControl.TabStop = false;
            this.tipControl.TipText = "The number of issues for this subscription is x.";
            this.tipControl.Visible = false;
            // 
            // issuesPerVoulmeNumericTextBoxControl
            // 
            this.issuesPerVoulmeNumericTextBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.issuesPerVoulmeNumericTextBoxControl.Disabled = false;
            this.issuesPerVoulmeNumericTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.issuesPerVoulmeNumericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.@double;
            this.issuesPerVoulmeNumericTextBoxControl.IsDesigning = false;
            this.issuesPerVoulmeNumericTextBoxControl.Location = new System.Drawing.Point(255, 79);
            this.issuesPerVoulmeNumericTextBoxControl.Name = "issuesPerVoulmeNumericTextBoxControl";
            this.issuesPerVoulmeNumericTextBoxControl.Size = new System.Drawing.Size(48, 27);
            this.issuesPerVoulmeNumericTextBoxControl.TabIndex = 2;
            // 
            // periodNumericTextBoxControl
            // 
            this.periodNumericTextBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.periodNumericTextBoxControl.Disabled = false;
            this.periodNumericTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodNumericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.@double;
            this.periodNumericTextBoxControl.IsDesigning = false;
            this.periodNumericTextBoxControl.Location = new System.Drawing.Point(84, 231);
            this.periodNumericTextBoxControl.Name = "periodNumericTextBoxControl";
            this.periodNumericTextBoxControl.Size = new System.Drawing.Size(48, 27);
            this.periodNumericTextBoxControl.TabIndex = 6;
            this.periodNumericTextBoxControl.Leave += new System.EventHandler(this.periodNumericTextBoxControl_Leave);
            // 
            // issueNumericTextBoxControl
            // 
            this.issueNumericTextBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.issueNumericTextBoxControl.Disabled = false;
            this.issueNumericTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.issueNumericTextBoxControl.Format = Janus.Windows.GridEX.NumericEditValueType.@double;
            this.issueNumericTextBoxControl.IsDesigning = false;
            this.issueNumericTextBoxControl.Location = new System.Drawing.Point(86, 283);
            this.issueNumericTextBoxControl.Name = "issueNumericTextBoxControl";
            this.issueNumericTextBoxControl.Size = new System.Drawing.Size(48, 27);
            this.issueNumericTextBoxControl.TabIndex = 9;
            // 
            // publicationFrequencyComboBoxControl
            // 
            this.publicationFrequencyComboBoxControl.AllowBrowsing = false;
            this.publicationFrequencyComboBoxControl.AllowEditing = false;
            this.publicationFrequencyComboBoxControl.BackColor = System.Drawing.Color.Transparent;
            this.publicationFrequencyComboBoxControl.Disabled = false;
            this.publicationFrequencyComboBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.publicationFrequencyComboBoxControl.IsDesigning = false;
            this.publicationFrequencyComboBoxControl.Location = new System.Drawing.Point(66, 79);
            this.publicationFrequencyComboBoxControl.Name = "publicationFrequencyComboBoxControl";
            this.publicationFrequencyComboBoxControl.ReadOnly = true;
            this.publicationFrequencyComboBoxControl.Size = new System.Drawing.Size(172, 27);
            this.publicationFrequencyComboBoxControl.TabIndex = 1;
            // 
            // purchaseCost
            // 
            this.purchaseCost.BackColor = System.Drawing.Color.Transparent;
            this.purchaseCost.Disabled = false;
            this.purchaseCost.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.purchaseCost.Format = Janus.Windows.GridEX.NumericEditValueType.decimalDecDec;
            this.purchaseCost.IsDesigning = false;
            this.purchaseCost.Location = new System.Drawing.Point(254, 127);
            this.purchaseCost.Name = "purchaseCost";
            this.purchaseCost.Size = new System.Drawing.Size(67, 27);
            this.purchaseCost.TabIndex = 4;
            // 
            // SubscriptionDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 407);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubscriptionDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SubscriptionDetailForm";
            this.tabControl.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.detailsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.durarionPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Reads from the loaded subscription, so the form must have been built with one of the ID
        /// constructors.
        /// </summary>
        public int ID
        {
            get { return this.subscription.ID; }
        }

        public SubscriptionDetailForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The chained this() runs first, so the controls exist before Initialize binds them.
        /// </summary>
        public SubscriptionDetailForm(int ID, int collectionItemID)
            : this()
        {
            this.subscription = new Subscription(ID, collectionItemID);
            this.Initialize();
        }

        public SubscriptionDetailForm(int ID)
            : this()
        {
            this.subscription = new Subscription(ID);
            this.Initialize();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        private void cancelButton_Click(object sender, EventArgs e)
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

        private void subscribedByIssuesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.ToggleControls();
        }

        private void subscribedByPeriodRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.ToggleControls();
        }

        /// <summary>
        /// Shared Leave handler for both the period box and the unit combo, so changing either one
        /// recalculates the issue count.
        /// </summary>
        private void periodNumericTextBoxControl_Leave(object sender, EventArgs e)
        {
            this.CalculateIssuesForSubscription();
        }

        private void Initialize()
        {
            try
            {
                this.Text = "Subscription Details";
                UI.ShowBusy(true);
                UI.BindToControl(this.subscription, "StartDate", this.startDateCalendarCombo);
                // The combo shows each frequency's Description and stores its ID in FrequencyID.
                // CalculateIssuesForSubscription reads this list by the combo's SelectedIndex, so
                // the list rows and the combo rows must be in the same order.
                UI.BindToControl(this.subscription.ListOfFrequencies, "Description", "ID", subscription, "FrequencyID", publicationFrequencyComboBoxControl);
                UI.BindToControl(this.subscription, "IssuesPerVolume", this.issuesPerVoulmeNumericTextBoxControl);
                // DeliveryDay is stored as an index into the Monday..Sunday list, where 0 is
                // Monday. Save writes SelectedIndex back, so -1 is stored if nothing is selected.
                deliveryDayComboBox.SelectedIndex = subscription.GetFieldAsInt("DeliveryDay");
                UI.BindToControl(this.subscription, "Cost", this.purchaseCost);
                UI.BindToControl(this.subscription, "Duration", this.periodNumericTextBoxControl);
                // Setting Checked raises CheckedChanged, so ToggleControls runs here before the
                // duration type and issue count are loaded.
                if (subscription.GetFieldAsBool("SubscriptionByDuration"))
                    this.subscribedByPeriodRadioButton.Checked = true;
                else
                    this.subscribedByIssuesRadioButton.Checked = true;

                string t = subscription.GetFieldAsString("DurationType");
                // FindStringExact ignores case, so the upper-case "MONTHS" that Save stores
                // selects "Months". No match gives -1, which leaves the box empty.
                this.durationTypeComboBox.SelectedIndex = this.durationTypeComboBox.FindStringExact(t);
                // The issue count is not bound; it is copied in as text here and parsed back in
                // Save.
                this.issueNumericTextBoxControl.Text = subscription.GetFieldAsInt("Issues").ToString();
                this.ToggleControls();
                this.UpdateTip();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// UpdateTip fills {0} with the issue count.
        /// </summary>
        private const string TEXT_NOFISSUES = "The number of issues for this subscription is {0}.";

        /// <summary>
        /// The flag, delivery day, duration type and issues are unbound, so they must be written
        /// here before Validate checks the record.
        /// </summary>
        private void Save()
        {
            if (this.subscribedByPeriodRadioButton.Checked)
                subscription.SetFieldValue("SubscriptionByDuration", true);
            else
                subscription.SetFieldValue("SubscriptionByDuration", false);

            subscription.SetFieldValue("DeliveryDay", deliveryDayComboBox.SelectedIndex);

            string type = this.durationTypeComboBox.Text.ToUpper();
            subscription.SetFieldValue("DurationType", type);
            // Recomputes the count from the current period and unit before it is read. In
            // fixed-issue mode this does nothing, so the typed count is kept.
            this.CalculateIssuesForSubscription();

            int issues;
            if (!int.TryParse(this.issueNumericTextBoxControl.Text, out issues))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\rThe number of issues must be a whole number.");
                DialogResult = DialogResult.None;
                return;
            }
            subscription.SetFieldValue("Issues", issues);

            StringList sl = new StringList();
            bool success = subscription.Validate(ref sl);

            if (!success)
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + sl.Text);
                // Setting None keeps the dialog open
                // so the user can correct the errors.
                DialogResult = DialogResult.None;
            }
            else
            {
                try
                {
                    UI.ShowBusy(true);
                    this.subscription.Save(ref sl);
                }
                finally
                {
                    UI.ShowBusy(false);
                }

                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Only a record created for this dialog is removed; an existing record is left as it was
        /// loaded.
        /// </summary>
        private void Cancel()
        {
            if (this.cancelled) return;
            this.cancelled = true;
            if (subscription.NewlyCreated)
                subscription.Remove();
        }

        /// <summary>
        /// Exactly one input is enabled: either the period box with its unit combo, or the issue
        /// box. The tip is hidden in fixed-issue mode, and only UpdateTip shows it again.
        /// </summary>
        private void ToggleControls()
        {
            if (this.subscribedByIssuesRadioButton.Checked)
            {
                this.tipControl.Visible = false;
                this.issueNumericTextBoxControl.Enabled = true;
                this.periodNumericTextBoxControl.Enabled = false;
                this.durationTypeComboBox.Enabled = false;
            }
            else
            {
                this.periodNumericTextBoxControl.Enabled = true;
                this.durationTypeComboBox.Enabled = true;
                this.issueNumericTextBoxControl.Enabled = false;
            }
        }

        private void CalculateIssuesForSubscription()
        {
            if (this.subscribedByPeriodRadioButton.Checked)
            {
                // Needs both a frequency and a unit; without either, the issue box is left
                // unchanged.
                if (this.publicationFrequencyComboBoxControl.Control.Text == string.Empty || this.durationTypeComboBox.Text == string.Empty)
                    return;

                int frequencyIndex = this.publicationFrequencyComboBoxControl.SelectedIndex;
                int issues = 0;

                // The frequency row's DurationType must equal the upper-cased unit. For example, a
                // frequency stored with "WEEKS" and the unit "Months" gives 1 issue instead of a
                // calculation.
                if (durationTypeComboBox.Text.ToUpper() != subscription.ListOfFrequencies.GetFieldAsString(frequencyIndex, "DurationType"))
                    issues = 1;
                else
                {
                    if (this.periodNumericTextBoxControl.Control.Value.ToString() != string.Empty && subscription.ListOfFrequencies.GetFieldAsString(frequencyIndex, "Value") != string.Empty)
                    {
                        decimal frequency = subscription.ListOfFrequencies.GetFieldAsDecimal(frequencyIndex, "Value");
                        int pereod = Convert.ToInt32(this.periodNumericTextBoxControl.Control.Value);
                        string type = this.durationTypeComboBox.Text;

                        // The subscription works out the count from the frequency's Value, the
                        // whole-number period and the unit text.
                        issues = subscription.CalculateIssueForSubscriptiion(frequency, pereod, type);
                    }

                    // A missing period or frequency value, or a zero or negative result, is raised
                    // to 1, so period mode never shows fewer than one issue.
                    if (issues <= 0) issues = 1;
                }
                
                this.issueNumericTextBoxControl.Text = issues.ToString();
                this.UpdateTip();
            }
        }

        /// <summary>
        /// Shows the tip only in period mode and only when the issue box holds a valid integer; in
        /// every other case the tip keeps its earlier text and visibility.
        /// </summary>
        private void UpdateTip()
        {
            if (!this.subscribedByPeriodRadioButton.Checked) return;
            if (this.issueNumericTextBoxControl.Control.Value.ToString() == string.Empty) return;
            if (!Helper.IsValidInt(this.issueNumericTextBoxControl.Control.Value)) return;
            int issues = Convert.ToInt32(this.issueNumericTextBoxControl.Control.Value);
            this.tipControl.TipText = string.Format(TEXT_NOFISSUES, issues);
            this.tipControl.Visible = true;
        }
    }
}
