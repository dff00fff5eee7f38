/*
 * Edits one loan scheme in a modal two-tab dialog. The constructor builds the controls, creates
 * the LoanScheme from the given ID, and calls Initialize. Initialize sets up spell checking and
 * calls Open, which binds each scheme property to its control. The check boxes call
 * ToggleControls, which enables only the settings that apply. OK validates and saves the scheme,
 * and the form closes only when that succeeds; Cancel closes the form and discards a newly created
 * scheme.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public class LoanSchemeDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.TabControl membershipRoleTab;
		private System.Windows.Forms.TabPage detailsTabPage;
		private System.Windows.Forms.PictureBox detailsPictureBox;
		private Keyoti.RapidSpell.AYTTextBox nameTextBox;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox codeTextBox;
		private System.Windows.Forms.Label codeLabel;
		private System.Windows.Forms.TabPage settingsTabPage;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.PictureBox loansPictureBox;
		private System.Windows.Forms.Label renewalMonthsLabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox defaultLoanPeriodEditBox;
		private System.Windows.Forms.Label defaultLoanPeriodLabel;
		private System.Windows.Forms.Label defaultReturnTimeLabel;
		private Janus.Windows.CalendarCombo.CalendarCombo defaultReturnTimeDateTimePicker;
		private System.Windows.Forms.Label dailyOverdueFeeLabel;
		private System.Windows.Forms.CheckBox applyOverdueFeeCheckBox;
		private Janus.Windows.GridEX.EditControls.NumericEditBox dailyOverdueFeeEditBox;
		private System.Windows.Forms.Label maxRenewalLabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox maxRenewalEditBox;
		private System.Windows.Forms.CheckBox allowRenewalCheckBox;
		private System.Windows.Forms.Label maxReservationsLabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox maxReservationsEditBox;
		private System.Windows.Forms.CheckBox allowReservationsCheckBox;
		private System.Windows.Forms.Label maxConcurrentLoans2Label;
		private Janus.Windows.GridEX.EditControls.NumericEditBox maxConcurrentLoansEditBox;
		private System.Windows.Forms.Label maxConcurrentLoansLabel;
		private System.Windows.Forms.Label maxOverdueDays2Label;
		private Janus.Windows.GridEX.EditControls.NumericEditBox maxOverdueDaysEditBox;
		private System.Windows.Forms.Label maxOverdueDaysLabel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.CheckBox allowLoansCheckBox;
		private System.Windows.Forms.Label allowLoansLabel;
		private System.Windows.Forms.Label divLabel;
		private System.Windows.Forms.LinkLabel viewPermissionsLinkLabel;
        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
        private Keyoti.RapidSpell.AYTTextBox descriptionTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.CheckBox newLoansTodaysDateCheckBox;
        private System.Windows.Forms.Label label1;
		/// <summary>
		/// Created in the constructor and never replaced, so every binding, ID read, save and
		/// cancel works on this one object until Dispose releases it.
		/// </summary>
		private LoanScheme loanScheme;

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
			// The scheme is disposed and the data bindings cleared before base.Dispose, whether or
			// not the form itself is being disposed.
			if (loanScheme != null)
				loanScheme.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoanSchemeDetailForm));
            Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker2 = new Keyoti.RapidSpell.RapidSpellChecker();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.membershipRoleTab = new System.Windows.Forms.TabControl();
            this.detailsTabPage = new System.Windows.Forms.TabPage();
            this.descriptionTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.divLabel = new System.Windows.Forms.Label();
            this.viewPermissionsLinkLabel = new System.Windows.Forms.LinkLabel();
            this.allowLoansLabel = new System.Windows.Forms.Label();
            this.allowLoansCheckBox = new System.Windows.Forms.CheckBox();
            this.detailsPictureBox = new System.Windows.Forms.PictureBox();
            this.nameTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.settingsTabPage = new System.Windows.Forms.TabPage();
            this.panel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.maxOverdueDays2Label = new System.Windows.Forms.Label();
            this.maxOverdueDaysEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.maxOverdueDaysLabel = new System.Windows.Forms.Label();
            this.maxConcurrentLoans2Label = new System.Windows.Forms.Label();
            this.maxConcurrentLoansEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.maxConcurrentLoansLabel = new System.Windows.Forms.Label();
            this.maxReservationsLabel = new System.Windows.Forms.Label();
            this.maxReservationsEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.allowReservationsCheckBox = new System.Windows.Forms.CheckBox();
            this.maxRenewalLabel = new System.Windows.Forms.Label();
            this.maxRenewalEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.allowRenewalCheckBox = new System.Windows.Forms.CheckBox();
            this.dailyOverdueFeeLabel = new System.Windows.Forms.Label();
            this.applyOverdueFeeCheckBox = new System.Windows.Forms.CheckBox();
            this.dailyOverdueFeeEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.defaultReturnTimeLabel = new System.Windows.Forms.Label();
            this.defaultReturnTimeDateTimePicker = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.renewalMonthsLabel = new System.Windows.Forms.Label();
            this.defaultLoanPeriodEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.defaultLoanPeriodLabel = new System.Windows.Forms.Label();
            this.loansPictureBox = new System.Windows.Forms.PictureBox();
            this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.newLoansTodaysDateCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.membershipRoleTab.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPictureBox)).BeginInit();
            this.settingsTabPage.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loansPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(254, 348);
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
            this.OKButton.Location = new System.Drawing.Point(173, 348);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // membershipRoleTab
            // 
            this.membershipRoleTab.Controls.Add(this.detailsTabPage);
            this.membershipRoleTab.Controls.Add(this.settingsTabPage);
            this.membershipRoleTab.Location = new System.Drawing.Point(16, 16);
            this.membershipRoleTab.Name = "membershipRoleTab";
            this.membershipRoleTab.SelectedIndex = 0;
            this.membershipRoleTab.Size = new System.Drawing.Size(314, 324);
            this.membershipRoleTab.TabIndex = 0;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.AutoScroll = true;
            this.detailsTabPage.Controls.Add(this.descriptionTextBox);
            this.detailsTabPage.Controls.Add(this.descriptionLabel);
            this.detailsTabPage.Controls.Add(this.divLabel);
            this.detailsTabPage.Controls.Add(this.viewPermissionsLinkLabel);
            this.detailsTabPage.Controls.Add(this.allowLoansLabel);
            this.detailsTabPage.Controls.Add(this.allowLoansCheckBox);
            this.detailsTabPage.Controls.Add(this.detailsPictureBox);
            this.detailsTabPage.Controls.Add(this.nameTextBox);
            this.detailsTabPage.Controls.Add(this.nameLabel);
            this.detailsTabPage.Controls.Add(this.codeTextBox);
            this.detailsTabPage.Controls.Add(this.codeLabel);
            this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
            this.detailsTabPage.Name = "detailsTabPage";
            this.detailsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.detailsTabPage.Size = new System.Drawing.Size(306, 298);
            this.detailsTabPage.TabIndex = 0;
            this.detailsTabPage.Text = "Details";
            this.detailsTabPage.UseVisualStyleBackColor = true;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionTextBox.Location = new System.Drawing.Point(17, 134);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ShowCutCopyPasteContextMenu = false;
            this.descriptionTextBox.Size = new System.Drawing.Size(271, 21);
            this.descriptionTextBox.TabIndex = 2;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.descriptionLabel.Location = new System.Drawing.Point(16, 115);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(76, 13);
            this.descriptionLabel.TabIndex = 156;
            this.descriptionLabel.Text = "Description:";
            // 
            // divLabel
            // 
            this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.divLabel.Location = new System.Drawing.Point(47, 174);
            this.divLabel.Name = "divLabel";
            this.divLabel.Size = new System.Drawing.Size(212, 1);
            this.divLabel.TabIndex = 154;
            // 
            // viewPermissionsLinkLabel
            // 
            this.viewPermissionsLinkLabel.AutoSize = true;
            this.viewPermissionsLinkLabel.Location = new System.Drawing.Point(118, 220);
            this.viewPermissionsLinkLabel.Name = "viewPermissionsLinkLabel";
            this.viewPermissionsLinkLabel.Size = new System.Drawing.Size(114, 13);
            this.viewPermissionsLinkLabel.TabIndex = 4;
            this.viewPermissionsLinkLabel.TabStop = true;
            this.viewPermissionsLinkLabel.Text = "(View settings tab)";
            this.viewPermissionsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewPermissionsLinkLabel_LinkClicked);
            // 
            // allowLoansLabel
            // 
            this.allowLoansLabel.Location = new System.Drawing.Point(37, 208);
            this.allowLoansLabel.Name = "allowLoansLabel";
            this.allowLoansLabel.Size = new System.Drawing.Size(210, 29);
            this.allowLoansLabel.TabIndex = 152;
            this.allowLoansLabel.Text = "Allow items related to this scheme to be loaned.";
            // 
            // allowLoansCheckBox
            // 
            this.allowLoansCheckBox.AutoSize = true;
            this.allowLoansCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allowLoansCheckBox.Location = new System.Drawing.Point(21, 190);
            this.allowLoansCheckBox.Name = "allowLoansCheckBox";
            this.allowLoansCheckBox.Size = new System.Drawing.Size(99, 17);
            this.allowLoansCheckBox.TabIndex = 3;
            this.allowLoansCheckBox.Text = "Allow Loans?";
            this.allowLoansCheckBox.UseVisualStyleBackColor = true;
            this.allowLoansCheckBox.CheckedChanged += new System.EventHandler(this.allowLoansCheckBox_CheckedChanged);
            // 
            // detailsPictureBox
            // 
            this.detailsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("detailsPictureBox.Image")));
            this.detailsPictureBox.Location = new System.Drawing.Point(16, 16);
            this.detailsPictureBox.Name = "detailsPictureBox";
            this.detailsPictureBox.Size = new System.Drawing.Size(32, 32);
            this.detailsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.detailsPictureBox.TabIndex = 149;
            this.detailsPictureBox.TabStop = false;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameTextBox.Location = new System.Drawing.Point(69, 81);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ShowCutCopyPasteContextMenu = false;
            this.nameTextBox.Size = new System.Drawing.Size(219, 21);
            this.nameTextBox.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Location = new System.Drawing.Point(65, 62);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(45, 13);
            this.nameLabel.TabIndex = 126;
            this.nameLabel.Text = "Name:";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // codeTextBox
            // 
            this.codeTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.codeTextBox.Location = new System.Drawing.Point(69, 33);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(99, 21);
            this.codeTextBox.TabIndex = 0;
            // 
            // codeLabel
            // 
            this.codeLabel.AutoSize = true;
            this.codeLabel.BackColor = System.Drawing.Color.Transparent;
            this.codeLabel.Location = new System.Drawing.Point(65, 14);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(50, 13);
            this.codeLabel.TabIndex = 125;
            this.codeLabel.Text = "Code:  ";
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.Controls.Add(this.panel);
            this.settingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.settingsTabPage.Name = "settingsTabPage";
            this.settingsTabPage.Size = new System.Drawing.Size(306, 298);
            this.settingsTabPage.TabIndex = 1;
            this.settingsTabPage.Text = "Settings";
            this.settingsTabPage.UseVisualStyleBackColor = true;
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.newLoansTodaysDateCheckBox);
            this.panel.Controls.Add(this.bottomPanel);
            this.panel.Controls.Add(this.maxOverdueDays2Label);
            this.panel.Controls.Add(this.maxOverdueDaysEditBox);
            this.panel.Controls.Add(this.maxOverdueDaysLabel);
            this.panel.Controls.Add(this.maxConcurrentLoans2Label);
            this.panel.Controls.Add(this.maxConcurrentLoansEditBox);
            this.panel.Controls.Add(this.maxConcurrentLoansLabel);
            this.panel.Controls.Add(this.maxReservationsLabel);
            this.panel.Controls.Add(this.maxReservationsEditBox);
            this.panel.Controls.Add(this.allowReservationsCheckBox);
            this.panel.Controls.Add(this.maxRenewalLabel);
            this.panel.Controls.Add(this.maxRenewalEditBox);
            this.panel.Controls.Add(this.allowRenewalCheckBox);
            this.panel.Controls.Add(this.dailyOverdueFeeLabel);
            this.panel.Controls.Add(this.applyOverdueFeeCheckBox);
            this.panel.Controls.Add(this.dailyOverdueFeeEditBox);
            this.panel.Controls.Add(this.defaultReturnTimeLabel);
            this.panel.Controls.Add(this.defaultReturnTimeDateTimePicker);
            this.panel.Controls.Add(this.renewalMonthsLabel);
            this.panel.Controls.Add(this.defaultLoanPeriodEditBox);
            this.panel.Controls.Add(this.defaultLoanPeriodLabel);
            this.panel.Controls.Add(this.loansPictureBox);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(306, 298);
            this.panel.TabIndex = 0;
            this.panel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel_Scroll);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 426);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(289, 14);
            this.bottomPanel.TabIndex = 175;
            // 
            // maxOverdueDays2Label
            // 
            this.maxOverdueDays2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.maxOverdueDays2Label.Location = new System.Drawing.Point(116, 400);
            this.maxOverdueDays2Label.Name = "maxOverdueDays2Label";
            this.maxOverdueDays2Label.Size = new System.Drawing.Size(147, 26);
            this.maxOverdueDays2Label.TabIndex = 174;
            this.maxOverdueDays2Label.Text = "Suspend further loans after days exceeded.";
            // 
            // maxOverdueDaysEditBox
            // 
            this.maxOverdueDaysEditBox.Location = new System.Drawing.Point(69, 401);
            this.maxOverdueDaysEditBox.Name = "maxOverdueDaysEditBox";
            this.maxOverdueDaysEditBox.Size = new System.Drawing.Size(36, 21);
            this.maxOverdueDaysEditBox.TabIndex = 10;
            this.maxOverdueDaysEditBox.Text = "0";
            this.maxOverdueDaysEditBox.Value = 0;
            this.maxOverdueDaysEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            // 
            // maxOverdueDaysLabel
            // 
            this.maxOverdueDaysLabel.AutoSize = true;
            this.maxOverdueDaysLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxOverdueDaysLabel.Location = new System.Drawing.Point(65, 382);
            this.maxOverdueDaysLabel.Name = "maxOverdueDaysLabel";
            this.maxOverdueDaysLabel.Size = new System.Drawing.Size(149, 13);
            this.maxOverdueDaysLabel.TabIndex = 173;
            this.maxOverdueDaysLabel.Text = "Maximum overdue days:";
            // 
            // maxConcurrentLoans2Label
            // 
            this.maxConcurrentLoans2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.maxConcurrentLoans2Label.Location = new System.Drawing.Point(116, 352);
            this.maxConcurrentLoans2Label.Name = "maxConcurrentLoans2Label";
            this.maxConcurrentLoans2Label.Size = new System.Drawing.Size(147, 26);
            this.maxConcurrentLoans2Label.TabIndex = 171;
            this.maxConcurrentLoans2Label.Text = "Suspend further loans after number exceeded.";
            // 
            // maxConcurrentLoansEditBox
            // 
            this.maxConcurrentLoansEditBox.Location = new System.Drawing.Point(69, 352);
            this.maxConcurrentLoansEditBox.Name = "maxConcurrentLoansEditBox";
            this.maxConcurrentLoansEditBox.Size = new System.Drawing.Size(36, 21);
            this.maxConcurrentLoansEditBox.TabIndex = 9;
            this.maxConcurrentLoansEditBox.Text = "0";
            this.maxConcurrentLoansEditBox.Value = 0;
            this.maxConcurrentLoansEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            // 
            // maxConcurrentLoansLabel
            // 
            this.maxConcurrentLoansLabel.AutoSize = true;
            this.maxConcurrentLoansLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.maxConcurrentLoansLabel.Location = new System.Drawing.Point(65, 333);
            this.maxConcurrentLoansLabel.Name = "maxConcurrentLoansLabel";
            this.maxConcurrentLoansLabel.Size = new System.Drawing.Size(177, 13);
            this.maxConcurrentLoansLabel.TabIndex = 170;
            this.maxConcurrentLoansLabel.Text = "Maxmimum concurrent loans:";
            // 
            // maxReservationsLabel
            // 
            this.maxReservationsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.maxReservationsLabel.Location = new System.Drawing.Point(133, 303);
            this.maxReservationsLabel.Name = "maxReservationsLabel";
            this.maxReservationsLabel.Size = new System.Drawing.Size(127, 39);
            this.maxReservationsLabel.TabIndex = 168;
            this.maxReservationsLabel.Text = "Max. number of reservations.";
            // 
            // maxReservationsEditBox
            // 
            this.maxReservationsEditBox.Location = new System.Drawing.Point(89, 304);
            this.maxReservationsEditBox.Name = "maxReservationsEditBox";
            this.maxReservationsEditBox.Size = new System.Drawing.Size(36, 21);
            this.maxReservationsEditBox.TabIndex = 8;
            this.maxReservationsEditBox.Text = "0";
            this.maxReservationsEditBox.Value = 0;
            this.maxReservationsEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            // 
            // allowReservationsCheckBox
            // 
            this.allowReservationsCheckBox.AutoSize = true;
            this.allowReservationsCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allowReservationsCheckBox.Location = new System.Drawing.Point(69, 282);
            this.allowReservationsCheckBox.Name = "allowReservationsCheckBox";
            this.allowReservationsCheckBox.Size = new System.Drawing.Size(137, 17);
            this.allowReservationsCheckBox.TabIndex = 7;
            this.allowReservationsCheckBox.Text = "Allow reservations?";
            this.allowReservationsCheckBox.UseVisualStyleBackColor = true;
            this.allowReservationsCheckBox.CheckedChanged += new System.EventHandler(this.applyOverdueFeeCheckBox_CheckedChanged);
            // 
            // maxRenewalLabel
            // 
            this.maxRenewalLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.maxRenewalLabel.Location = new System.Drawing.Point(133, 250);
            this.maxRenewalLabel.Name = "maxRenewalLabel";
            this.maxRenewalLabel.Size = new System.Drawing.Size(127, 27);
            this.maxRenewalLabel.TabIndex = 165;
            this.maxRenewalLabel.Text = "Max. number of contiguous renewals.";
            // 
            // maxRenewalEditBox
            // 
            this.maxRenewalEditBox.Location = new System.Drawing.Point(89, 251);
            this.maxRenewalEditBox.Name = "maxRenewalEditBox";
            this.maxRenewalEditBox.Size = new System.Drawing.Size(36, 21);
            this.maxRenewalEditBox.TabIndex = 6;
            this.maxRenewalEditBox.Text = "0";
            this.maxRenewalEditBox.Value = 0;
            this.maxRenewalEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            // 
            // allowRenewalCheckBox
            // 
            this.allowRenewalCheckBox.AutoSize = true;
            this.allowRenewalCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allowRenewalCheckBox.Location = new System.Drawing.Point(69, 229);
            this.allowRenewalCheckBox.Name = "allowRenewalCheckBox";
            this.allowRenewalCheckBox.Size = new System.Drawing.Size(160, 17);
            this.allowRenewalCheckBox.TabIndex = 5;
            this.allowRenewalCheckBox.Text = "Allow renewal of loans?";
            this.allowRenewalCheckBox.UseVisualStyleBackColor = true;
            this.allowRenewalCheckBox.CheckedChanged += new System.EventHandler(this.applyOverdueFeeCheckBox_CheckedChanged);
            // 
            // dailyOverdueFeeLabel
            // 
            this.dailyOverdueFeeLabel.AutoSize = true;
            this.dailyOverdueFeeLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dailyOverdueFeeLabel.Location = new System.Drawing.Point(173, 201);
            this.dailyOverdueFeeLabel.Name = "dailyOverdueFeeLabel";
            this.dailyOverdueFeeLabel.Size = new System.Drawing.Size(55, 13);
            this.dailyOverdueFeeLabel.TabIndex = 162;
            this.dailyOverdueFeeLabel.Text = "per day.";
            // 
            // applyOverdueFeeCheckBox
            // 
            this.applyOverdueFeeCheckBox.AutoSize = true;
            this.applyOverdueFeeCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applyOverdueFeeCheckBox.Location = new System.Drawing.Point(69, 176);
            this.applyOverdueFeeCheckBox.Name = "applyOverdueFeeCheckBox";
            this.applyOverdueFeeCheckBox.Size = new System.Drawing.Size(136, 17);
            this.applyOverdueFeeCheckBox.TabIndex = 3;
            this.applyOverdueFeeCheckBox.Text = "Apply overdue fee:";
            this.applyOverdueFeeCheckBox.UseVisualStyleBackColor = true;
            this.applyOverdueFeeCheckBox.CheckedChanged += new System.EventHandler(this.applyOverdueFeeCheckBox_CheckedChanged);
            // 
            // dailyOverdueFeeEditBox
            // 
            this.dailyOverdueFeeEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.CurrencySymbol;
            this.dailyOverdueFeeEditBox.Location = new System.Drawing.Point(89, 198);
            this.dailyOverdueFeeEditBox.Name = "dailyOverdueFeeEditBox";
            this.dailyOverdueFeeEditBox.Size = new System.Drawing.Size(77, 21);
            this.dailyOverdueFeeEditBox.TabIndex = 4;
            this.dailyOverdueFeeEditBox.Text = "£0.00";
            this.dailyOverdueFeeEditBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // defaultReturnTimeLabel
            // 
            this.defaultReturnTimeLabel.AutoSize = true;
            this.defaultReturnTimeLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultReturnTimeLabel.Location = new System.Drawing.Point(65, 63);
            this.defaultReturnTimeLabel.Name = "defaultReturnTimeLabel";
            this.defaultReturnTimeLabel.Size = new System.Drawing.Size(161, 13);
            this.defaultReturnTimeLabel.TabIndex = 157;
            this.defaultReturnTimeLabel.Text = "Default return time of day:";
            // 
            // defaultReturnTimeDateTimePicker
            // 
            this.defaultReturnTimeDateTimePicker.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Time;
            this.defaultReturnTimeDateTimePicker.DropDownCalendar.FirstMonth = new System.DateTime(2006, 12, 1, 0, 0, 0, 0);
            this.defaultReturnTimeDateTimePicker.DropDownCalendar.Name = "";
            this.defaultReturnTimeDateTimePicker.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.defaultReturnTimeDateTimePicker.IsNullDate = true;
            this.defaultReturnTimeDateTimePicker.Location = new System.Drawing.Point(69, 82);
            this.defaultReturnTimeDateTimePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.defaultReturnTimeDateTimePicker.Name = "defaultReturnTimeDateTimePicker";
            this.defaultReturnTimeDateTimePicker.Nullable = true;
            this.defaultReturnTimeDateTimePicker.SecondIncrement = 3;
            this.defaultReturnTimeDateTimePicker.ShowDropDown = false;
            this.defaultReturnTimeDateTimePicker.Size = new System.Drawing.Size(112, 21);
            this.defaultReturnTimeDateTimePicker.TabIndex = 1;
            // 
            // renewalMonthsLabel
            // 
            this.renewalMonthsLabel.AutoSize = true;
            this.renewalMonthsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.renewalMonthsLabel.Location = new System.Drawing.Point(113, 36);
            this.renewalMonthsLabel.Name = "renewalMonthsLabel";
            this.renewalMonthsLabel.Size = new System.Drawing.Size(48, 13);
            this.renewalMonthsLabel.TabIndex = 155;
            this.renewalMonthsLabel.Text = "day(s).";
            // 
            // defaultLoanPeriodEditBox
            // 
            this.defaultLoanPeriodEditBox.Location = new System.Drawing.Point(69, 33);
            this.defaultLoanPeriodEditBox.Name = "defaultLoanPeriodEditBox";
            this.defaultLoanPeriodEditBox.Size = new System.Drawing.Size(36, 21);
            this.defaultLoanPeriodEditBox.TabIndex = 0;
            this.defaultLoanPeriodEditBox.Text = "0";
            this.defaultLoanPeriodEditBox.Value = 0;
            this.defaultLoanPeriodEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            // 
            // defaultLoanPeriodLabel
            // 
            this.defaultLoanPeriodLabel.AutoSize = true;
            this.defaultLoanPeriodLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultLoanPeriodLabel.Location = new System.Drawing.Point(65, 14);
            this.defaultLoanPeriodLabel.Name = "defaultLoanPeriodLabel";
            this.defaultLoanPeriodLabel.Size = new System.Drawing.Size(121, 13);
            this.defaultLoanPeriodLabel.TabIndex = 154;
            this.defaultLoanPeriodLabel.Text = "Default loan period:";
            // 
            // loansPictureBox
            // 
            this.loansPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loansPictureBox.Image")));
            this.loansPictureBox.Location = new System.Drawing.Point(16, 16);
            this.loansPictureBox.Name = "loansPictureBox";
            this.loansPictureBox.Size = new System.Drawing.Size(32, 32);
            this.loansPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.loansPictureBox.TabIndex = 151;
            this.loansPictureBox.TabStop = false;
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
            rapidSpellChecker2.AllowMixedCase = false;
            rapidSpellChecker2.CheckCompoundWords = false;
            rapidSpellChecker2.DictFilePath = null;
            rapidSpellChecker2.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker2.IgnoreList")));
            rapidSpellChecker2.IgnoreRtfCodes = false;
            rapidSpellChecker2.IgnoreURLsAndEmailAddresses = true;
            rapidSpellChecker2.IgnoreWordsWithDigits = true;
            rapidSpellChecker2.IgnoreXML = false;
            rapidSpellChecker2.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
            rapidSpellChecker2.LookIntoHyphenatedText = true;
            rapidSpellChecker2.ShareDictionary = false;
            rapidSpellChecker2.SuggestSplitWords = true;
            rapidSpellChecker2.userDictionary = null;
            rapidSpellChecker2.V2Parser = true;
            rapidSpellChecker2.WarnDuplicates = true;
            this.rapidSpell.RapidSpellChecker = rapidSpellChecker2;
            this.rapidSpell.SeparateHyphenWords = false;
            this.rapidSpell.ShowAddMenuOption = true;
            this.rapidSpell.ShowSuggestionsContextMenu = true;
            this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.TransposeCharactersAndLevenshtein;
            this.rapidSpell.SuggestSplitWords = true;
            this.rapidSpell.TextComponent = null;
            this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Dotted;
            this.rapidSpell.UserDictionaryFile = null;
            this.rapidSpell.V2Parser = true;
            // 
            // newLoansTodaysDateCheckBox
            // 
            this.newLoansTodaysDateCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newLoansTodaysDateCheckBox.Location = new System.Drawing.Point(69, 109);
            this.newLoansTodaysDateCheckBox.Name = "newLoansTodaysDateCheckBox";
            this.newLoansTodaysDateCheckBox.Size = new System.Drawing.Size(194, 33);
            this.newLoansTodaysDateCheckBox.TabIndex = 2;
            this.newLoansTodaysDateCheckBox.Text = "New loans should default to today\'s date.";
            this.newLoansTodaysDateCheckBox.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(86, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 27);
            this.label1.TabIndex = 176;
            this.label1.Text = "(Otherwise new loan date is after last returned date).";
            // 
            // LoanSchemeDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 381);
            this.Controls.Add(this.membershipRoleTab);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoanSchemeDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LoanSchemeDetailForm";
            this.membershipRoleTab.ResumeLayout(false);
            this.detailsTabPage.ResumeLayout(false);
            this.detailsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPictureBox)).EndInit();
            this.settingsTabPage.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loansPictureBox)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		public int ID
		{
			// Reads through to the scheme, so callers can get the ID once the dialog has returned.
			get {return loanScheme.ID;}
		}

		public LoanSchemeDetailForm(int ID)
		{
			InitializeComponent();
			
			loanScheme = new LoanScheme(ID); // Create a new instance
			
			// Must run after the scheme exists, because Open binds controls directly to its
			// properties.
			Initialize();
		}
		
		#region Events
		private void viewPermissionsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			membershipRoleTab.SelectedTab = settingsTabPage;
		}
		
		private void allowLoansCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleControls();
		}
		
		/// <summary>
		/// The renewal and reservation check boxes are also wired to this handler, so any of the
		/// three refreshes the enabled state of their number boxes.
		/// </summary>
		private void applyOverdueFeeCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleControls();
		}
		
		private void panel_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Repaints the whole panel after every scroll so its contents are redrawn at the new
			// offset.
			panel.Invalidate();
		}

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

		#region Utility Methods
		private void Initialize()
		{
			try
			{
				this.Text = "Loan Scheme";
				UI.ShowBusy(true); // Display the hourglass cursor
				
				// Spell checking is attached to the name and description boxes only when the user
				// setting is on. A custom user dictionary is loaded only if its file exists, and
				// clearing TextComponents leaves both boxes unchecked.
				if (Setting.User.UseSpellChecking)
				{
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();
					rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[]{nameTextBox, descriptionTextBox};
				}
				else
					rapidSpell.TextComponents = null;
					
				Open();
			}
			finally
			{
				// Runs even if binding throws, so the busy cursor is always restored.
				UI.ShowBusy(false); // Hide the hourglass cursor
			}
		}

		private void Open()
		{
			UI.BindToControl(loanScheme, "Code", codeTextBox);
			UI.BindToControl(loanScheme, "Name", nameTextBox);
			UI.BindToControl(loanScheme, "Description", descriptionTextBox);
			UI.BindToControl(loanScheme, "AllowLoans", allowLoansCheckBox);
			UI.BindToControl(loanScheme, "DefaultNoOfDays", defaultLoanPeriodEditBox);
			UI.BindToControl(loanScheme, "DefaultReturnTime", defaultReturnTimeDateTimePicker);
			UI.BindToControl(loanScheme, "ApplyOverdueFees", applyOverdueFeeCheckBox);
			UI.BindToControl(loanScheme, "DailyOverdueFee", dailyOverdueFeeEditBox);
			UI.BindToControl(loanScheme, "AllowRenewals", allowRenewalCheckBox);
			UI.BindToControl(loanScheme, "MaxNoOfRenewals", maxRenewalEditBox);
			UI.BindToControl(loanScheme, "AllowReservations", allowReservationsCheckBox);
			UI.BindToControl(loanScheme, "MaxNoOfReservations", maxReservationsEditBox);
			UI.BindToControl(loanScheme, "MaxNoOfLoans", maxConcurrentLoansEditBox);
			UI.BindToControl(loanScheme, "MaxOverdueDays", maxOverdueDaysEditBox);
            UI.BindToControl(loanScheme, "DefaultNewLoansToToday", newLoansTodaysDateCheckBox);
			// Called after all bindings are in place so that the enabled states match the loaded
			// values rather than the designer defaults.
			ToggleControls();
		}

		private void Save()
		{
			// Collects one message per failed rule; its Text is appended to the error dialog.
			StringList brokenRules = new StringList();

			if (!loanScheme.Validate(ref brokenRules))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + brokenRules.Text);
				// The OK button has no designer DialogResult, so None keeps the dialog open for
				// the user to correct the form.
				DialogResult = DialogResult.None;
			}
			else
			{
				try
				{
					UI.ShowBusy(true); // Display the hourglass cursor
					
					loanScheme.Save(ref brokenRules);
				}
				finally
				{
					UI.ShowBusy(false); // Hide the hourglass cursor
				}
				// Set only after Save returns, and this is what closes the dialog with OK.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		private void Cancel()
		{
			if (cancelled) return;
			cancelled = true;
			// The Cancel button's DialogResult closes the form in every case; only a scheme
			// flagged as newly created is removed first.
			if (loanScheme.NewlyCreated)
				loanScheme.Remove();
		}

		/// <summary>
		/// The per-field lines at the end overwrite the earlier blanket assignments, so their order
		/// matters. For example, with loans allowed and no overdue fee, the fee box is first
		/// enabled and then disabled. With loans disallowed, every setting is disabled whatever the
		/// other boxes hold.
		/// </summary>
		private void ToggleControls()
		{
			bool allowLoans = allowLoansCheckBox.Checked;
			defaultLoanPeriodEditBox.Enabled = allowLoans;
			defaultReturnTimeDateTimePicker.Enabled = allowLoans;
			applyOverdueFeeCheckBox.Enabled = allowLoans;
			dailyOverdueFeeEditBox.Enabled = allowLoans;
			allowRenewalCheckBox.Enabled = allowLoans;
			maxRenewalEditBox.Enabled = allowLoans;
			allowReservationsCheckBox.Enabled = allowLoans;
			maxReservationsEditBox.Enabled = allowLoans;
			maxConcurrentLoansEditBox.Enabled = allowLoans;
			maxOverdueDaysEditBox.Enabled = allowLoans;
			dailyOverdueFeeEditBox.Enabled = (allowLoans && applyOverdueFeeCheckBox.Checked);
			maxRenewalEditBox.Enabled = (allowLoans && allowRenewalCheckBox.Checked);
			maxReservationsEditBox.Enabled = (allowLoans && allowReservationsCheckBox.Checked);
		}
		#endregion

		#endregion
	}
}
