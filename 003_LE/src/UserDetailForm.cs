/*
 * Edits one user or member of the library. The constructor opens the User by ID, or creates one
 * for -1, and binds its fields on four tabs: personal details (with the postal address behind a
 * button), membership (role, status, dates, login), the account of charges and payments, and the
 * member's reservations. The code pickers open the code list, and the role picker the list of
 * membership roles. Renew extends the membership: by the role's renewal period without a fee, or
 * through a renewal charge that can be settled at once, after which the end date rolls forward.
 * OK validates and saves the user; a new member whose role asks for a joining fee is then offered
 * to settle it. Cancel removes a user that this form created. Without AllowManageAllAccounts (a
 * member editing his own details) the membership fields are read-only and the account can only be
 * viewed.
 */
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace LE
{
	public class UserDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage detailsTabPage;
		private System.Windows.Forms.TabPage membershipTabPage;
		private System.Windows.Forms.TabPage chargesTabPage;
		private System.Windows.Forms.TabPage reservationsTabPage;
		private System.Windows.Forms.Label codeLabel;
		private System.Windows.Forms.TextBox codeTextBox;
		private System.Windows.Forms.Label titleLabel;
		private ComboBoxControl titleComboBoxControl;
		private System.Windows.Forms.Label firstNameLabel;
		private System.Windows.Forms.TextBox firstNameTextBox;
		private System.Windows.Forms.Label middleNameLabel;
		private System.Windows.Forms.TextBox middleNameTextBox;
		private System.Windows.Forms.Label lastNameLabel;
		private System.Windows.Forms.TextBox lastNameTextBox;
		private System.Windows.Forms.Label genderLabel;
		private ComboBoxControl genderComboBoxControl;
		private System.Windows.Forms.Label dateOfBirthLabel;
		private DatePickerControl dateOfBirthDatePickerControl;
		private System.Windows.Forms.Button addressButton;
		private System.Windows.Forms.Label notesLabel;
		private System.Windows.Forms.TextBox notesTextBox;
		private System.Windows.Forms.Label roleLabel;
		private ComboBoxControl roleComboBoxControl;
		private System.Windows.Forms.Label statusLabel;
		private ComboBoxControl statusComboBoxControl;
		private System.Windows.Forms.Label startDateLabel;
		private Janus.Windows.CalendarCombo.CalendarCombo startDateCalendarCombo;
		private System.Windows.Forms.Label endDateLabel;
		private Janus.Windows.CalendarCombo.CalendarCombo endDateCalendarCombo;
		private System.Windows.Forms.LinkLabel renewLinkLabel;
		private System.Windows.Forms.Label loginNameLabel;
		private System.Windows.Forms.TextBox loginNameTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private UserChargeListControl userChargeListControl;
		private LoanReservationListControl loanReservationListControl;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// The user being edited; opened or created in the constructor, owned by the form and
		/// disposed in Dispose.
		/// </summary>
		private User user;
		/// <summary>
		/// True when the current user may manage every account, which unlocks the membership fields
		/// and the account entries.
		/// </summary>
		private bool canManageAllAccounts;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// Reads the ID of the user this form opened or created.
		/// </summary>
		public int ID
		{
			get { return this.user.ID; }
		}
		#endregion

		#region Constructors
		public UserDetailForm(int ID)
		{
			// Controls are built before the user is loaded, since Initialize binds the user to
			// them.
			InitializeComponent();

			this.user = new User(ID);
			Initialize();
		}
		#endregion

		#region Event handling code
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
			if (this.DialogResult != DialogResult.OK) this.Cancel();
			base.OnFormClosed(e);
		}

		private void addressButton_Click(object sender, System.EventArgs e)
		{
			EditAddress();
		}

		private void renewLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			RenewMembership();
		}
		#endregion

		#region Private methods
		private void Initialize()
		{
			try
			{
				UI.ShowBusy(true);

				this.Text = "User Details - " + this.user.FullName;
				// Read from the role of whoever is logged in, not from the user being edited.
				this.canManageAllAccounts = Security.MembershipRole.GetFieldAsBool("AllowManageAllAccounts");

				UI.BindToControl(this.user, "Code", this.codeTextBox);
				// Code combos are bound to a list (display column, value column) and to the user's
				// ID field that they set.
				UI.BindToControl(this.user.ListOfTitles, "Description", "ID", this.user, "TitleID", this.titleComboBoxControl);
				UI.BindToControl(this.user, "FirstName", this.firstNameTextBox);
				UI.BindToControl(this.user, "MiddleName", this.middleNameTextBox);
				UI.BindToControl(this.user, "LastName", this.lastNameTextBox);
				UI.BindToControl(this.user.ListOfGenders, "Description", "ID", this.user, "GenderID", this.genderComboBoxControl);
				UI.BindToControl(this.user, "DateOfBirth", this.dateOfBirthDatePickerControl);
				UI.BindToControl(this.user, "Notes", this.notesTextBox);

				// Roles show their Name column rather than Description.
				UI.BindToControl(this.user.ListOfMembershipRoles, "Name", "ID", this.user, "MembershipRoleID", this.roleComboBoxControl);
				UI.BindToControl(this.user.ListOfMembershipStatus, "Description", "ID", this.user, "StatusID", this.statusComboBoxControl);
				UI.BindToControl(this.user, "StartDate", this.startDateCalendarCombo);
				UI.BindToControl(this.user, "EndDate", this.endDateCalendarCombo);
				UI.BindToControl(this.user, "LoginName", this.loginNameTextBox);
				UI.BindToControl(this.user, "Password", this.passwordTextBox);

				// The second argument is the inverse of canManageAllAccounts.
				this.userChargeListControl.Initialize(this.user.ListOfCharges, !this.canManageAllAccounts);
				this.loanReservationListControl.Initialize(this.user.ListOfReservations);

				this.roleComboBoxControl.Disabled = !this.canManageAllAccounts;
				this.statusComboBoxControl.Disabled = !this.canManageAllAccounts;
				this.startDateCalendarCombo.Enabled = this.canManageAllAccounts;
				this.endDateCalendarCombo.Enabled = this.canManageAllAccounts;
				// Renewal is also withheld from a user created by this form, as RenewMembership
				// reopens the user by ID and looks up its renewal charges.
				this.renewLinkLabel.Enabled = this.canManageAllAccounts && !this.user.NewlyCreated;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		#region Title Controls
		/// <summary>
		/// Reloads the codes and rebinds, so a code added in the code list form can be shown.
		/// </summary>
		private void RefreshTitle()
		{
			this.user.ListOfTitles.Refresh();
			UI.BindToControl(this.user.ListOfTitles, "Description", "ID", this.user, "TitleID", this.titleComboBoxControl);
		}

		private void UpdateTitle()
		{
			UI.UpdateBoundControl(this.titleComboBoxControl);
		}

		/// <summary>
		/// Clears the combo, then runs UpdateTitle so the cleared choice reaches the bound field.
		/// </summary>
		private void RemoveTitle()
		{
			UI.ClearSelectionForBoundComboControl(this.titleComboBoxControl);
			UpdateTitle();
		}

		/// <summary>
		/// The code list opens at the current title. A cancelled dialog or a SelectedRowID of -1
		/// keeps the title ID the user had.
		/// </summary>
		private void EditTitle()
		{
			int IDBefore = this.user.GetFieldAsInt("TitleID");
			using (CodeListForm f = new CodeListForm(Code.CodeTypes.Title, IDBefore, new Media("ALL")))
			{
				DialogResult result = f.ShowDialog();
				// Reloaded before the pick is stored, so a title added in the dialog is already in
				// the combo when its ID is set.
				RefreshTitle();

				if (result == DialogResult.OK && f.SelectedRowID != -1)
					this.user.SetFieldValue("TitleID", f.SelectedRowID);
				// Runs on every path, so the combo and the user's field agree after the dialog.
				UpdateTitle();
			}
		}
		#endregion

		#region Gender Controls
		private void RefreshGender()
		{
			this.user.ListOfGenders.Refresh();
			UI.BindToControl(this.user.ListOfGenders, "Description", "ID", this.user, "GenderID", this.genderComboBoxControl);
		}

		private void UpdateGender()
		{
			UI.UpdateBoundControl(this.genderComboBoxControl);
		}

		private void RemoveGender()
		{
			UI.ClearSelectionForBoundComboControl(this.genderComboBoxControl);
			UpdateGender();
		}

		private void EditGender()
		{
			this.genderComboBoxControl.ReadOnly = true;

			// Same flow as EditTitle, on the gender codes.
			int IDBefore = this.user.GetFieldAsInt("GenderID");
			using (CodeListForm f = new CodeListForm(Code.CodeTypes.Gender, IDBefore, new Media("ALL")))
			{
				DialogResult result = f.ShowDialog();
				RefreshGender();

				if (result == DialogResult.OK && f.SelectedRowID != -1)
					this.user.SetFieldValue("GenderID", f.SelectedRowID);
				UpdateGender();
			}
		}
		#endregion

		#region Status Controls
		private void RefreshStatus()
		{
			this.user.ListOfMembershipStatus.Refresh();
			UI.BindToControl(this.user.ListOfMembershipStatus, "Description", "ID", this.user, "StatusID", this.statusComboBoxControl);
		}

		private void UpdateStatus()
		{
			UI.UpdateBoundControl(this.statusComboBoxControl);
		}

		private void RemoveStatus()
		{
			UI.ClearSelectionForBoundComboControl(this.statusComboBoxControl);
			UpdateStatus();
		}

		private void EditStatus()
		{
			this.statusComboBoxControl.ReadOnly = true;

			// Same flow as EditTitle, on the membership status codes.
			int IDBefore = this.user.GetFieldAsInt("StatusID");
			using (CodeListForm f = new CodeListForm(Code.CodeTypes.MembershipStatus, IDBefore, new Media("ALL")))
			{
				DialogResult result = f.ShowDialog();
				RefreshStatus();

				if (result == DialogResult.OK && f.SelectedRowID != -1)
					this.user.SetFieldValue("StatusID", f.SelectedRowID);
				UpdateStatus();
			}
		}
		#endregion

		#region Role Controls
		private void RefreshRole()
		{
			this.user.ListOfMembershipRoles.Refresh();
			UI.BindToControl(this.user.ListOfMembershipRoles, "Name", "ID", this.user, "MembershipRoleID", this.roleComboBoxControl);
		}

		private void UpdateRole()
		{
			UI.UpdateBoundControl(this.roleComboBoxControl);
		}

		private void RemoveRole()
		{
			UI.ClearSelectionForBoundComboControl(this.roleComboBoxControl);
			UpdateRole();
		}

		/// <summary>
		/// Opens the list of membership roles at the user's role; roles may be added or changed
		/// there, so the list is reloaded whatever the result, and the pick is stored only on OK.
		/// </summary>
		private void EditRole()
		{
			this.roleComboBoxControl.ReadOnly = true;

			int IDBefore = this.user.GetFieldAsInt("MembershipRoleID");
			using (MembershipRoleListForm f = new MembershipRoleListForm(IDBefore))
			{
				DialogResult result = f.ShowDialog();
				RefreshRole();

				if (result == DialogResult.OK && f.SelectedRowID != -1)
					this.user.SetFieldValue("MembershipRoleID", f.SelectedRowID);
				UpdateRole();
			}
		}
		#endregion

		/// <summary>
		/// Opens the user's postal address; a user who has none gets one first.
		/// </summary>
		private void EditAddress()
		{
			// -1 means the user has no address yet.
			int addressID = this.user.GetIDOfAddress();

			if (addressID == -1)
			{
				// A new address of the user type is created for this user and disposed at once;
				// only its ID is carried to the detail form.
				using (Address address = new Address(this.user.ID, Address.AddressTypes.User))
				{
					addressID = address.ID;
				}
			}

			// Only the address form works on the address; this method changes nothing on the user.
			using (AddressDetailForm form = new AddressDetailForm(addressID))
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// A renewal charge still unpaid is offered for settling first. Otherwise the renewal is
		/// worked out from the role: without a renewal fee the end date moves on by the renewal
		/// period once the user agrees, with a fee the renewal form creates the charge. The end date
		/// rolls forward, and the user is saved, once the renewal charge is settled.
		/// </summary>
		private void RenewMembership()
		{
			// Reads the end date shown on screen into the user first, so a date typed on the form
			// is what the renewal is worked out from.
			UI.UpdateBoundControl(this.endDateCalendarCombo);

			// Stays -1 until an unpaid renewal charge is found or the renewal form creates one.
			int chargeID = -1;

			// When a renewal charge is still unpaid, chargeID is filled in and this block is
			// skipped, going straight to the offer to settle it.
			if (!this.user.HasMembershipRenewalCharge(ref chargeID))
			{
				decimal renewalFee = 0;
				int renewalPeriod = 0;
				SqlDateTime currentEndDate = SqlDateTime.Null;
				SqlDateTime newEndDate = SqlDateTime.Null;

				// Fills the role's renewal fee and period, along with the current and next end
				// dates. False means they could not be worked out.
				if (!this.user.GetRenewalDetails(ref renewalFee, ref renewalPeriod, ref currentEndDate, ref newEndDate))
				{
					UI.ShowErrorDialog(User.ERROR_CANTCALCULATERENEWAL);
					return;
				}

				// A period below 1, such as 0, means the role offers no renewal.
				if (renewalPeriod < 1)
				{
					UI.ShowErrorDialog(User.ERROR_NOMEMBERHIPROLERENEWAL);
					return;
				}

				if (!this.user.IsRenewalFeePayable())
				{
					// The period and new end date are formatted into the question. Any answer but
					// Yes leaves the end date unchanged.
					if (UI.ShowQueryDialog(string.Format(User.QUERY_ADDRENEWAL, renewalPeriod, newEndDate.Value.ToShortDateString()) + "\r\n\r\nDo you want to continue?") != DialogResult.Yes)
						return;

					// Set on the open user and saved straight away through SaveRenewal, not on OK.
					this.user.SetFieldValue("EndDate", newEndDate);
					SaveRenewal(newEndDate);
					return;
				}

				// The renewal form reads the user from the database, so the end date given here is
				// stored first.
				using (User storedUser = new User(this.user.ID))
				{
					StringList errors = new StringList();
					// currentEndDate is the value GetRenewalDetails returned.
					storedUser.SetFieldValue("EndDate", currentEndDate);
					storedUser.Save(ref errors);
				}

				using (UserMembershipRenewalDetailForm form = new UserMembershipRenewalDetailForm(this.user.ID))
				{
					// A cancelled renewal form, or one that made no charge, ends here with only
					// the stored end date written.
					if (form.ShowDialog() != DialogResult.OK || form.ChargeID == -1)
						return;

					chargeID = form.ChargeID;
				}

				// Refreshed so the new renewal charge shows on the Account tab.
				this.userChargeListControl.Refresh();
			}

			// Both paths meet here: the unpaid charge found earlier or the one just created.
			if (UI.ShowQueryDialog(User.QUERY_ADDPAYMENTFORRENEWAL) != DialogResult.Yes)
				return;

			using (ChargeSettlementForm form = new ChargeSettlementForm(chargeID))
			{
				form.ShowDialog();
			}
			this.userChargeListControl.Refresh();

			bool isSettled;
			// The charge is reopened by ID after the settlement form, so IsSettled sees any
			// payment made there.
			using (Charge charge = new Charge(chargeID))
			{
				isSettled = charge.IsSettled();
			}

			// RollForwardMembershipDate gives the new end date, which SaveRenewal reports once the
			// user is saved. An unsettled charge skips this.
			if (isSettled)
				SaveRenewal(this.user.RollForwardMembershipDate(chargeID));
		}

		/// <summary>
		/// Stores the new end date at once, since the renewal is already recorded.
		/// </summary>
		private void SaveRenewal(SqlDateTime newEndDate)
		{
			// The whole user is saved, so other unsaved edits on the form are stored along with
			// the new end date.
			StringList errors = new StringList();

			if (this.user.Save(ref errors))
				UI.ShowMessageDialog(string.Format(User.TEXT_MEMBSERHIPRENEWED, newEndDate.Value.ToShortDateString()));
			else
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n\r\n" + errors.Text);
		}

		private void Save()
		{
			// Only the four code combos are pushed into the user here before Validate; the other
			// fields rely on their bindings.
			UI.UpdateBoundControl(this.titleComboBoxControl);
			UI.UpdateBoundControl(this.genderComboBoxControl);
			UI.UpdateBoundControl(this.roleComboBoxControl);
			UI.UpdateBoundControl(this.statusComboBoxControl);

			StringList errors = new StringList();

			// Validate fills errors, and nothing is saved when it fails.
			if (!this.user.Validate(ref errors))
			{
				MessageBox.Show("Changes cannot be saved due to errors on this form." + "\r\r" + errors.Text, "Error(s)");
				// The OK button carries no DialogResult, so None keeps the form open for
				// corrections.
				this.DialogResult = DialogResult.None;
				return;
			}

			try
			{
				UI.ShowBusy(true);

				this.user.UpdateTitle(this.titleComboBoxControl.Text, new Media("ALL"));
				this.user.Save(ref errors);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			// A new member's joining fee is charged by Save; it can be settled straight away.
			if (this.user.JoiningFeeID != -1)
			{
				// Declining only skips the settlement form.
				if (UI.ShowQueryDialog(User.QUERY_ADDPAYMENTFORJOINING) == DialogResult.Yes)
				{
					using (ChargeSettlementForm form = new ChargeSettlementForm(this.user.JoiningFeeID))
					{
						form.ShowDialog();
					}
				}
			}

			// Setting OK closes the form and stops OnFormClosed from running Cancel.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		private void Cancel()
		{
			if (this.cancelled) return;
			this.cancelled = true;
			// Only a user flagged NewlyCreated is removed.
			if (this.user.NewlyCreated == true) { this.user.Remove(); }
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// Bindings are cleared before the user is disposed, so no control stays bound to
				// it.
				UI.ClearDataBindings(this);

				if (this.user != null)
					this.user.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer code. The gender combo cannot be edited, the role and status combos start
		/// read-only, and both membership date pickers have a minimum date set.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.detailsTabPage = new System.Windows.Forms.TabPage();
			this.membershipTabPage = new System.Windows.Forms.TabPage();
			this.chargesTabPage = new System.Windows.Forms.TabPage();
			this.reservationsTabPage = new System.Windows.Forms.TabPage();
			this.codeLabel = new System.Windows.Forms.Label();
			this.codeTextBox = new System.Windows.Forms.TextBox();
			this.titleLabel = new System.Windows.Forms.Label();
			this.titleComboBoxControl = new LE.ComboBoxControl();
			this.firstNameLabel = new System.Windows.Forms.Label();
			this.firstNameTextBox = new System.Windows.Forms.TextBox();
			this.middleNameLabel = new System.Windows.Forms.Label();
			this.middleNameTextBox = new System.Windows.Forms.TextBox();
			this.lastNameLabel = new System.Windows.Forms.Label();
			this.lastNameTextBox = new System.Windows.Forms.TextBox();
			this.genderLabel = new System.Windows.Forms.Label();
			this.genderComboBoxControl = new LE.ComboBoxControl();
			this.dateOfBirthLabel = new System.Windows.Forms.Label();
			this.dateOfBirthDatePickerControl = new LE.DatePickerControl();
			this.addressButton = new System.Windows.Forms.Button();
			this.notesLabel = new System.Windows.Forms.Label();
			this.notesTextBox = new System.Windows.Forms.TextBox();
			this.roleLabel = new System.Windows.Forms.Label();
			this.roleComboBoxControl = new LE.ComboBoxControl();
			this.statusLabel = new System.Windows.Forms.Label();
			this.statusComboBoxControl = new LE.ComboBoxControl();
			this.startDateLabel = new System.Windows.Forms.Label();
			this.startDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.endDateLabel = new System.Windows.Forms.Label();
			this.endDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.renewLinkLabel = new System.Windows.Forms.LinkLabel();
			this.loginNameLabel = new System.Windows.Forms.Label();
			this.loginNameTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.userChargeListControl = new LE.UserChargeListControl();
			this.loanReservationListControl = new LE.LoanReservationListControl();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.detailsTabPage.SuspendLayout();
			this.membershipTabPage.SuspendLayout();
			this.chargesTabPage.SuspendLayout();
			this.reservationsTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.detailsTabPage);
			this.tabControl.Controls.Add(this.membershipTabPage);
			this.tabControl.Controls.Add(this.chargesTabPage);
			this.tabControl.Controls.Add(this.reservationsTabPage);
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(460, 330);
			this.tabControl.TabIndex = 0;
			// 
			// detailsTabPage
			// 
			this.detailsTabPage.Controls.Add(this.notesTextBox);
			this.detailsTabPage.Controls.Add(this.notesLabel);
			this.detailsTabPage.Controls.Add(this.addressButton);
			this.detailsTabPage.Controls.Add(this.dateOfBirthDatePickerControl);
			this.detailsTabPage.Controls.Add(this.dateOfBirthLabel);
			this.detailsTabPage.Controls.Add(this.genderComboBoxControl);
			this.detailsTabPage.Controls.Add(this.genderLabel);
			this.detailsTabPage.Controls.Add(this.lastNameTextBox);
			this.detailsTabPage.Controls.Add(this.lastNameLabel);
			this.detailsTabPage.Controls.Add(this.middleNameTextBox);
			this.detailsTabPage.Controls.Add(this.middleNameLabel);
			this.detailsTabPage.Controls.Add(this.firstNameTextBox);
			this.detailsTabPage.Controls.Add(this.firstNameLabel);
			this.detailsTabPage.Controls.Add(this.titleComboBoxControl);
			this.detailsTabPage.Controls.Add(this.titleLabel);
			this.detailsTabPage.Controls.Add(this.codeTextBox);
			this.detailsTabPage.Controls.Add(this.codeLabel);
			this.detailsTabPage.Location = new System.Drawing.Point(4, 22);
			this.detailsTabPage.Name = "detailsTabPage";
			this.detailsTabPage.Size = new System.Drawing.Size(452, 304);
			this.detailsTabPage.TabIndex = 0;
			this.detailsTabPage.Text = "Details";
			// 
			// codeLabel
			// 
			this.codeLabel.AutoSize = true;
			this.codeLabel.Location = new System.Drawing.Point(12, 16);
			this.codeLabel.Name = "codeLabel";
			this.codeLabel.TabIndex = 20;
			this.codeLabel.Text = "Code:";
			// 
			// codeTextBox
			// 
			this.codeTextBox.Location = new System.Drawing.Point(120, 13);
			this.codeTextBox.Name = "codeTextBox";
			this.codeTextBox.Size = new System.Drawing.Size(120, 21);
			this.codeTextBox.TabIndex = 0;
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(12, 46);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.TabIndex = 21;
			this.titleLabel.Text = "Title:";
			// 
			// titleComboBoxControl
			// 
			this.titleComboBoxControl.AllowBrowsing = true;
			this.titleComboBoxControl.AllowEditing = true;
			this.titleComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.titleComboBoxControl.Disabled = false;
			this.titleComboBoxControl.IsDesigning = false;
			this.titleComboBoxControl.Location = new System.Drawing.Point(120, 40);
			this.titleComboBoxControl.Name = "titleComboBoxControl";
			this.titleComboBoxControl.ReadOnly = false;
			this.titleComboBoxControl.Size = new System.Drawing.Size(160, 27);
			this.titleComboBoxControl.TabIndex = 1;
			this.titleComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditTitle);
			this.titleComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveTitle);
			// 
			// firstNameLabel
			// 
			this.firstNameLabel.AutoSize = true;
			this.firstNameLabel.Location = new System.Drawing.Point(12, 78);
			this.firstNameLabel.Name = "firstNameLabel";
			this.firstNameLabel.TabIndex = 22;
			this.firstNameLabel.Text = "First Name:";
			// 
			// firstNameTextBox
			// 
			this.firstNameTextBox.Location = new System.Drawing.Point(120, 75);
			this.firstNameTextBox.Name = "firstNameTextBox";
			this.firstNameTextBox.Size = new System.Drawing.Size(220, 21);
			this.firstNameTextBox.TabIndex = 2;
			// 
			// middleNameLabel
			// 
			this.middleNameLabel.AutoSize = true;
			this.middleNameLabel.Location = new System.Drawing.Point(12, 105);
			this.middleNameLabel.Name = "middleNameLabel";
			this.middleNameLabel.TabIndex = 23;
			this.middleNameLabel.Text = "Middle Name:";
			// 
			// middleNameTextBox
			// 
			this.middleNameTextBox.Location = new System.Drawing.Point(120, 102);
			this.middleNameTextBox.Name = "middleNameTextBox";
			this.middleNameTextBox.Size = new System.Drawing.Size(220, 21);
			this.middleNameTextBox.TabIndex = 3;
			// 
			// lastNameLabel
			// 
			this.lastNameLabel.AutoSize = true;
			this.lastNameLabel.Location = new System.Drawing.Point(12, 132);
			this.lastNameLabel.Name = "lastNameLabel";
			this.lastNameLabel.TabIndex = 24;
			this.lastNameLabel.Text = "Last Name:";
			// 
			// lastNameTextBox
			// 
			this.lastNameTextBox.Location = new System.Drawing.Point(120, 129);
			this.lastNameTextBox.Name = "lastNameTextBox";
			this.lastNameTextBox.Size = new System.Drawing.Size(220, 21);
			this.lastNameTextBox.TabIndex = 4;
			// 
			// genderLabel
			// 
			this.genderLabel.AutoSize = true;
			this.genderLabel.Location = new System.Drawing.Point(12, 162);
			this.genderLabel.Name = "genderLabel";
			this.genderLabel.TabIndex = 25;
			this.genderLabel.Text = "Gender:";
			// 
			// genderComboBoxControl
			// 
			this.genderComboBoxControl.AllowBrowsing = true;
			this.genderComboBoxControl.AllowEditing = false;
			this.genderComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.genderComboBoxControl.Disabled = false;
			this.genderComboBoxControl.IsDesigning = false;
			this.genderComboBoxControl.Location = new System.Drawing.Point(120, 156);
			this.genderComboBoxControl.Name = "genderComboBoxControl";
			this.genderComboBoxControl.ReadOnly = true;
			this.genderComboBoxControl.Size = new System.Drawing.Size(160, 27);
			this.genderComboBoxControl.TabIndex = 5;
			this.genderComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditGender);
			this.genderComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveGender);
			// 
			// dateOfBirthLabel
			// 
			this.dateOfBirthLabel.AutoSize = true;
			this.dateOfBirthLabel.Location = new System.Drawing.Point(12, 193);
			this.dateOfBirthLabel.Name = "dateOfBirthLabel";
			this.dateOfBirthLabel.TabIndex = 26;
			this.dateOfBirthLabel.Text = "Date of Birth:";
			// 
			// dateOfBirthDatePickerControl
			// 
			this.dateOfBirthDatePickerControl.Location = new System.Drawing.Point(120, 190);
			this.dateOfBirthDatePickerControl.Name = "dateOfBirthDatePickerControl";
			this.dateOfBirthDatePickerControl.Size = new System.Drawing.Size(135, 27);
			this.dateOfBirthDatePickerControl.TabIndex = 6;
			// 
			// addressButton
			// 
			this.addressButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addressButton.Location = new System.Drawing.Point(350, 13);
			this.addressButton.Name = "addressButton";
			this.addressButton.Size = new System.Drawing.Size(90, 23);
			this.addressButton.TabIndex = 8;
			this.addressButton.Text = "Address...";
			this.addressButton.Click += new System.EventHandler(this.addressButton_Click);
			// 
			// notesLabel
			// 
			this.notesLabel.AutoSize = true;
			this.notesLabel.Location = new System.Drawing.Point(12, 224);
			this.notesLabel.Name = "notesLabel";
			this.notesLabel.TabIndex = 27;
			this.notesLabel.Text = "Notes:";
			// 
			// notesTextBox
			// 
			this.notesTextBox.AcceptsReturn = true;
			this.notesTextBox.Location = new System.Drawing.Point(120, 221);
			this.notesTextBox.Multiline = true;
			this.notesTextBox.Name = "notesTextBox";
			this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.notesTextBox.Size = new System.Drawing.Size(320, 72);
			this.notesTextBox.TabIndex = 7;
			// 
			// membershipTabPage
			// 
			this.membershipTabPage.Controls.Add(this.passwordTextBox);
			this.membershipTabPage.Controls.Add(this.passwordLabel);
			this.membershipTabPage.Controls.Add(this.loginNameTextBox);
			this.membershipTabPage.Controls.Add(this.loginNameLabel);
			this.membershipTabPage.Controls.Add(this.renewLinkLabel);
			this.membershipTabPage.Controls.Add(this.endDateCalendarCombo);
			this.membershipTabPage.Controls.Add(this.endDateLabel);
			this.membershipTabPage.Controls.Add(this.startDateCalendarCombo);
			this.membershipTabPage.Controls.Add(this.startDateLabel);
			this.membershipTabPage.Controls.Add(this.statusComboBoxControl);
			this.membershipTabPage.Controls.Add(this.statusLabel);
			this.membershipTabPage.Controls.Add(this.roleComboBoxControl);
			this.membershipTabPage.Controls.Add(this.roleLabel);
			this.membershipTabPage.Location = new System.Drawing.Point(4, 22);
			this.membershipTabPage.Name = "membershipTabPage";
			this.membershipTabPage.Size = new System.Drawing.Size(452, 304);
			this.membershipTabPage.TabIndex = 1;
			this.membershipTabPage.Text = "Membership";
			// 
			// roleLabel
			// 
			this.roleLabel.AutoSize = true;
			this.roleLabel.Location = new System.Drawing.Point(12, 20);
			this.roleLabel.Name = "roleLabel";
			this.roleLabel.TabIndex = 20;
			this.roleLabel.Text = "Role:";
			// 
			// roleComboBoxControl
			// 
			this.roleComboBoxControl.AllowBrowsing = true;
			this.roleComboBoxControl.AllowEditing = true;
			this.roleComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.roleComboBoxControl.Disabled = false;
			this.roleComboBoxControl.IsDesigning = false;
			this.roleComboBoxControl.Location = new System.Drawing.Point(120, 14);
			this.roleComboBoxControl.Name = "roleComboBoxControl";
			this.roleComboBoxControl.ReadOnly = true;
			this.roleComboBoxControl.Size = new System.Drawing.Size(213, 27);
			this.roleComboBoxControl.TabIndex = 0;
			this.roleComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditRole);
			this.roleComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveRole);
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = true;
			this.statusLabel.Location = new System.Drawing.Point(12, 54);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.TabIndex = 21;
			this.statusLabel.Text = "Status:";
			// 
			// statusComboBoxControl
			// 
			this.statusComboBoxControl.AllowBrowsing = true;
			this.statusComboBoxControl.AllowEditing = true;
			this.statusComboBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.statusComboBoxControl.Disabled = false;
			this.statusComboBoxControl.IsDesigning = false;
			this.statusComboBoxControl.Location = new System.Drawing.Point(120, 48);
			this.statusComboBoxControl.Name = "statusComboBoxControl";
			this.statusComboBoxControl.ReadOnly = true;
			this.statusComboBoxControl.Size = new System.Drawing.Size(213, 27);
			this.statusComboBoxControl.TabIndex = 1;
			this.statusComboBoxControl.OnEditButtonClickedEvent += new LE.ComboBoxControl.OnEditButtonClickedDelegate(this.EditStatus);
			this.statusComboBoxControl.OnRemoveButtonClickedEvent += new LE.ComboBoxControl.OnRemoveButtonClickedDelegate(this.RemoveStatus);
			// 
			// startDateLabel
			// 
			this.startDateLabel.AutoSize = true;
			this.startDateLabel.Location = new System.Drawing.Point(12, 89);
			this.startDateLabel.Name = "startDateLabel";
			this.startDateLabel.TabIndex = 22;
			this.startDateLabel.Text = "Start Date:";
			// 
			// startDateCalendarCombo
			// 
			this.startDateCalendarCombo.IsNullDate = true;
			this.startDateCalendarCombo.Location = new System.Drawing.Point(120, 86);
			this.startDateCalendarCombo.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.startDateCalendarCombo.Name = "startDateCalendarCombo";
			this.startDateCalendarCombo.Nullable = true;
			this.startDateCalendarCombo.Size = new System.Drawing.Size(130, 21);
			this.startDateCalendarCombo.TabIndex = 2;
			// 
			// endDateLabel
			// 
			this.endDateLabel.AutoSize = true;
			this.endDateLabel.Location = new System.Drawing.Point(12, 118);
			this.endDateLabel.Name = "endDateLabel";
			this.endDateLabel.TabIndex = 23;
			this.endDateLabel.Text = "End Date:";
			// 
			// endDateCalendarCombo
			// 
			this.endDateCalendarCombo.IsNullDate = true;
			this.endDateCalendarCombo.Location = new System.Drawing.Point(120, 115);
			this.endDateCalendarCombo.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.endDateCalendarCombo.Name = "endDateCalendarCombo";
			this.endDateCalendarCombo.Nullable = true;
			this.endDateCalendarCombo.Size = new System.Drawing.Size(130, 21);
			this.endDateCalendarCombo.TabIndex = 3;
			// 
			// renewLinkLabel
			// 
			this.renewLinkLabel.AutoSize = true;
			this.renewLinkLabel.Location = new System.Drawing.Point(260, 118);
			this.renewLinkLabel.Name = "renewLinkLabel";
			this.renewLinkLabel.TabIndex = 4;
			this.renewLinkLabel.TabStop = true;
			this.renewLinkLabel.Text = "Renew membership...";
			this.renewLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.renewLinkLabel_LinkClicked);
			// 
			// loginNameLabel
			// 
			this.loginNameLabel.AutoSize = true;
			this.loginNameLabel.Location = new System.Drawing.Point(12, 160);
			this.loginNameLabel.Name = "loginNameLabel";
			this.loginNameLabel.TabIndex = 24;
			this.loginNameLabel.Text = "Login Name:";
			// 
			// loginNameTextBox
			// 
			this.loginNameTextBox.Location = new System.Drawing.Point(120, 157);
			this.loginNameTextBox.Name = "loginNameTextBox";
			this.loginNameTextBox.Size = new System.Drawing.Size(180, 21);
			this.loginNameTextBox.TabIndex = 5;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new System.Drawing.Point(12, 189);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.TabIndex = 25;
			this.passwordLabel.Text = "Password:";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(120, 186);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(180, 21);
			this.passwordTextBox.TabIndex = 6;
			// 
			// chargesTabPage
			// 
			this.chargesTabPage.Controls.Add(this.userChargeListControl);
			this.chargesTabPage.Location = new System.Drawing.Point(4, 22);
			this.chargesTabPage.Name = "chargesTabPage";
			this.chargesTabPage.Size = new System.Drawing.Size(452, 304);
			this.chargesTabPage.TabIndex = 2;
			this.chargesTabPage.Text = "Account";
			// 
			// userChargeListControl
			// 
			this.userChargeListControl.BackColor = System.Drawing.Color.Transparent;
			this.userChargeListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userChargeListControl.Location = new System.Drawing.Point(0, 0);
			this.userChargeListControl.Name = "userChargeListControl";
			this.userChargeListControl.Size = new System.Drawing.Size(452, 304);
			this.userChargeListControl.TabIndex = 0;
			// 
			// reservationsTabPage
			// 
			this.reservationsTabPage.Controls.Add(this.loanReservationListControl);
			this.reservationsTabPage.Location = new System.Drawing.Point(4, 22);
			this.reservationsTabPage.Name = "reservationsTabPage";
			this.reservationsTabPage.Size = new System.Drawing.Size(452, 304);
			this.reservationsTabPage.TabIndex = 3;
			this.reservationsTabPage.Text = "Reservations";
			// 
			// loanReservationListControl
			// 
			this.loanReservationListControl.BackColor = System.Drawing.Color.Transparent;
			this.loanReservationListControl.Disabled = false;
			this.loanReservationListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.loanReservationListControl.IsDesigning = false;
			this.loanReservationListControl.Location = new System.Drawing.Point(0, 0);
			this.loanReservationListControl.Name = "loanReservationListControl";
			this.loanReservationListControl.Size = new System.Drawing.Size(452, 304);
			this.loanReservationListControl.TabIndex = 0;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(316, 352);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(397, 352);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// UserDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(484, 387);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.tabControl);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.tabControl.ResumeLayout(false);
			this.detailsTabPage.ResumeLayout(false);
			this.detailsTabPage.PerformLayout();
			this.membershipTabPage.ResumeLayout(false);
			this.membershipTabPage.PerformLayout();
			this.chargesTabPage.ResumeLayout(false);
			this.reservationsTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
