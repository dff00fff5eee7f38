/*
 * Runs a modal staff dialog that checks items out, checks them in, or shows a past loan read-only,
 * with the mode held in loanType. Picking an item or a user, by list, typed code or barcode, sets
 * collectionItemID or userID (-1 means none). UpdateSelectedCollectionItem or UpdateSelectedUser
 * then redraws that field and calls NewCheckOut or NewCheckIn. Those run the Loan eligibility
 * checks and either show errorPanel or fill detailsPanel, enable OK and set isLoanBeingEdited. OK
 * calls SaveCheckOut or SaveCheckIn, and on success Cancel resets the selection so that, with
 * keepScreenOpenCheckBox ticked, the next loan can be entered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;
using LE;
using ActiveReports = DataDynamics.ActiveReports;
using Janus.Windows.GridEX;

namespace LE
{
    /// <summary>
    /// One form instance serves all three modes. Open can be rerun on the same instance by
    /// SwitchLoanType, so every control state that depends on the mode is set again there rather
    /// than only in the constructors.
    /// </summary>
    public class LoanDetailForm : System.Windows.Forms.Form 
    {
        #region Constants
        private const string TEXT_NOCOLLECTIONITEM = "None selected.";
        private const string TEXT_NOUSER = "None selected.";
        private const string TEXT_CHECKOUTHEADER = "Create a new loan for collection items. A new loan will be created for the collection item and user chosen below.";
        private const string TEXT_CHECKINHEADER = "Return a collection item from loan. An overdue charge can be levied for overdue items.";
        private const string TEXT_LOANHISTORY = "View the details of an historical loan for this collection item. The details for this loan cannot be edited.";
        private const string TEXT_RENEWLOAN = "Tick to renew this loan to the same user:";
        private const string TEXT_SWITCHTOCHECKOUT = "Switch to check out form.";
        private const string TEXT_SWITCHTOCHECKIN = "Switch to check in form.";
        private const string TEXT_OVERDUECHARGE = "The following overdue charge has been added for this collection item:";
        /// <summary>
        /// Shown only to users whose role has AllowManageAllLoans, after an overdue charge was
        /// added at check-in; answering Yes opens ChargeSettlementForm for that charge.
        /// </summary>
        private const string QUERY_ADDPAYMENT = "An overdue charge for the late return of this item has been added to this user's account.\r\nThis amount will remian on the user's account until they make payment.\r\n\r\nDo you want to enter the details of a payment made by the user now?";
        private const string TEXT_VIEWRESERVATIONS = "View list of reservations";
        private const string TEXT_ADDRESERVATION = "Add a reservations for this item";
        private const string TEXT_COMPLETERENEWAL = "To complete this renewal fill out the details for the new checkout.";
        /// <summary>
        /// Format string whose {0} receives the item code from CollectionItem.GetTitleAndCode; it
        /// is used only when that code is non-empty.
        /// </summary>
        private const string TEXT_CODEFORITEM = "The code for this item is \"{0}\"";
        /// <summary>
        /// Same topic name the designer passes to helpProvider.SetHelpKeyword, so F1 and the Help
        /// link open the same page.
        /// </summary>
        private const string TEXT_HELPTOPIC = "LoanManagement.html";
        #endregion

        #region Controls
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label header2Label;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.PictureBox CheckOutPictureBox;
        private System.Windows.Forms.GroupBox divBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label collectionItemLabel;
        private System.Windows.Forms.TextBox collectionItemTextBox;
        private System.Windows.Forms.TextBox userTextBox;
        private System.Windows.Forms.Label userLabel;
        private TipControl tipControl;
        private Janus.Windows.EditControls.UIButton editCollectionItemButton;
        private Janus.Windows.EditControls.UIButton editUserButton;
        private BarcodeTipControl collectionItemBarcodeTipControl;
        private BarcodeTipControl userBarcodeTipControl;
        private System.Windows.Forms.Panel errorPanel;
        private System.Windows.Forms.Label errorHeaderLabel;
        private System.Windows.Forms.PictureBox errorPictureBox;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.Panel detailsPanel;
        private System.Windows.Forms.Label loanDetailsHeaderLabel;
        private System.Windows.Forms.PictureBox loanDetailsPictureBox;
        private System.Windows.Forms.Label returnedDateLabel;
        private Janus.Windows.CalendarCombo.CalendarCombo returnedDateTimePicker;
        private System.Windows.Forms.Label dueDateLabel;
        private Janus.Windows.CalendarCombo.CalendarCombo dueDateTimePicker;
        private System.Windows.Forms.Label startDateLabel;
        private Janus.Windows.CalendarCombo.CalendarCombo startDateTimePicker;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label loanDetailsLabel;
        private System.Windows.Forms.PictureBox CheckInPictureBox;
        private System.Windows.Forms.CheckBox keepScreenOpenCheckBox;
        private System.Windows.Forms.LinkLabel reservationsLinkLabel;
        private System.Windows.Forms.CheckBox renewLoanCheckBox;
        private System.Windows.Forms.LinkLabel switchLinkLabel;
        private System.Windows.Forms.LinkLabel clearLinkLabel;
        private System.Windows.Forms.LinkLabel collectionItemCodeLinkLabel;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.LinkLabel helpLinkLabel;
        private System.Windows.Forms.CheckBox keepUserSelectedCheckBox;
        #endregion
        
        #region Fields
        private Loan.LoanTypes loanType;	//check in, check out or past loan being viewed
        /// <summary>
        /// Passed to CollectionItemListForm so the item picker is opened for this media type, and
        /// handed on to the renewal form created in SaveCheckIn.
        /// </summary>
        private Media mediaType;
        /// <summary>
        /// True only while NewCheckOut or NewCheckIn has prepared a loan that can be saved. Clear
        /// resets it, and Close, SwitchLoanType, the clear link and the start-date Leave handler
        /// all read it to decide whether to prompt or recalculate.
        /// </summary>
        private bool isLoanBeingEdited;
        /// <summary>
        /// Set after a successful save and never reset on this instance, so the caller can tell
        /// after the dialog closes whether any loan data was written.
        /// </summary>
        private bool isDirty;
        private bool showAsKiosk;
        #endregion
        
        #region Disposal
        /// <summary>
        /// UI.ClearDataBindings runs whether or not disposing is true, so bindings are cleared on
        /// both dispose paths before the base class releases the controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing) {if (components != null) {components.Dispose();}}
            UI.ClearDataBindings(this);
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. errorPanel is placed outside the visible client area and detailsPanel
        /// starts hidden; Open moves both into the space under the user field, where only one of
        /// them is shown at a time. KeyPreview lets the form see key events before the focused
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoanDetailForm));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.CheckInPictureBox = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.header2Label = new System.Windows.Forms.Label();
            this.headerLabel = new System.Windows.Forms.Label();
            this.CheckOutPictureBox = new System.Windows.Forms.PictureBox();
            this.divBox = new System.Windows.Forms.GroupBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.collectionItemLabel = new System.Windows.Forms.Label();
            this.collectionItemTextBox = new System.Windows.Forms.TextBox();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.userLabel = new System.Windows.Forms.Label();
            this.editCollectionItemButton = new Janus.Windows.EditControls.UIButton();
            this.editUserButton = new Janus.Windows.EditControls.UIButton();
            this.errorPanel = new System.Windows.Forms.Panel();
            this.errorLabel = new System.Windows.Forms.Label();
            this.errorHeaderLabel = new System.Windows.Forms.Label();
            this.errorPictureBox = new System.Windows.Forms.PictureBox();
            this.detailsPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.renewLoanCheckBox = new System.Windows.Forms.CheckBox();
            this.loanDetailsLabel = new System.Windows.Forms.Label();
            this.returnedDateLabel = new System.Windows.Forms.Label();
            this.returnedDateTimePicker = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dueDateLabel = new System.Windows.Forms.Label();
            this.dueDateTimePicker = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.startDateLabel = new System.Windows.Forms.Label();
            this.startDateTimePicker = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.loanDetailsHeaderLabel = new System.Windows.Forms.Label();
            this.loanDetailsPictureBox = new System.Windows.Forms.PictureBox();
            this.keepScreenOpenCheckBox = new System.Windows.Forms.CheckBox();
            this.reservationsLinkLabel = new System.Windows.Forms.LinkLabel();
            this.switchLinkLabel = new System.Windows.Forms.LinkLabel();
            this.clearLinkLabel = new System.Windows.Forms.LinkLabel();
            this.collectionItemCodeLinkLabel = new System.Windows.Forms.LinkLabel();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.keepUserSelectedCheckBox = new System.Windows.Forms.CheckBox();
            this.userBarcodeTipControl = new BarcodeTipControl();
            this.collectionItemBarcodeTipControl = new BarcodeTipControl();
            this.tipControl = new TipControl();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckInPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckOutPictureBox)).BeginInit();
            this.errorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorPictureBox)).BeginInit();
            this.detailsPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loanDetailsPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Controls.Add(this.CheckInPictureBox);
            this.headerPanel.Controls.Add(this.groupBox1);
            this.headerPanel.Controls.Add(this.header2Label);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Controls.Add(this.CheckOutPictureBox);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(558, 70);
            this.headerPanel.TabIndex = 104;
            // 
            // CheckInPictureBox
            // 
            this.CheckInPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CheckInPictureBox.Image")));
            this.CheckInPictureBox.Location = new System.Drawing.Point(442, 12);
            this.CheckInPictureBox.Name = "CheckInPictureBox";
            this.CheckInPictureBox.Size = new System.Drawing.Size(48, 48);
            this.CheckInPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CheckInPictureBox.TabIndex = 76;
            this.CheckInPictureBox.TabStop = false;
            this.CheckInPictureBox.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(-8, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(569, 4);
            this.groupBox1.TabIndex = 75;
            this.groupBox1.TabStop = false;
            // 
            // header2Label
            // 
            this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.header2Label.ForeColor = System.Drawing.SystemColors.WindowText;
            this.header2Label.Location = new System.Drawing.Point(24, 35);
            this.header2Label.Name = "header2Label";
            this.header2Label.Size = new System.Drawing.Size(424, 27);
            this.header2Label.TabIndex = 74;
            this.header2Label.Text = "Create a new loan for collection items. A new loan will be created for the collec" +
                "tion item and user chosen below.";
            // 
            // headerLabel
            // 
            this.headerLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(26, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(258, 21);
            this.headerLabel.TabIndex = 73;
            this.headerLabel.Text = "Loan Check-Out";
            // 
            // CheckOutPictureBox
            // 
            this.CheckOutPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CheckOutPictureBox.Image")));
            this.CheckOutPictureBox.Location = new System.Drawing.Point(496, 12);
            this.CheckOutPictureBox.Name = "CheckOutPictureBox";
            this.CheckOutPictureBox.Size = new System.Drawing.Size(48, 48);
            this.CheckOutPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CheckOutPictureBox.TabIndex = 72;
            this.CheckOutPictureBox.TabStop = false;
            // 
            // divBox
            // 
            this.divBox.Location = new System.Drawing.Point(0, 407);
            this.divBox.Name = "divBox";
            this.divBox.Size = new System.Drawing.Size(563, 2);
            this.divBox.TabIndex = 105;
            this.divBox.TabStop = false;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(386, 419);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 8;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(467, 419);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // collectionItemLabel
            // 
            this.collectionItemLabel.AutoSize = true;
            this.collectionItemLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.collectionItemLabel.Location = new System.Drawing.Point(39, 110);
            this.collectionItemLabel.Name = "collectionItemLabel";
            this.collectionItemLabel.Size = new System.Drawing.Size(110, 13);
            this.collectionItemLabel.TabIndex = 109;
            this.collectionItemLabel.Text = "Collection Item:";
            // 
            // collectionItemTextBox
            // 
            this.collectionItemTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.collectionItemTextBox.ForeColor = System.Drawing.SystemColors.Desktop;
            this.collectionItemTextBox.Location = new System.Drawing.Point(42, 129);
            this.collectionItemTextBox.Name = "collectionItemTextBox";
            this.collectionItemTextBox.Size = new System.Drawing.Size(283, 21);
            this.collectionItemTextBox.TabIndex = 0;
            this.collectionItemTextBox.TextChanged += new System.EventHandler(this.collectionItemTextBox_TextChanged);
            this.collectionItemTextBox.Leave += new System.EventHandler(this.collectionItemTextBox_Leave);
            this.collectionItemTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.collectionItemTextBox_KeyUp);
            this.collectionItemTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.collectionItemTextBox_KeyPress);
            this.collectionItemTextBox.Enter += new System.EventHandler(this.collectionItemTextBox_Enter);
            // 
            // userTextBox
            // 
            this.userTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.userTextBox.ForeColor = System.Drawing.SystemColors.Desktop;
            this.userTextBox.Location = new System.Drawing.Point(42, 198);
            this.userTextBox.Name = "userTextBox";
            this.userTextBox.Size = new System.Drawing.Size(283, 21);
            this.userTextBox.TabIndex = 2;
            this.userTextBox.Leave += new System.EventHandler(this.userTextBox_Leave);
            this.userTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.userTextBox_KeyUp);
            this.userTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.userTextBox_KeyPress);
            this.userTextBox.Enter += new System.EventHandler(this.userTextBox_Enter);
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.userLabel.Location = new System.Drawing.Point(39, 179);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(41, 13);
            this.userLabel.TabIndex = 113;
            this.userLabel.Text = "User:";
            // 
            // editCollectionItemButton
            // 
            this.editCollectionItemButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editCollectionItemButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Borderless;
            this.editCollectionItemButton.Location = new System.Drawing.Point(363, 128);
            this.editCollectionItemButton.Name = "editCollectionItemButton";
            this.editCollectionItemButton.ShowFocusRectangle = false;
            this.editCollectionItemButton.Size = new System.Drawing.Size(21, 23);
            this.editCollectionItemButton.TabIndex = 1;
            this.editCollectionItemButton.ToolTipText = "Edit";
            this.editCollectionItemButton.Click += new System.EventHandler(this.editCollectionItemButton_Click);
            // 
            // editUserButton
            // 
            this.editUserButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editUserButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Borderless;
            this.editUserButton.Location = new System.Drawing.Point(363, 197);
            this.editUserButton.Name = "editUserButton";
            this.editUserButton.ShowFocusRectangle = false;
            this.editUserButton.Size = new System.Drawing.Size(21, 23);
            this.editUserButton.TabIndex = 3;
            this.editUserButton.ToolTipText = "Edit";
            this.editUserButton.Click += new System.EventHandler(this.editUserButton_Click);
            // 
            // errorPanel
            // 
            this.errorPanel.Controls.Add(this.errorLabel);
            this.errorPanel.Controls.Add(this.errorHeaderLabel);
            this.errorPanel.Controls.Add(this.errorPictureBox);
            this.errorPanel.Location = new System.Drawing.Point(549, 102);
            this.errorPanel.Name = "errorPanel";
            this.errorPanel.Size = new System.Drawing.Size(322, 139);
            this.errorPanel.TabIndex = 123;
            this.errorPanel.Visible = false;
            // 
            // errorLabel
            // 
            this.errorLabel.Location = new System.Drawing.Point(38, 40);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(273, 88);
            this.errorLabel.TabIndex = 2;
            this.errorLabel.Text = "ERROR";
            // 
            // errorHeaderLabel
            // 
            this.errorHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorHeaderLabel.Location = new System.Drawing.Point(38, 7);
            this.errorHeaderLabel.Name = "errorHeaderLabel";
            this.errorHeaderLabel.Size = new System.Drawing.Size(273, 29);
            this.errorHeaderLabel.TabIndex = 1;
            this.errorHeaderLabel.Text = "This loan cannot be authorized because of the following reason(s):";
            // 
            // errorPictureBox
            // 
            this.errorPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("errorPictureBox.Image")));
            this.errorPictureBox.Location = new System.Drawing.Point(6, 8);
            this.errorPictureBox.Name = "errorPictureBox";
            this.errorPictureBox.Size = new System.Drawing.Size(24, 24);
            this.errorPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.errorPictureBox.TabIndex = 0;
            this.errorPictureBox.TabStop = false;
            // 
            // detailsPanel
            // 
            this.detailsPanel.Controls.Add(this.groupBox2);
            this.detailsPanel.Controls.Add(this.returnedDateLabel);
            this.detailsPanel.Controls.Add(this.returnedDateTimePicker);
            this.detailsPanel.Controls.Add(this.dueDateLabel);
            this.detailsPanel.Controls.Add(this.dueDateTimePicker);
            this.detailsPanel.Controls.Add(this.startDateLabel);
            this.detailsPanel.Controls.Add(this.startDateTimePicker);
            this.detailsPanel.Controls.Add(this.loanDetailsHeaderLabel);
            this.detailsPanel.Controls.Add(this.loanDetailsPictureBox);
            this.detailsPanel.Location = new System.Drawing.Point(38, 247);
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Size = new System.Drawing.Size(514, 154);
            this.detailsPanel.TabIndex = 5;
            this.detailsPanel.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.renewLoanCheckBox);
            this.groupBox2.Controls.Add(this.loanDetailsLabel);
            this.groupBox2.Location = new System.Drawing.Point(214, 85);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(292, 64);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Details";
            // 
            // renewLoanCheckBox
            // 
            this.renewLoanCheckBox.AutoSize = true;
            this.renewLoanCheckBox.Location = new System.Drawing.Point(11, 39);
            this.renewLoanCheckBox.Name = "renewLoanCheckBox";
            this.renewLoanCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.renewLoanCheckBox.Size = new System.Drawing.Size(186, 17);
            this.renewLoanCheckBox.TabIndex = 1;
            this.renewLoanCheckBox.Text = "Renew this loan to the user.";
            this.renewLoanCheckBox.UseVisualStyleBackColor = true;
            this.renewLoanCheckBox.Visible = false;
            // 
            // loanDetailsLabel
            // 
            this.loanDetailsLabel.Location = new System.Drawing.Point(8, 16);
            this.loanDetailsLabel.Name = "loanDetailsLabel";
            this.loanDetailsLabel.Size = new System.Drawing.Size(279, 40);
            this.loanDetailsLabel.TabIndex = 0;
            this.loanDetailsLabel.Text = "...";
            // 
            // returnedDateLabel
            // 
            this.returnedDateLabel.AutoSize = true;
            this.returnedDateLabel.Location = new System.Drawing.Point(41, 87);
            this.returnedDateLabel.Name = "returnedDateLabel";
            this.returnedDateLabel.Size = new System.Drawing.Size(64, 13);
            this.returnedDateLabel.TabIndex = 14;
            this.returnedDateLabel.Text = "Returned:";
            // 
            // returnedDateTimePicker
            // 
            this.returnedDateTimePicker.DateFormat = Janus.Windows.CalendarCombo.DateFormat.DateTime;
            // 
            // returnedDateTimePicker.DropDownCalendar
            // 
            this.returnedDateTimePicker.DropDownCalendar.FirstMonth = new System.DateTime(2006, 12, 1, 0, 0, 0, 0);
            this.returnedDateTimePicker.DropDownCalendar.Name = "";
            this.returnedDateTimePicker.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.returnedDateTimePicker.Location = new System.Drawing.Point(41, 106);
            this.returnedDateTimePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.returnedDateTimePicker.MinuteIncrement = 1;
            this.returnedDateTimePicker.Name = "returnedDateTimePicker";
            this.returnedDateTimePicker.Nullable = true;
            this.returnedDateTimePicker.SecondIncrement = 3;
            this.returnedDateTimePicker.Size = new System.Drawing.Size(160, 21);
            this.returnedDateTimePicker.TabIndex = 2;
            this.returnedDateTimePicker.UseCompatibleTextRendering = false;
            this.returnedDateTimePicker.Value = new System.DateTime(2007, 8, 5, 0, 0, 0, 0);
            // 
            // dueDateLabel
            // 
            this.dueDateLabel.AutoSize = true;
            this.dueDateLabel.Location = new System.Drawing.Point(211, 32);
            this.dueDateLabel.Name = "dueDateLabel";
            this.dueDateLabel.Size = new System.Drawing.Size(35, 13);
            this.dueDateLabel.TabIndex = 12;
            this.dueDateLabel.Text = "Due:";
            // 
            // dueDateTimePicker
            // 
            this.dueDateTimePicker.DateFormat = Janus.Windows.CalendarCombo.DateFormat.DateTime;
            // 
            // dueDateTimePicker.DropDownCalendar
            // 
            this.dueDateTimePicker.DropDownCalendar.FirstMonth = new System.DateTime(2006, 12, 1, 0, 0, 0, 0);
            this.dueDateTimePicker.DropDownCalendar.Name = "";
            this.dueDateTimePicker.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dueDateTimePicker.Location = new System.Drawing.Point(211, 51);
            this.dueDateTimePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dueDateTimePicker.MinuteIncrement = 1;
            this.dueDateTimePicker.Name = "dueDateTimePicker";
            this.dueDateTimePicker.Nullable = true;
            this.dueDateTimePicker.SecondIncrement = 3;
            this.dueDateTimePicker.Size = new System.Drawing.Size(185, 21);
            this.dueDateTimePicker.TabIndex = 1;
            this.dueDateTimePicker.UseCompatibleTextRendering = false;
            this.dueDateTimePicker.Value = new System.DateTime(2007, 8, 5, 0, 0, 0, 0);
            // 
            // startDateLabel
            // 
            this.startDateLabel.AutoSize = true;
            this.startDateLabel.Location = new System.Drawing.Point(41, 32);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(40, 13);
            this.startDateLabel.TabIndex = 10;
            this.startDateLabel.Text = "Start:";
            // 
            // startDateTimePicker
            // 
            // 
            // startDateTimePicker.DropDownCalendar
            // 
            this.startDateTimePicker.DropDownCalendar.FirstMonth = new System.DateTime(2006, 12, 1, 0, 0, 0, 0);
            this.startDateTimePicker.DropDownCalendar.Name = "";
            this.startDateTimePicker.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.startDateTimePicker.Location = new System.Drawing.Point(41, 52);
            this.startDateTimePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.Nullable = true;
            this.startDateTimePicker.SecondIncrement = 3;
            this.startDateTimePicker.Size = new System.Drawing.Size(115, 21);
            this.startDateTimePicker.TabIndex = 0;
            this.startDateTimePicker.Value = new System.DateTime(2007, 8, 5, 0, 0, 0, 0);
            this.startDateTimePicker.Leave += new System.EventHandler(this.startDateTimePicker_Leave);
            // 
            // loanDetailsHeaderLabel
            // 
            this.loanDetailsHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.loanDetailsHeaderLabel.Location = new System.Drawing.Point(38, 7);
            this.loanDetailsHeaderLabel.Name = "loanDetailsHeaderLabel";
            this.loanDetailsHeaderLabel.Size = new System.Drawing.Size(289, 23);
            this.loanDetailsHeaderLabel.TabIndex = 1;
            this.loanDetailsHeaderLabel.Text = "Set the details for the duration of this loan:";
            // 
            // loanDetailsPictureBox
            // 
            this.loanDetailsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("loanDetailsPictureBox.Image")));
            this.loanDetailsPictureBox.Location = new System.Drawing.Point(6, 8);
            this.loanDetailsPictureBox.Name = "loanDetailsPictureBox";
            this.loanDetailsPictureBox.Size = new System.Drawing.Size(24, 24);
            this.loanDetailsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.loanDetailsPictureBox.TabIndex = 0;
            this.loanDetailsPictureBox.TabStop = false;
            // 
            // keepScreenOpenCheckBox
            // 
            this.keepScreenOpenCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.keepScreenOpenCheckBox.Location = new System.Drawing.Point(41, 422);
            this.keepScreenOpenCheckBox.Name = "keepScreenOpenCheckBox";
            this.keepScreenOpenCheckBox.Size = new System.Drawing.Size(277, 16);
            this.keepScreenOpenCheckBox.TabIndex = 125;
            this.keepScreenOpenCheckBox.TabStop = false;
            this.keepScreenOpenCheckBox.Text = "Keep this screen open to create new loans.";
            this.keepScreenOpenCheckBox.UseVisualStyleBackColor = true;
            // 
            // reservationsLinkLabel
            // 
            this.reservationsLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
            this.reservationsLinkLabel.AutoSize = true;
            this.reservationsLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
            this.reservationsLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
            this.reservationsLinkLabel.Location = new System.Drawing.Point(240, 225);
            this.reservationsLinkLabel.Name = "reservationsLinkLabel";
            this.reservationsLinkLabel.Size = new System.Drawing.Size(144, 13);
            this.reservationsLinkLabel.TabIndex = 5;
            this.reservationsLinkLabel.TabStop = true;
            this.reservationsLinkLabel.Text = "View list of reservations";
            this.reservationsLinkLabel.Visible = false;
            this.reservationsLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
            this.reservationsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.reservationsLinkLabel_LinkClicked);
            // 
            // switchLinkLabel
            // 
            this.switchLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
            this.switchLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
            this.switchLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
            this.switchLinkLabel.Location = new System.Drawing.Point(398, 74);
            this.switchLinkLabel.Name = "switchLinkLabel";
            this.switchLinkLabel.Size = new System.Drawing.Size(144, 13);
            this.switchLinkLabel.TabIndex = 6;
            this.switchLinkLabel.TabStop = true;
            this.switchLinkLabel.Text = "Switch to...";
            this.switchLinkLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.switchLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
            this.switchLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.switchLoanTypeLinkLabel_LinkClicked);
            // 
            // clearLinkLabel
            // 
            this.clearLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
            this.clearLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
            this.clearLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
            this.clearLinkLabel.Location = new System.Drawing.Point(398, 90);
            this.clearLinkLabel.Name = "clearLinkLabel";
            this.clearLinkLabel.Size = new System.Drawing.Size(144, 13);
            this.clearLinkLabel.TabIndex = 7;
            this.clearLinkLabel.TabStop = true;
            this.clearLinkLabel.Text = "Clear this form.";
            this.clearLinkLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.clearLinkLabel.Visible = false;
            this.clearLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
            this.clearLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clearLinkLabel_LinkClicked);
            // 
            // collectionItemCodeLinkLabel
            // 
            this.collectionItemCodeLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
            this.collectionItemCodeLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
            this.collectionItemCodeLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.collectionItemCodeLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
            this.collectionItemCodeLinkLabel.Location = new System.Drawing.Point(41, 156);
            this.collectionItemCodeLinkLabel.Name = "collectionItemCodeLinkLabel";
            this.collectionItemCodeLinkLabel.Size = new System.Drawing.Size(343, 13);
            this.collectionItemCodeLinkLabel.TabIndex = 126;
            this.collectionItemCodeLinkLabel.TabStop = true;
            this.collectionItemCodeLinkLabel.Text = "[CODE]";
            this.collectionItemCodeLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
            // 
            // helpLinkLabel
            // 
            this.helpLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
            this.helpLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
            this.helpLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
            this.helpLinkLabel.Location = new System.Drawing.Point(38, 74);
            this.helpLinkLabel.Name = "helpLinkLabel";
            this.helpLinkLabel.Size = new System.Drawing.Size(144, 15);
            this.helpLinkLabel.TabIndex = 127;
            this.helpLinkLabel.TabStop = true;
            this.helpLinkLabel.Text = "Help";
            this.helpLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
            this.helpLinkLabel.Click += new System.EventHandler(this.helpLinkLabel_Click);
            // 
            // keepUserSelectedCheckBox
            // 
            this.keepUserSelectedCheckBox.AutoSize = true;
            this.keepUserSelectedCheckBox.Location = new System.Drawing.Point(42, 224);
            this.keepUserSelectedCheckBox.Name = "keepUserSelectedCheckBox";
            this.keepUserSelectedCheckBox.Size = new System.Drawing.Size(163, 17);
            this.keepUserSelectedCheckBox.TabIndex = 4;
            this.keepUserSelectedCheckBox.Text = "Keep this user selected.";
            this.keepUserSelectedCheckBox.UseVisualStyleBackColor = true;
            // 
            // userBarcodeTipControl
            // 
            this.userBarcodeTipControl.BackColor = System.Drawing.Color.Transparent;
            this.userBarcodeTipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.userBarcodeTipControl.InfoOnly = false;
            this.userBarcodeTipControl.Location = new System.Drawing.Point(328, 196);
            this.userBarcodeTipControl.Name = "userBarcodeTipControl";
            this.userBarcodeTipControl.Size = new System.Drawing.Size(32, 23);
            this.userBarcodeTipControl.TabIndex = 122;
            // 
            // collectionItemBarcodeTipControl
            // 
            this.collectionItemBarcodeTipControl.BackColor = System.Drawing.Color.Transparent;
            this.collectionItemBarcodeTipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.collectionItemBarcodeTipControl.InfoOnly = false;
            this.collectionItemBarcodeTipControl.Location = new System.Drawing.Point(328, 127);
            this.collectionItemBarcodeTipControl.Name = "collectionItemBarcodeTipControl";
            this.collectionItemBarcodeTipControl.Size = new System.Drawing.Size(32, 23);
            this.collectionItemBarcodeTipControl.TabIndex = 121;
            // 
            // tipControl
            // 
            this.tipControl.BackColor = System.Drawing.Color.Transparent;
            this.tipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tipControl.Location = new System.Drawing.Point(413, 125);
            this.tipControl.Name = "tipControl";
            this.tipControl.Size = new System.Drawing.Size(130, 80);
            this.tipControl.TabIndex = 118;
            this.tipControl.TipText = "You can use a barcode scanner in the text boxes to quickly make selections.";
            // 
            // LoanDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 450);
            this.Controls.Add(this.keepUserSelectedCheckBox);
            this.Controls.Add(this.helpLinkLabel);
            this.Controls.Add(this.collectionItemCodeLinkLabel);
            this.Controls.Add(this.clearLinkLabel);
            this.Controls.Add(this.switchLinkLabel);
            this.Controls.Add(this.reservationsLinkLabel);
            this.Controls.Add(this.keepScreenOpenCheckBox);
            this.Controls.Add(this.detailsPanel);
            this.Controls.Add(this.errorPanel);
            this.Controls.Add(this.userBarcodeTipControl);
            this.Controls.Add(this.collectionItemBarcodeTipControl);
            this.Controls.Add(this.editUserButton);
            this.Controls.Add(this.editCollectionItemButton);
            this.Controls.Add(this.tipControl);
            this.Controls.Add(this.userTextBox);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.collectionItemTextBox);
            this.Controls.Add(this.collectionItemLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.divBox);
            this.Controls.Add(this.headerPanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider.SetHelpKeyword(this, "LoanManagement.html");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoanDetailForm";
            this.helpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LoanCheckOutForm";
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CheckInPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckOutPictureBox)).EndInit();
            this.errorPanel.ResumeLayout(false);
            this.errorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorPictureBox)).EndInit();
            this.detailsPanel.ResumeLayout(false);
            this.detailsPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loanDetailsPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Properties

        /// <summary>
        /// Read by the caller after ShowDialog returns; true means at least one check-out or
        /// check-in was saved during this session.
        /// </summary>
        public bool IsDirty 
        {
            get {return isDirty;}
        }

        /// <summary>
        /// Fixed by the constructor. When false, Open hides the switch link and the keep-open
        /// checkbox, and the clear link is never shown.
        /// </summary>
        public bool ShowAsKiosk 
        {
            get {return showAsKiosk;}
        }
        #endregion


        #region Private Fields
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// -1 means no item selected. UpdateSelectedCollectionItem treats any value below 1 as
        /// none, so 0 behaves the same way.
        /// </summary>
        private int collectionItemID = -1;
        /// <summary>
        /// -1 means no user selected. For users without AllowManageAllLoans, Open and Cancel always
        /// put their own Security.User.ID here.
        /// </summary>
        private int userID = -1;
        /// <summary>
        /// Set only by the history constructor; Open and ViewHistoricalDetails load the past loan
        /// from it.
        /// </summary>
        private int IDOfLoan = -1;
        /// <summary>
        /// Passed unchanged as the first argument of Loan.NewCheckOut. Only the six-argument
        /// constructor sets it; otherwise it stays -1.
        /// </summary>
        private int IDOfParentLoan = -1;
        #endregion


        #region Construction, open and close
        /// <summary>
        /// Picks the mode from the item's current state: an item already on loan opens in check-in
        /// mode, any other opens in check-out mode.
        /// </summary>
        public LoanDetailForm(int collectionItemID, Media mediaType, bool showAsKiosk)
        {
            InitializeComponent();

            this.collectionItemID = collectionItemID;
            this.mediaType = mediaType;
            this.showAsKiosk = showAsKiosk;
            
            if (Loan.IsCollectionItemOnLoan(collectionItemID)) {loanType = Loan.LoanTypes.CheckIn;}
            else {loanType = Loan.LoanTypes.CheckOut;}

            Open();
        }

        /// <summary>
        /// Caller fixes the mode. Open still overrides it only on the history path, so CheckOut or
        /// CheckIn passed here stays as given.
        /// </summary>
        public LoanDetailForm(Loan.LoanTypes loanType,int collectionItemID, Media mediaType, bool showAsKiosk)
        {
            InitializeComponent();

            this.collectionItemID = collectionItemID;
            this.mediaType = mediaType;
            this.loanType = loanType;
            this.showAsKiosk = showAsKiosk;

            Open();
        }


        /// <summary>
        /// Pre-selects both item and user. SaveCheckIn uses this constructor for renewals, with
        /// showAsKiosk false so the switch link and keep-open option are hidden.
        /// </summary>
        public LoanDetailForm(Loan.LoanTypes loanType,int collectionItemID, int userID, int IDOfParentLoan, Media mediaType, bool showAsKiosk)
        {
            InitializeComponent();

            this.collectionItemID = collectionItemID;
            this.userID = userID;
            
            this.IDOfParentLoan = IDOfParentLoan;
            this.mediaType = mediaType;
            this.loanType = loanType;
            this.showAsKiosk = showAsKiosk;

            Open();
        }

        /// <summary>
        /// Always opens as History. The item is not known here; Open reads it from the loan record,
        /// and mediaType is not stored.
        /// </summary>
        public LoanDetailForm(int loanID, bool viewAsHistorical, Media mediaType, bool showAsKiosk)
        {
            InitializeComponent();

            loanType = Loan.LoanTypes.History;
            IDOfLoan = loanID;
            this.showAsKiosk = showAsKiosk;

            Open();
        }



        private void switchLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            SwitchLoanType();
        }

        private void switchLoanTypeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            SwitchLoanType();
        }

        private void helpLinkLabel_Click(object sender, System.EventArgs e)
        {
            OpenHelpTopic();
        }


        /// <summary>
        /// Does nothing when no loan is being prepared. Otherwise it asks for confirmation and, on
        /// Yes, Cancel drops the selected item (and the user, per the keep-user rules).
        /// </summary>
        private void clearLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (!isLoanBeingEdited) {return;}
            if (UI.ShowQueryDialog("A loan is being edited, cancel anyway?") == DialogResult.Yes) {Cancel();}
        }

        #endregion

        #region Event handlers - collection item

        private void collectionItemTextBox_TextChanged(object sender, System.EventArgs e)
        {
            //called for all changes, including setting the text programatically
        }


        /// <summary>
        /// Empties the box on focus only when nothing is selected, so a scan or typed code starts
        /// from blank. A selected item's quoted title is left in place.
        /// </summary>
        private void collectionItemTextBox_Enter(object sender, System.EventArgs e)
        {
            ClearCollectionItem();
        }

        /// <summary>
        /// Leaving the box is what triggers the lookup, so a barcode scanner ending with Tab moves
        /// focus and selects the item in one step.
        /// </summary>
        private void collectionItemTextBox_Leave(object sender, System.EventArgs e)
        {
            SearchForCollectionItem();
        }

        /// <summary>
        /// Once an item is selected, typed characters are swallowed so the quoted title cannot be
        /// edited. A '.' instead clears the selection, and the box goes back to "None selected."
        /// through UpdateSelectedCollectionItem.
        /// </summary>
        private void collectionItemTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (collectionItemID == -1)
            {  
                e.Handled = false;
            }
            else 
            {
                if (e.KeyChar == '.')
                {
                    collectionItemID = -1;
                    UpdateSelectedCollectionItem();
                }
                else e.Handled = true; 
            }
        }

        private void collectionItemTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete is handled on KeyUp, since KeyPress is not raised for it, and drops the
            // selection the same way '.' does.
            if (e.KeyCode == Keys.Delete) 
            {
                collectionItemID = -1;
                UpdateSelectedCollectionItem();
            }
        }

        #endregion

        #region Event handlers - user		
        private void editCollectionItemButton_Click(object sender, System.EventArgs e)
        {
            SelectCollectionItem();
        }

        private void userTextBox_Enter(object sender, System.EventArgs e)
        {
            ClearUser();
        }

        private void userTextBox_Leave(object sender, System.EventArgs e)
        {
            SearchForUser();
        }

        /// <summary>
        /// Same rule as the item box: typing is blocked while a user is selected, and '.' or Delete
        /// clears the selection.
        /// </summary>
        private void userTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (userID == -1) 
            {
                e.Handled = false;
            }
            else 
            {
                if (e.KeyChar == '.')
                {
                    userID = -1;
                    UpdateSelectedUser();
                }
                else e.Handled = true; 
            }
        }

        private void userTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) 
            {
                userID = -1;
                UpdateSelectedUser();
            }
        }

        private void editUserButton_Click(object sender, System.EventArgs e)
        {
            SelectUser();
        }
        #endregion

        #region Event handlers - various
        private void reservationsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            EditReservations();
        }
        
        /// <summary>
        /// Recalculates the due date whenever the start date is left while a loan is being
        /// prepared. UpdateDueDate itself does nothing outside check-out mode.
        /// </summary>
        private void startDateTimePicker_Leave(object sender, System.EventArgs e)
        {
            if (isLoanBeingEdited) UpdateDueDate();
        }

        /// <summary>
        /// History mode has no save path, and OK stays disabled there anyway.
        /// </summary>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            UI.ShowBusy(false);

            bool result = false;

            if (loanType == Loan.LoanTypes.CheckOut) {result = SaveCheckOut();}
            if (loanType == Loan.LoanTypes.CheckIn) {result = SaveCheckIn();}
            
            if (!result)
            {
                // Setting DialogResult to None keeps the modal dialog open, so staff can correct
                // the input after a failed save.
                DialogResult = DialogResult.None;
                return;
            }

            // Without keep-open, setting DialogResult to OK closes the modal dialog. With
            // keep-open, Close(false) finds isLoanBeingEdited false, because the save already ran
            // Cancel, and resets the form for the next loan instead of closing.
            if (!keepScreenOpenCheckBox.Checked) DialogResult = DialogResult.OK;
            else Close(false);
        }

        /// <summary>
        /// Passing true makes Close ask whether to close at all when keep-open is ticked, rather
        /// than only resetting the form.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Close(true);
        }
        #endregion

        #region Form Open and Close
        /// <summary>
        /// Rebuilds every mode-dependent control state. It runs from each constructor and again on
        /// every SwitchLoanType, so each branch sets both the visible and enabled flags it needs
        /// instead of relying on earlier values.
        /// </summary>
        private void Open()
        {
            const int FULLHEIGHT = 480;
            const int FULLWIDTH = 564;

            try
            {
                UI.ShowBusy(true);
                helpProvider.HelpNamespace = Helper.GetHelpFilepath();

                detailsPanel.Visible = false;
                errorPanel.Visible = false;

                // Forces a fixed outer size of 564 by 480. errorPanel at (38,258) and detailsPanel
                // at (38,247) occupy nearly the same area under the user field, which is why
                // NewCheckOut and NewCheckIn hide one before showing the other.
                this.Size = new System.Drawing.Size(FULLWIDTH,FULLHEIGHT);

                errorPanel.Location = new Point(38,258);
                detailsPanel.Location = new Point(38,247);
                CheckInPictureBox.Location = new Point(480,11);
                CheckInPictureBox.Visible = false;
                CheckOutPictureBox.Location = new Point(480,11);
                CheckOutPictureBox.Visible = false;
                // OK starts disabled and is enabled only at the end of a successful NewCheckOut or
                // NewCheckIn.
                OKButton.Enabled = false;

                //prime form to not dirty

                isDirty = false;

                //get the collection item if passed a loan id (previous loans only)

                bool loanIsOver = false;
                // For a past loan the item is read from the loan record, and loan.IsOnLoan() is
                // stored in loanIsOver.
                if (loanType == Loan.LoanTypes.History) 
                {
                    using (Loan loan = new Loan(IDOfLoan))
                    {
                        collectionItemID = loan.GetFieldAsInt("CollectionItemID");
                        loanIsOver = loan.IsOnLoan();        
                    }
                }

                //find out if the item has been passed on the loan (overrides)
                if (collectionItemID != -1 && loanIsOver) 
                {
                    // When the record reports IsOnLoan, the history view is replaced by a live
                    // mode: check-in if the item is on loan now, check-out otherwise. The history
                    // branch below is then skipped.
                    if (Loan.IsCollectionItemOnLoan(collectionItemID)) {loanType = Loan.LoanTypes.CheckIn;}
                    else {loanType = Loan.LoanTypes.CheckOut;}
                }

                

                //set the form to show a history of the loan - this cannot be edited
                if (loanType == Loan.LoanTypes.History) 
                {
                    this.Text = "Loan History";
                    headerLabel.Text = "Loan History";
                    header2Label.Text = LoanDetailForm.TEXT_LOANHISTORY;

                    CheckOutPictureBox.Visible = true;

                    renewLoanCheckBox.Visible = false;
                    switchLinkLabel.Visible = false;

                    // ViewHistoricalDetails fills and locks all fields, and the return skips the
                    // role and selection setup, which applies only to live loans.
                    ViewHistoricalDetails();
                    return;
                }

                else



                //set the title and text
                if (loanType == Loan.LoanTypes.CheckOut)
                {
                    this.Text = "Check out item on loan";
                    headerLabel.Text = "Loan Check Out";
                    header2Label.Text = LoanDetailForm.TEXT_CHECKOUTHEADER;

                    CheckOutPictureBox.Visible = true;

                    returnedDateTimePicker.Enabled = false;
                    // A new loan has no return date, so the returned picker is emptied and
                    // disabled.
                    returnedDateTimePicker.IsNullDate = true;
                    userTextBox.Enabled = true;
                    editUserButton.Enabled = true;

                    renewLoanCheckBox.Visible = false;

                    switchLinkLabel.Text = LoanDetailForm.TEXT_SWITCHTOCHECKIN;
                }

                else
                {
                    this.Text = "Check in item from loan";
                    headerLabel.Text = "Loan Check In";
                    header2Label.Text = LoanDetailForm.TEXT_CHECKINHEADER;

                    returnedDateTimePicker.Enabled = true;
                    CheckInPictureBox.Visible = true;

                    returnedDateTimePicker.Enabled = true;
                    // Check-in takes the borrower from the current loan, so the user box is
                    // disabled here. The role block below re-enables it for managers.
                    userTextBox.Enabled = false;
                    editUserButton.Enabled = false;

                    // In check-in mode loanDetailsLabel holds the renew prompt; in check-out mode
                    // UpdateDueDate later overwrites it with its reason text.
                    loanDetailsLabel.Text = LoanDetailForm.TEXT_RENEWLOAN;
                    renewLoanCheckBox.Visible = true;

                    switchLinkLabel.Text = LoanDetailForm.TEXT_SWITCHTOCHECKOUT;
                }

                //set defaults

                if (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans")) 
                {
                    // Runs after the mode branches and overrides their user-box settings. Managers
                    // can pick any user in both modes; other users are fixed to themselves and can
                    // only add reservations, not list them.
                    userTextBox.Enabled = true;
                    editUserButton.Enabled = true;
                    reservationsLinkLabel.Text = LoanDetailForm.TEXT_VIEWRESERVATIONS;
                }
                else 
                {
                    userTextBox.Enabled = false;
                    editUserButton.Enabled = false;
                    userID = Security.User.ID;
                    reservationsLinkLabel.Text = LoanDetailForm.TEXT_ADDRESERVATION;
                }

                isLoanBeingEdited = false;

                //hide some controls
                
                if (!showAsKiosk) 
                {
                    switchLinkLabel.Visible = false;
                    keepScreenOpenCheckBox.Visible = false;
                }

                //render the form

                UpdateSelectedCollectionItem();
                // collectionItemID is usually set by now, so these calls render the fields and run
                // NewCheckOut or NewCheckIn. Each one returns early until both item and user are
                // chosen.
                UpdateSelectedUser();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// For check-out and check-in, an unsaved loan needs confirmation before anything happens;
        /// History always proceeds. With keep-open ticked, Cancel only resets the form. Only the
        /// cancel button path then asks whether to really close, and No also resets.
        /// </summary>
        private void Close(bool cancelButton)
        {
            UI.ShowBusy(false);

            bool close = false;

            if (loanType == Loan.LoanTypes.CheckOut || loanType == Loan.LoanTypes.CheckIn)
            {
                if (isLoanBeingEdited)
                {
                    if (UI.ShowQueryDialog("A loan is being edited, cancel anyway?") == DialogResult.Yes) {close = true;}
                }
                else 
                {
                    close = true;
                }

            }

            if (loanType == Loan.LoanTypes.History) close = true;

            if (!close) {return;}

            if (keepScreenOpenCheckBox.Checked) 
            {
                // cancel

                if (cancelButton)
                {
                    if (UI.ShowQueryDialog("Are you sure you want to close?") == DialogResult.Yes) {DialogResult = DialogResult.Cancel;}
                    else Cancel();
                }
                else Cancel();

            }
            else 
            {
                //close the screen
                DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Leaves the form blank for the next loan. The user is reset first and then the item,
        /// ending in UpdateSelectedCollectionItem and Clear, so OK is disabled and
        /// isLoanBeingEdited is false afterwards.
        /// </summary>
        private void Cancel()
        {
            //allow the user to be kept selected - in the cases of returns, it will reset to the available user

            if (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans")) 
            {
                if (!keepUserSelectedCheckBox.Checked) {userID = -1;}
            }
            else {userID = Security.User.ID;}

            // The item is still selected at this point, so this redraw can run NewCheckOut or
            // NewCheckIn once more before the item is cleared below.
            UpdateSelectedUser();

            collectionItemID = -1;
            UpdateSelectedCollectionItem();

            Clear();
        }


        /// <summary>
        /// Declining the prompt leaves everything unchanged. Otherwise the item is dropped and the
        /// mode toggles only between CheckOut and CheckIn; History stays History. Open then redraws
        /// the form for the new mode and keeps the current user.
        /// </summary>
        private void SwitchLoanType()
        {
            if (isLoanBeingEdited)
            {
                if (UI.ShowQueryDialog("A loan is being edited, cancel anyway?") == DialogResult.No) {return;}
            }

            collectionItemID = -1;

            if (loanType == Loan.LoanTypes.CheckOut) {loanType = Loan.LoanTypes.CheckIn;}
            else 
            {
                if (loanType == Loan.LoanTypes.CheckIn) {loanType = Loan.LoanTypes.CheckOut;}
            }
            
            Open();
        }
        #endregion

        #region Collection Item Selection
        private void SelectCollectionItem()
        {
            using (CollectionItemListForm f = new CollectionItemListForm(mediaType))
            {
                f.ShowDialog();
        
                // SelectedRowID is -1 when the picker was closed without a choice, and the current
                // selection is then kept.
                if (f.SelectedRowID != -1) 
                {
                    collectionItemID = f.SelectedRowID;
                    UpdateSelectedCollectionItem();
                }
            }
        }

        private void ClearCollectionItem()
        {
            if (collectionItemID == -1)
            {
                collectionItemTextBox.Text = string.Empty;
                collectionItemTextBox.Cursor = Cursors.Default;
                collectionItemTextBox.SelectionStart = 0;
                collectionItemTextBox.SelectionLength = collectionItemTextBox.Text.Length;
            }
        }

        private void SearchForCollectionItem()
        {
            try
            {
                UI.ShowBusy(true);

                // Leaving the box with an item already selected must not repeat the lookup, since
                // the box then shows the quoted title, not a code.
                if (collectionItemID != -1) {return;}

                // The entered text is matched through GetItemIDForFieldValue with "ALL" as the
                // field argument. The returned ID replaces collectionItemID, and
                // UpdateSelectedCollectionItem then decides whether it counts as a selection (1 or
                // more).
                if (collectionItemTextBox.Text.Trim() != string.Empty) {collectionItemID = CollectionItem.GetItemIDForFieldValue("ALL",collectionItemTextBox.Text);}
                else {collectionItemID = -1;}

                UpdateSelectedCollectionItem();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }


        private void UpdateSelectedCollectionItem()
        {
            string title;
            string code;

            // Values below 1 mean no selection. Clear then hides the details and disables OK, so a
            // save can never go ahead without an item.
            if (collectionItemID < 1) 
            {
                collectionItemTextBox.Text = LoanDetailForm.TEXT_NOCOLLECTIONITEM;
                collectionItemTextBox.Cursor = Cursors.Default;
                
                reservationsLinkLabel.Visible = false;
                collectionItemCodeLinkLabel.Text = string.Empty;

                Clear();
            }
            else 
            {
                // DoEvents lets pending paint and focus messages run before the database calls
                // below.
                System.Windows.Forms.Application.DoEvents();
                UI.ShowBusy(true);
            
                //get the collection item details and apply:

                title = string.Empty;
                code = string.Empty;

                CollectionItem.GetTitleAndCode(collectionItemID, ref title, ref code);

                // The title is wrapped in quotes, for example "Example Title" with the quotes. The
                // same quoted text is later passed to Loan.NewCheckOut and used in the history
                // summary.
                collectionItemTextBox.Text = "\"" + title + "\"";
                if (!string.IsNullOrEmpty(code)) collectionItemCodeLinkLabel.Text = string.Format(TEXT_CODEFORITEM, code);
                else collectionItemCodeLinkLabel.Text = string.Empty;

                collectionItemTextBox.Cursor = Cursors.Hand;
                reservationsLinkLabel.Visible = true;

                // Re-evaluates the loan for the current mode. For History, NewCheckIn returns at
                // once because its mode check fails, so only the display is updated.
                if (loanType == Loan.LoanTypes.CheckOut) {NewCheckOut();}
                else {NewCheckIn();}

                UI.ShowBusy(false);
            }
        }
        #endregion

        #region User Selection

        private void SelectUser()
        {
            // Users without AllowManageAllLoans cannot open the picker, which keeps them bound to
            // their own account.
            if (!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans")) return;
            System.Windows.Forms.Application.DoEvents();
            UI.ShowBusy(true);

            // The current userID is passed in, so the picker opens on the current user.
            using (UserListForm f = new UserListForm(userID))
            {
                f.ShowDialog();
                        
                if (f.SelectedRowID != -1) 
                {
                    userID = f.SelectedRowID;
                    UpdateSelectedUser(); 
                }
            }

             UI.ShowBusy(false);
        }


        /// <summary>
        /// Like ClearCollectionItem, it acts only when no user is selected, and it also hides the
        /// keep-user checkbox, which has no meaning without a user.
        /// </summary>
        private void ClearUser()
        {
            if (userID == -1)
            {
                userTextBox.Text = string.Empty;
                userTextBox.Cursor = Cursors.Default;
                keepUserSelectedCheckBox.Checked = false;
                keepUserSelectedCheckBox.Visible = false;
            }
        }

        private void SearchForUser()
        {
            try
            {
                UI.ShowBusy(true);

                if (userID != -1) {return;}

                // User.GetIDForCode resolves a typed or scanned user code to an ID.
                if (userTextBox.Text.Trim() != string.Empty) {userID = User.GetIDForCode(userTextBox.Text);}
                else {userID = -1;}

                UpdateSelectedUser();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Switches the selection to the user whose reservation is next for the item, if any.
        /// Keep-user is unticked so Cancel later resets the user, and UpdateSelectedUser re-runs
        /// NewCheckOut for the new borrower.
        /// </summary>
        private void GetUserForNextReservation()
        {
            int reservationUserID = Reservation.GetIDOfUserForNextReservation(collectionItemID);
            if (reservationUserID != -1)
            {
                keepUserSelectedCheckBox.Checked = false;
                userID = reservationUserID;
                UpdateSelectedUser();
            }
        }

        /// <summary>
        /// Values below 1 mean no user; Clear then blocks saving. Otherwise the full name is shown
        /// in quotes and the loan is re-evaluated for the current mode, just as for the item.
        /// </summary>
        private void UpdateSelectedUser()
        {
            if (userID < 1) 
            {
                userTextBox.Text = LoanDetailForm.TEXT_NOUSER;
                userTextBox.Cursor = Cursors.Default;
                keepUserSelectedCheckBox.Checked = false;
                keepUserSelectedCheckBox.Visible = false;

                Clear();
            }
            else 
            {
                System.Windows.Forms.Application.DoEvents();
                UI.ShowBusy(true);
            
                //get the user details and apply them:

                using (User user = new User(userID))
                {
                    userTextBox.Text = "\"" + user.FullName + "\"";
                    userTextBox.Cursor = Cursors.Hand;
                }

                keepUserSelectedCheckBox.Visible = true;

                if (loanType == Loan.LoanTypes.CheckOut) {NewCheckOut();} 
                else {NewCheckIn();}

                UI.ShowBusy(false);
            }
        }
        #endregion

        #region Loan Details
        /// <summary>
        /// Managers get the reservation list, and choosing a row that carries a user selects that
        /// user for the loan. Other users can only confirm and create a reservation for themselves
        /// on the current item, with errors from Reservation.Create shown in a dialog.
        /// </summary>
        private void EditReservations()
        {
            StringList errors;

            if (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans")) 
            {
                //admin

                using (LoanReservationListForm f = new LoanReservationListForm(collectionItemID))
                {
                    f.ShowDialog();
                    
                    if (f.SelectedRowID != -1) 
                    {
                        // A chosen row may still have no user (-1); the current user is then kept.
                        if (f.UserID != -1)
                        {
                            userID = f.UserID;
                            UpdateSelectedUser();
                        }   
                    }
                }
            }
            else 
            {
                //user adding a new reservation

                if (UI.ShowQueryDialog("Are you sure you want to add a reservation for this item?") == DialogResult.No) {return;}
                errors = new StringList();
                
                if (Reservation.Create(collectionItemID, userID,  ref errors) == -1) {UI.ShowErrorDialog(errors.ToString());}
                else {UI.ShowMessageDialog("A reservation for this item has been created.");}
            }


        }

        /// <summary>
        /// Disables saving without touching the selection. The user edit button is re-enabled only
        /// for managers outside check-out mode; in check-out mode it keeps whatever state it had.
        /// </summary>
        private void Clear()
        {
            //clear the form and prevent new loans

            OKButton.Enabled = false;
            detailsPanel.Visible = false;
            clearLinkLabel.Visible = false;

            editCollectionItemButton.Enabled = true;
            if (loanType != Loan.LoanTypes.CheckOut && Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans")) {editUserButton.Enabled = true;}

            isLoanBeingEdited = false;
        }

        /// <summary>
        /// Due date comes from Loan.GetDueDateForNewLoan using the current start date, user and
        /// item. The reason list it fills is shown in loanDetailsLabel, in place of any earlier
        /// text there.
        /// </summary>
        private void UpdateDueDate()
        {
            StringList reasonFrameLengthCannotBeCalculated = new StringList();
            if (loanType != Loan.LoanTypes.CheckOut) {return;}

            dueDateTimePicker.Value = Loan.GetDueDateForNewLoan(startDateTimePicker.Value, userID, collectionItemID, ref reasonFrameLengthCannotBeCalculated).Value;
            loanDetailsLabel.Text = reasonFrameLengthCannotBeCalculated.Text;

        }

        /// <summary>
        /// Loads the stored loan into the fields, redraws item and user (whose NewCheckIn and
        /// NewCheckOut calls return early in History mode), writes a summary, then disables every
        /// editable control. Nothing on this path can save.
        /// </summary>
        private void ViewHistoricalDetails()
        {
            if (loanType != Loan.LoanTypes.History) {return;}

            //clear the screeen
            keepScreenOpenCheckBox.Visible = false;
            tipControl.Visible = false;
            errorPanel.Visible = false;
            errorLabel.Text = string.Empty;
            OKButton.Enabled = false;
            detailsPanel.Visible = false;

            //get the detaisl of the loan
            bool settled = false;

            using (Loan loan = new Loan(IDOfLoan))
            {
                collectionItemID = loan.GetFieldAsInt("CollectionItemID");
                userID = loan.GetFieldAsInt("UserID");
                startDateTimePicker.Value = loan.GetFieldAsDateTime("StartDate").Value;
                dueDateTimePicker.Value = loan.GetFieldAsDateTime("DueDate").Value;
                // The summary below formats this value, so the returned date shown there comes
                // from the loan record.
                returnedDateTimePicker.Value = loan.GetFieldAsDateTime("ReturnedDate").Value;
                settled = loan.GetFieldAsBool("IsSettled");
            }

            UpdateSelectedCollectionItem();
            UpdateSelectedUser();

            //update the detail label
            loanDetailsLabel.Text = string.Format("{0} loaned from {1} to {2}.",collectionItemTextBox.Text, startDateTimePicker.Value.ToShortDateString(),returnedDateTimePicker.Value.ToString());
            // The summary reads as the quoted title, "loaned from" and the short start date, "to"
            // and the full returned date. The unsettled notice is appended only when IsSettled is
            // false.
            if (!settled) loanDetailsLabel.Text += "Overdue fee is unsettled.";

            //lock the fields
            collectionItemTextBox.Enabled = false;
            editCollectionItemButton.Enabled = false;
            userTextBox.Enabled = false;
            editUserButton.Enabled = false;
            startDateTimePicker.Enabled = false;
            dueDateTimePicker.Enabled = false;
            returnedDateTimePicker.Enabled = false;
            isLoanBeingEdited = false;

            //render the screen
            if (showAsKiosk) {keepScreenOpenCheckBox.Visible = true;}
            else {keepScreenOpenCheckBox.Visible = false;}
            detailsPanel.Visible = true;

        }

        #region Check Out
        /// <summary>
        /// Runs after every item or user change in check-out mode. It hides the old result, waits
        /// until both IDs are 1 or more, then checks in order: can the user borrow today, can the
        /// item be loaned, is it already out. The first failure is shown in errorPanel; passing all
        /// three prepares the form for saving.
        /// </summary>
        private void NewCheckOut()
        {
            StringList errors;

            if (loanType != Loan.LoanTypes.CheckOut) {return;}

            errorPanel.Visible = false;
            errorLabel.Text = string.Empty;
            OKButton.Enabled = false;
            detailsPanel.Visible = false;
            clearLinkLabel.Visible = false;

            if (collectionItemID < 1 || userID < 1) {return;}

            //check the user for errors - including overdue, number of loans, fines and type of membership
            errors = new StringList();
            // Today's date is used for the eligibility check, whatever start date is later chosen
            // in the picker.
            if (!Loan.CanUserHaveLoan(userID, System.DateTime.Today, ref errors))
            {
                errorLabel.Text = errors.ToString();
                errorPanel.Visible = true;
            }
            else 
            {
                //check the collection item for errors
                if (!Loan.CanCollectionItemBeLoaned(collectionItemID, ref errors))
                {
                    errorLabel.Text = errors.ToString();
                    errorPanel.Visible = true;
                }
                else 
                {
                    //if the item is already on loan:
                    if (Loan.IsCollectionItemOnLoan(collectionItemID))
                    {
                        errorLabel.Text = "The collection item is already on loan.";
                        errorPanel.Visible = true;
                    }
                    else 
                    {
                                
                        #region Ok, we can go with this loan

                        // Both pickers are locked while a loan is prepared; Clear unlocks the item
                        // button again.
                        editCollectionItemButton.Enabled = false;
                        editUserButton.Enabled = false;

                        #region Apply the scheme if appropriate 
                        // A scheme ID of 0 or less leaves the start picker with its previous
                        // value. Otherwise the scheme's DefaultNewLoansToToday flag picks between
                        // today and Loan.GetStartDateForNewLoan.
                        int defaultLoanSchemeForLoanID = Loan.GetLoanSchemeForLoan(collectionItemID,userID);
                        if (defaultLoanSchemeForLoanID > 0) 
                        {
                            bool defaultToToday = false;

                            using (LoanScheme loanScheme = new LoanScheme(defaultLoanSchemeForLoanID))
                            {
                                defaultToToday = loanScheme.GetFieldAsBool("DefaultNewLoansToToday");
                            }

                            if (defaultToToday) startDateTimePicker.Value = System.DateTime.Today;
                            else startDateTimePicker.Value = Loan.GetStartDateForNewLoan(collectionItemID).Value; 
                        }
                        
                        #endregion


                        startDateTimePicker.Enabled = true;
                        dueDateTimePicker.Enabled = true;
                        returnedDateTimePicker.Enabled = false;

                        // Needs the start date set just above, since the due date is derived from
                        // it.
                        UpdateDueDate();

                        detailsPanel.Visible = true;
                        if (showAsKiosk) {clearLinkLabel.Visible = true;}
                        isLoanBeingEdited = true;

                        startDateTimePicker.Focus();

                        OKButton.Enabled = true;
                        #endregion
                                
                    }

                }

            }
        }

        /// <summary>
        /// Save steps run in order: validate the dates and user, handle any reservation held by
        /// another user, then create the loan. Each failure shows a dialog and returns false, which
        /// keeps the form open.
        /// </summary>
        private bool SaveCheckOut()
        {
            StringList errors;
            int reservationToLoanUserID;

            if (loanType != Loan.LoanTypes.CheckOut) {return false;}
        
            
            errors = new StringList();
            if (!Loan.ValidateCheckOut(collectionItemID, (System.Data.SqlTypes.SqlDateTime)startDateTimePicker.Value, (System.Data.SqlTypes.SqlDateTime)dueDateTimePicker.Value, userID, ref errors))
            {
                UI.ShowErrorDialog("The loan could not be created for the following reason(s):\r\n\r\n" + errors.Text);
                DialogResult = DialogResult.None;
                return false;
            }

            //check if there is a reservation for the collection item on loan
            reservationToLoanUserID = Reservation.GetIDOfUserForNextReservation(collectionItemID);
            // A next reservation for the chosen borrower, or no reservation (-1), lets the loan go
            // ahead. Only a reservation held by someone else triggers the checks below.
            if (reservationToLoanUserID != -1)
            {
                if (reservationToLoanUserID != userID)
                {
                    if (!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans"))
                    {
                        UI.ShowErrorDialog("The loan could not be created for the following reason(s):\r\n\r\nThere is a prior reservation placed on this collection item by another user.");
                        DialogResult = DialogResult.None;
                        return false;
                    }
                    else
                    {
                        using (LoanReservationQueryForm f = new LoanReservationQueryForm())
                        {
                            f.ShowDialog();

                            LoanReservationQueryForm.ReservationAction action = f.Action;
                            // Discard moves the selection to the reserving user instead of saving.
                            // ViewList opens the reservation list. Any other action falls through,
                            // and the loan is made to the selected user.
                            if (action == LoanReservationQueryForm.ReservationAction.Discard)
                            {
                                DialogResult = DialogResult.None;
                                GetUserForNextReservation();
                                return false;
                            }
                            if (action == LoanReservationQueryForm.ReservationAction.ViewList)
                            {
                                DialogResult = DialogResult.None;
                                EditReservations();
                                return false;
                            }
                            //otherwise loan to hightest
                        }

                    }
                }
            }

            

            // The returned ID is -1 on failure. The quoted title from the item box is passed along
            // with the dates and IDs.
            if (Loan.NewCheckOut(IDOfParentLoan,collectionItemID, userID,(System.Data.SqlTypes.SqlDateTime)startDateTimePicker.Value, (System.Data.SqlTypes.SqlDateTime)dueDateTimePicker.Value,collectionItemTextBox.Text,  ref errors) == -1) 
            {
                UI.ShowErrorDialog("The loan could not be created for the following reason(s):\r\n\r\n" + errors.Text);
                return false;
            }
            else 
            {
                // Cancel resets the form before isDirty is set, so a keep-open session starts the
                // next loan blank.
                Cancel();
                isDirty = true;
                return true;
            }

            
        }
        #endregion

        #region Check in
        /// <summary>
        /// Runs after every item or user change in check-in mode. It needs only an item (any ID
        /// other than -1) and takes the borrower from the current loan. Managers may check in any
        /// loan; others must pass Loan.CanUserCheckIn against the borrower's ID.
        /// </summary>
        private void NewCheckIn()
        {
            StringList errors;
            int IDOfUserWhoHasItem;
            System.Data.SqlTypes.SqlDateTime startDate;
            System.Data.SqlTypes.SqlDateTime dueDate;

            if (loanType != Loan.LoanTypes.CheckIn) {return;}

            errorPanel.Visible = false;
            errorLabel.Text = string.Empty;
            OKButton.Enabled = false;
            detailsPanel.Visible = false;
            clearLinkLabel.Visible = false;
            if (collectionItemID == -1) {return;}
            {
                errors = new StringList();

                if (!Loan.IsCollectionItemOnLoan(collectionItemID))
                {
                    errorLabel.Text = "The collection item is not currently on loan.";
                    errorPanel.Visible = true;
                }
                else 
                {
                    //get the user id for the loan
                    IDOfUserWhoHasItem = Loan.GetUserIDForLoan(collectionItemID);
                    // When no user is chosen, the borrower is filled in. UpdateSelectedUser calls
                    // NewCheckIn again, and because userID is now set that nested call does not
                    // come back here, so the recursion stops after one level.
                    if (userID == -1) {userID = IDOfUserWhoHasItem; UpdateSelectedUser();}
    
                    //check that the user is the one that loaned it out or an admin
                    if (!Loan.CanUserCheckIn(IDOfUserWhoHasItem))
                    {
                        errorLabel.Text = "Only the original user or an administrator can check in a loan.";
                        errorPanel.Visible = true;
                    }
                    else {

                        #region Ok, we can go with this loan

                        editCollectionItemButton.Enabled = false;
                        editUserButton.Enabled = false;

                        //apply the details

                        startDate = System.Data.SqlTypes.SqlDateTime.Null;
                        dueDate = System.Data.SqlTypes.SqlDateTime.Null;
                        // Dates come from the current loan when GetDatesForCurrentLoan succeeds;
                        // if it fails, the pickers keep their earlier values.
                        if (Loan.GetDatesForCurrentLoan(collectionItemID, ref startDate, ref dueDate))
                        {
                            if (!startDate.IsNull) startDateTimePicker.Value = startDate.Value;
                            else startDateTimePicker.Value = System.DateTime.Now.AddDays(-1);
                            // A missing due date is replaced by one hour from now.
                            if (!dueDate.IsNull) dueDateTimePicker.Value = dueDate.Value;
                            else dueDateTimePicker.Value = System.DateTime.Now.AddHours(1);
                        }
                        // Return time defaults to the current moment and stays editable.
                        // SaveCheckIn judges overdue status against this value.
                        returnedDateTimePicker.Value = System.DateTime.Now;

                        startDateTimePicker.Enabled = false;
                        dueDateTimePicker.Enabled = false;
                        returnedDateTimePicker.Enabled = true;

                        detailsPanel.Visible = true;
                        if (showAsKiosk) {clearLinkLabel.Visible = true;}
                        isLoanBeingEdited = true;

                        returnedDateTimePicker.Focus();

                        OKButton.Enabled = true;

                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Steps run in order: validate, check renewal when ticked, add any overdue charge, record
        /// the return, then open a renewal check-out. The charge must be added before NewCheckIn,
        /// as the existing note explains, and the renewal can start only after the return is
        /// recorded.
        /// </summary>
        private bool SaveCheckIn()
        {
            StringList errors;
            int reservationID;
            bool canRenew;
            string chargeDescription;
            int chargeID;
            LoanDetailForm f;

            if (loanType != Loan.LoanTypes.CheckIn) {return false;}

            errors = new StringList();

            //validate the loan
            if (!Loan.ValidateCheckIn(collectionItemID,(System.Data.SqlTypes.SqlDateTime)startDateTimePicker.Value, (System.Data.SqlTypes.SqlDateTime)returnedDateTimePicker.Value, ref errors))
            {
                UI.ShowErrorDialog("The loan could not be created for the following reason(s):\r\n\r\n" + errors.Text);
                DialogResult = DialogResult.None;
                return false;
            }

            //if renewing, check the loan is renewable and get the reservation id of any reservations that need to be switched
            reservationID = -1;
            canRenew = false;
            if (renewLoanCheckBox.Checked) 
            {
                // On success reservationID may be filled with a reservation to move. The value is
                // later passed to the renewal form in the argument that constructor stores as
                // IDOfParentLoan.
                canRenew = Loan.IsCurrentLoanRenewable(collectionItemID,userID, (System.Data.SqlTypes.SqlDateTime)returnedDateTimePicker.Value, ref reservationID, ref errors);
                if (!canRenew) 
                {
                    UI.ShowErrorDialog(errors.ToString());
                    return false;
                }
            
            }

            // if the item is overdue, add a charge to the user - this will automatically reduce the number of loans available to the user
            if (Loan.IsLoanOverdue(collectionItemID, (System.Data.SqlTypes.SqlDateTime)returnedDateTimePicker.Value))
            {
                chargeDescription = string.Empty;

                chargeID = Loan.AddChargeForOverdueLoan(collectionItemID, (System.Data.SqlTypes.SqlDateTime)returnedDateTimePicker.Value, ref chargeDescription);
                // -1 means no charge was added, and then neither the payment offer nor the notice
                // is shown.
                if (chargeID != -1)
                {
                    if (Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans")) 
                    {
                        if (UI.ShowQueryDialog(LoanDetailForm.QUERY_ADDPAYMENT) == DialogResult.Yes) {AddPaymentForOverdueCharge(chargeID);}
                    }
                    else 
                    {
                        UI.ShowMessageDialog(LoanDetailForm.TEXT_OVERDUECHARGE + "\r\n\r\n" + chargeDescription);
                    }
                }
            }

            //save the check in - this has to happen after as the check would fail if an outstanding charge preventing further loans
            if (!Loan.NewCheckIn(collectionItemID, (System.Data.SqlTypes.SqlDateTime)returnedDateTimePicker.Value, ref errors)) 
            {
                UI.ShowErrorDialog("The loan could not be created for the following reason(s):\r\n\r\n" + errors.Text);
                return false;
            }

            //if renewing, move to the next checkout form, passing the user's id and the reservation to swtich, if any
            if (renewLoanCheckBox.Checked && canRenew)
            {
                UI.ShowMessageDialog(TEXT_COMPLETERENEWAL);
                
                // A nested modal check-out for the same item and user opens in non-kiosk mode.
                // This form waits until it closes, then resets itself below.
                using (f = new LoanDetailForm(Loan.LoanTypes.CheckOut,collectionItemID, userID, reservationID, this.mediaType, false)) 
                {
                    f.ShowDialog();
                }
            }

            Cancel();
            isDirty = true;
            return true;


        }

        /// <summary>
        /// Shown modally; what ChargeSettlementForm records is not inspected here, and the check-in
        /// goes ahead either way.
        /// </summary>
        private void AddPaymentForOverdueCharge(int chargeID)
        {
            using (ChargeSettlementForm f = new ChargeSettlementForm(chargeID))
            {
                f.ShowDialog();
            }
        }

        private void OpenHelpTopic()
        {
            Helper.OpenHelpTopic(this, LoanDetailForm.TEXT_HELPTOPIC);

        }
        #endregion
        #endregion


    }
}
