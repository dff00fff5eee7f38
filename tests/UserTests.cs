/*
 * The tests drive the user forms through FormDriver, which is given one callback for each dialog a
 * click opens, in the order they open, and check the outcome through User, MembershipRole,
 * ChargeList and Security. Security holds the signed-in user and role for the whole process. For
 * that reason the constructor and Dispose both sign the default user in, and tests that sign in
 * someone else rely on Dispose to undo it. Members are also made directly by saving a User with
 * role ID 2. Account rows are inserted by SQL, so balances can be set up without the payment
 * forms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Users, accounts and membership and the log-on of start-up: users added
	// through the user list and its detail form, logging on with them, roles, charges and payments.
	[Collection(DatabaseCollection.Name)]
	public class UserTests : IDisposable
	{
		/// <summary>
		/// This runs before every test, since xUnit makes a new instance per test, so each test
		/// starts signed in as the default user.
		/// </summary>
		public UserTests(DatabaseFixture database)
		{
			Security.Initialize(User.GetDefaultUser());
		}

		/// <summary>
		/// Signs the default user in again after a test that signed in someone else.
		/// </summary>
		public void Dispose()
		{
			Security.Initialize(User.GetDefaultUser());
		}

		/// <summary>
		/// Adds a user through the user list (Edit > Users) and its detail form; returns the new ID.
		/// </summary>
		private static int AddUser(string lastName, string role, string login, string password)
		{
			using (UserListForm form = new UserListForm(-1) { CloseOnDoubleClick = false })
			{
				form.Show();
				using (new FormDriver(f =>
				{
					FormDriver.Type(f, "lastNameTextBox", lastName);
					// The second tab holds the role, status, log-in name and password fields.
					FormDriver.Find<TabControl>(f, "tabControl").SelectedIndex = 1;
					FormDriver.Choose(f, "roleComboBoxControl", role);
					FormDriver.Choose(f, "statusComboBoxControl", "Active");
					FormDriver.Type(f, "loginNameTextBox", login);
					FormDriver.Type(f, "passwordTextBox", password);
					FormDriver.Click(f, "OKButton");
				}))
					FormDriver.Click(form, "addButton");
				// The doc comment above relies on the list selecting the row just added, so
				// SelectedRowID is the new user's ID.
				return form.SelectedRowID;
			}
		}

		[Fact]
		public void AUserAddedWithARoleLogsOnThroughTheLogOnFormAndGetsThatRolesPermissions()
		{
			// Six hex characters from a fresh GUID keep the log-in name from clashing with one
			// already stored in the database.
			string login = "reader" + Guid.NewGuid().ToString("N").Substring(0, 6);
			int id = AddUser("Reader", "Member", login, "secret");
			using (User user = new User(id))
			{
				Assert.Equal("Reader " + login, user.GetFieldAsString("LastName") + " " + user.GetFieldAsString("LoginName"));
				// Saved twice, as a renewal and then OK in the member's form do; the password stays the same.
				StringList errors = new StringList();
				// Because of &&, the second save runs only if the first succeeded. Validate then
				// shows that the stored password still matches "secret" after both saves.
				Assert.True(user.Save(ref errors) && user.Save(ref errors), errors.Text);
				Assert.True(user.Validate(login, "secret", ref errors), errors.Text);
			}

			using (UserLogOnForm form = new UserLogOnForm())
			{
				form.Show();
				FormDriver.Type(form, "userNameTextBox", login);
				FormDriver.Type(form, "passwordTextBox", "secret");
				FormDriver.Click(form, "OKButton");
				Assert.Equal(DialogResult.OK, form.DialogResult);
				// The form only returns the user it accepted, so the test signs that user in
				// itself.
				Security.Initialize(form.User);
			}
			Assert.Equal(id, Security.User.ID);
			Assert.Equal("Member", Security.MembershipRole.GetFieldAsString("Name"));
			// The Member role may browse but not edit.
			Assert.True(Security.CanBrowse());
			Assert.False(Security.CanEdit());
		}
	
		[Fact]
		public void TheLogOnFormRefusesAWrongPasswordAndStaysOpen()
		{
			using (UserLogOnForm form = new UserLogOnForm())
			{
				form.Show();
				FormDriver.Type(form, "userNameTextBox", "LE Admin");
				FormDriver.Type(form, "passwordTextBox", "wrong");
				// The error box is answered OK, and its text is what Seen records.
				using (FormDriver dialogs = new FormDriver(FormDriver.Answer(DialogResult.OK)))
				{
					FormDriver.Click(form, "OKButton");
					Assert.Equal(new[] { "The user name or password you have entered are incorrect. Please try again." }, dialogs.Seen);
				}
				// A DialogResult of None keeps the log-on form open, no user is returned, and the
				// password box is cleared for another try.
				Assert.Equal(DialogResult.None, form.DialogResult);
				Assert.Null(form.User);
				Assert.Equal("", FormDriver.Find<TextBox>(form, "passwordTextBox").Text);
			}
		}
	
		[Fact]
		public void AChargeOnAMembersAccountIsSettledByAPaymentAllocatedToIt()
		{
			int memberID;
			using (User member = new User(-1))
			{
				member.SetFieldValue("LastName", "Payer");
				member.SetFieldValue("MembershipRoleID", 2);
				StringList errors = new StringList();
				Assert.True(member.Save(ref errors), errors.Text);
				memberID = member.ID;
			}

			int chargeID, paymentID;
			using (UserDetailForm form = new UserDetailForm(memberID))
			{
				form.Show();
				// Index 2 is the account tab, where charges and payments are added.
				FormDriver.Find<TabControl>(form, "tabControl").SelectedIndex = 2;
				UserChargeListControl account = FormDriver.Find<UserChargeListControl>(form, "userChargeListControl");
				using (new FormDriver(f =>
				{
					FormDriver.Type(f, "descriptionTextBox", "Lost card");
					FormDriver.Type(f, "costTextBox", "5");
					FormDriver.Click(f, "OKButton");
				}))
					FormDriver.Click(form, "addChargeButton");
				// After the add, the account control's ID names the new charge. The ID is used
				// below to find the charge's row again.
				chargeID = account.ID;
				// A charge with no payment yet leaves the member owing its cost.
				using (ChargeList owing = new ChargeList(memberID, true, true))
					Assert.Equal(-5m, owing.CalculateBalance());

				// The callbacks go to the dialogs in the order they open. The payment form gets 5
				// typed in, follows its tip link, then adds and confirms. The dialog opened from
				// there has a value edited to 5. The last dialog double-clicks a row of its own
				// charge list.
				using (new FormDriver(f =>
				{
					FormDriver.Type(f, "paymentValueTextBox", "5");
					FormDriver.Invoke(f, "tipControl_OnTipClicked");
					FormDriver.Click(f, "addButton");
					FormDriver.Click(f, "OKButton");
				}, f =>
				{
					FormDriver.Click(f, "editButton");
					FormDriver.Type(f, "paymentValueTextBox", "5");
					FormDriver.Click(f, "OKButton");
				}, f => FormDriver.Invoke(FormDriver.Find<UserChargeListControl>(f, "userChargeListControl"), "chargeListGrid_RowDoubleClick", null, null)))
					FormDriver.Click(form, "addPaymentButton");
				// The account control's ID now names the payment just made.
				paymentID = account.ID;
				FormDriver.Click(form, "OKButton");
			}

			using (ChargeList account = new ChargeList(memberID, true, true))
			{
				// Single finds the row's index and also asserts that exactly one row carries that
				// ID.
				int charge = Enumerable.Range(0, account.Count).Single(i => account.GetFieldAsInt(i, "ID") == chargeID);
				int payment = Enumerable.Range(0, account.Count).Single(i => account.GetFieldAsInt(i, "ID") == paymentID);
				Assert.Equal("CHRG Lost card 5.00 settled", account.GetFieldAsString(charge, "Type") + " " + account.GetFieldAsString(charge, "Description") + " " + account.GetFieldAsDecimal(charge, "Cost").ToString("0.00") + (account.GetFieldAsBool(charge, "IsSettled") ? " settled" : ""));
				Assert.Equal("PYMT 5.00 settled", account.GetFieldAsString(payment, "Type") + " " + account.GetFieldAsDecimal(payment, "Cost").ToString("0.00") + (account.GetFieldAsBool(payment, "IsSettled") ? " settled" : ""));
				// The charge of -5 and the payment of +5 sum to 0, so nothing is owed.
				Assert.Equal(0m, account.CalculateBalance());
			}
		}
	
		[Fact]
		public void ARoleAddedFromAUsersRolePickerGrantsThePermissionsTickedInIt()
		{
			// roleID is set only inside a callback, which the compiler does not count as a
			// definite assignment, so it needs a starting value.
			int userID, roleID = -1;
			using (UserDetailForm form = new UserDetailForm(-1))
			{
				form.Show();
				FormDriver.Type(form, "lastNameTextBox", "Volunteer");
				FormDriver.Find<TabControl>(form, "tabControl").SelectedIndex = 1;
				ComboBoxControl role = FormDriver.Find<ComboBoxControl>(form, "roleComboBoxControl");
				using (new FormDriver(f =>
				{
					// The add opens the role detail dialog, the second callback, before this line
					// goes on. SelectedRowID is read only after that, so it names the new role.
					FormDriver.Click(f, "addButton");
					roleID = ((MembershipRoleListForm)f).SelectedRowID;
					FormDriver.Invoke(f, "membershipRoleListBox_DoubleClick", null, null);
				}, f =>
				{
					FormDriver.Type(f, "nameTextBox", "Shelver");
					FormDriver.Find<RadioButton>(f, "nonInteractiveRoleRadioButton").Checked = true;
					TabControl tabs = FormDriver.Find<TabControl>(f, "membershipRoleTab");
					tabs.SelectedTab = FormDriver.Find<TabPage>(f, "permissionsTabPage");
					// Browse and edit are ticked, while add and edit-system are left unticked. The
					// asserts at the end check each one.
					FormDriver.Set<CheckBox>(f, "browseCheckBox", box => box.Checked = true);
					FormDriver.Set<CheckBox>(f, "editCheckBox", box => box.Checked = true);
					FormDriver.Set<CheckBox>(f, "addNewCheckBox", box => box.Checked = false);
					FormDriver.Set<CheckBox>(f, "editSystemCheckBox", box => box.Checked = false);
					tabs.SelectedTab = FormDriver.Find<TabPage>(f, "loansTabPage");
					FormDriver.Choose(f, "loanSchemeComboBoxControl", "Standard");
					FormDriver.Click(f, "OKButton");
				}))
					FormDriver.Click(role, "editButton");
				FormDriver.Click(form, "OKButton");
				userID = form.ID;
			}

			using (User user = new User(userID))
			{
				Assert.Equal(roleID, user.MembershipRoleID);
				Security.Initialize(user);
			}
			Assert.True(Security.CanBrowse() && Security.CanEdit());
			Assert.False(Security.CanAdd());
			Assert.False(Security.MembershipRole.GetFieldAsBool("AllowEditSettings"));
			// The Standard scheme chosen in the form is expected to be loan scheme 1.
			Assert.Equal(1, Security.MembershipRole.GetFieldAsInt("LoanSchemeID"));
		}
	
		private static int NewMember(string lastName)
		{
			using (User member = new User(-1))
			{
				member.SetFieldValue("LastName", lastName);
				member.SetFieldValue("MembershipRoleID", 2);
				StringList errors = new StringList();
				Assert.True(member.Save(ref errors), errors.Text);
				return member.ID;
			}
		}

		private static void AddToAccount(int userID, string type, decimal amount)
		{
			StringList errors = new StringList();
			// The row is written unsettled and straight into the table, so the balance comes only
			// from these rows.
			DataObject.OpenQuery("INSERT INTO UserTransaction (Type, UserID, Description, StartDate, Cost, IsSettled) VALUES ('" + type + "', " + userID + ", 'Test', '20300101', " + amount + ", 0)", ref errors);
			// An empty error text means the insert reported no problem.
			Assert.Equal("", errors.Text);
		}

		[Fact]
		public void TheManageUsersWindowShowsWhoOwesTheLibraryAndEditsAMember()
		{
			// Owing is charged 5 and pays 2, so it still owes 3. InCredit pays 4 with no charge
			// and so is in credit.
			int owingID = NewMember("Owing");
			AddToAccount(owingID, "CHRG", 5);
			AddToAccount(owingID, "PYMT", 2);
			int inCreditID = NewMember("InCredit");
			AddToAccount(inCreditID, "PYMT", 4);

			using (UserManagementForm form = new UserManagementForm(new Media("ALL")))
			{
				form.Show();
				ListView users = FormDriver.Find<ListView>(form, "userListView");
				// The lookup runs again at each call, so it sees the list as it is after filtering
				// and editing. SingleOrDefault gives null when the member's row is hidden.
				Func<int, ListViewItem> row = id => users.Items.Cast<ListViewItem>().SingleOrDefault(item => (int)item.Tag == id);
				// Only the member who owes money is shown in red.
				Assert.Equal(System.Drawing.Color.Red, row(owingID).ForeColor);
				Assert.NotEqual(System.Drawing.Color.Red, row(inCreditID).ForeColor);

				// The owing-only filter must keep Owing's row and drop InCredit's.
				FormDriver.Find<CheckBox>(form, "owingOnlyCheckBox").Checked = true;
				Assert.NotNull(row(owingID));
				Assert.Null(row(inCreditID));

				row(owingID).Selected = true;
				using (new FormDriver(f =>
				{
					FormDriver.Type(f, "firstNameTextBox", "Still");
					FormDriver.Click(f, "OKButton");
				}))
					FormDriver.Click(form, "editButton");
				Assert.Contains("Still", row(owingID).Text);
			}
			// After OK the record is unlocked again.
			Assert.False(User.IsLocked(owingID));
		}
	
		[Fact]
		public void AMembershipRenewedWithItsFeeSettledRollsTheEndDateForward()
		{
			int roleID;
			using (MembershipRole role = new MembershipRole(-1))
			{
				role.SetFieldValue("Name", "Annual member");
				role.SetFieldValue("IsInteractive", false);
				role.SetFieldValue("LoanSchemeID", 1);
				role.SetFieldValue("IsRenewalRequired", true);
				// Twelve periods take the end date from 2031-01-31 to 2032-01-31, as checked
				// below.
				role.SetFieldValue("RenewalPeriod", 12);
				role.SetFieldValue("IsRenewalFeePayable", true);
				role.SetFieldValue("RenewalFee", 10m);
				StringList errors = new StringList();
				Assert.True(role.Save(ref errors), errors.Text);
				roleID = role.ID;
			}
			int memberID = NewMember("Renewing");
			using (User member = new User(memberID))
			{
				member.SetFieldValue("MembershipRoleID", roleID);
				StringList errors = new StringList();
				Assert.True(member.Save(ref errors), errors.Text);
			}

			// The end date is ticked and given in the same dialog before the renewal.
			using (UserDetailForm form = new UserDetailForm(memberID))
			{
				form.Show();
				FormDriver.Find<TabControl>(form, "tabControl").SelectedIndex = 1;
				FormDriver.Set<Janus.Windows.CalendarCombo.CalendarCombo>(form, "endDateCalendarCombo", date =>
				{
					date.Checked = true;
					date.Value = new DateTime(2031, 1, 31);
				});
				// Four dialogs are answered in order: OK, then Yes, then OK in a form, then OK to
				// the closing message.
				using (FormDriver dialogs = new FormDriver(f => FormDriver.Click(f, "OKButton"),
					FormDriver.Answer(DialogResult.Yes), f => FormDriver.Click(f, "OKButton"), FormDriver.Answer(DialogResult.OK)))
				{
					FormDriver.Invoke(form, "renewLinkLabel_LinkClicked", null, null);
					// The last message gives the new end date: 2031-01-31 moved on by the role's
					// 12 is 2032-01-31.
					Assert.Equal(string.Format(User.TEXT_MEMBSERHIPRENEWED, new DateTime(2032, 1, 31).ToShortDateString()), dialogs.Seen.Last());
				}
				FormDriver.Click(form, "OKButton");
			}

			using (User member = new User(memberID))
				Assert.Equal(new DateTime(2032, 1, 31), member.GetFieldAsDateTime("EndDate").Value);
			using (ChargeList account = new ChargeList(memberID, true, true))
			{
				// Single also asserts that the renewal added exactly one charge, the fee of 10,
				// and that it is settled.
				int charge = Enumerable.Range(0, account.Count).Single(i => account.GetFieldAsString(i, "Type") == "CHRG");
				Assert.Equal(10m, account.GetFieldAsDecimal(charge, "Cost"));
				Assert.True(account.GetFieldAsBool(charge, "IsSettled"));
			}
		}
	
		[Fact]
		public void AMemberEditingTheirOwnDetailsCannotChangeTheirMembershipOrAccount()
		{
			int roleID;
			using (MembershipRole role = new MembershipRole(-1))
			{
				role.SetFieldValue("Name", "Self service");
				role.SetFieldValue("IsInteractive", false);
				role.SetFieldValue("LoanSchemeID", 1);
				role.SetFieldValue("AllowManageAccounts", true);
				role.SetFieldValue("AllowManageAllAccounts", false);
				StringList errors = new StringList();
				Assert.True(role.Save(ref errors), errors.Text);
				roleID = role.ID;
			}
			int memberID = NewMember("Self");
			using (User member = new User(memberID))
			{
				member.SetFieldValue("MembershipRoleID", roleID);
				StringList errors = new StringList();
				Assert.True(member.Save(ref errors), errors.Text);
			}
			// The member becomes the signed-in user, so the form opens as that member's own
			// record. Dispose later signs the default user back in.
			Security.Initialize(new User(memberID));

			// File > My Membership: the user's own record, locked while the form is open.
			Lock ownLock = User.AddLock(Security.User.ID);
			try
			{
				using (UserDetailForm form = new UserDetailForm(Security.User.ID))
				{
					form.Show();
					FormDriver.Find<TabControl>(form, "tabControl").SelectedIndex = 1;
					// The role, status, end date and charge and payment buttons are all disabled
					// for a member editing their own details.
					Assert.True(FormDriver.Find<ComboBoxControl>(form, "roleComboBoxControl").Disabled);
					Assert.True(FormDriver.Find<ComboBoxControl>(form, "statusComboBoxControl").Disabled);
					Assert.False(FormDriver.Find<Control>(form, "endDateCalendarCombo").Enabled);
					Assert.False(FormDriver.Find<Button>(form, "addChargeButton").Enabled);
					Assert.False(FormDriver.Find<Button>(form, "addPaymentButton").Enabled);
					FormDriver.Find<TabControl>(form, "tabControl").SelectedIndex = 0;
					FormDriver.Type(form, "firstNameTextBox", "Sam");
					FormDriver.Click(form, "OKButton");
				}
			}
			finally
			{
				// The lock is removed in finally, so a failed assert cannot leave the record
				// locked for the IsLocked check or for later tests.
				User.RemoveLock(ownLock);
			}
			using (User member = new User(memberID))
				Assert.Equal("Sam " + roleID, member.GetFieldAsString("FirstName") + " " + member.MembershipRoleID);
			Assert.False(User.IsLocked(memberID));
		}
	}
}
