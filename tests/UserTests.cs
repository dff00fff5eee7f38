using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Users, accounts and membership (jobs.md area F) and the log-on of start-up (A10): users added
	// through the user list and its detail form, logging on with them, roles, charges and payments.
	[Collection(DatabaseCollection.Name)]
	public class UserTests
	{
		public UserTests(DatabaseFixture database)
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
				using (new ModalDriver(f =>
				{
					ModalDriver.Type(f, "lastNameTextBox", lastName);
					ModalDriver.Find<TabControl>(f, "tabControl").SelectedIndex = 1;
					ModalDriver.Choose(f, "roleComboBoxControl", role);
					ModalDriver.Choose(f, "statusComboBoxControl", "Active");
					ModalDriver.Type(f, "loginNameTextBox", login);
					ModalDriver.Type(f, "passwordTextBox", password);
					ModalDriver.Click(f, "OKButton");
				}))
					ModalDriver.Click(form, "addButton");
				return form.SelectedRowID;
			}
		}

		[Fact]
		public void AUserAddedWithARoleLogsOnThroughTheLogOnFormAndGetsThatRolesPermissions()
		{
			string login = "reader" + Guid.NewGuid().ToString("N").Substring(0, 6);
			int id = AddUser("Reader", "Member", login, "secret");
			using (User user = new User(id))
				Assert.Equal("Reader " + login, user.GetFieldAsString("LastName") + " " + user.GetFieldAsString("LoginName"));

			using (UserLogOnForm form = new UserLogOnForm())
			{
				form.Show();
				ModalDriver.Type(form, "userNameTextBox", login);
				ModalDriver.Type(form, "passwordTextBox", "secret");
				ModalDriver.Click(form, "OKButton");
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Security.Initialize(form.User);
			}
			Assert.Equal(id, Security.User.ID);
			Assert.Equal("Member", Security.MembershipRole.GetFieldAsString("Name"));
			Assert.True(Security.CanBrowse());
			Assert.False(Security.CanEdit());
		}
	
		[Fact]
		public void TheLogOnFormRefusesAWrongPasswordAndStaysOpen()
		{
			using (UserLogOnForm form = new UserLogOnForm())
			{
				form.Show();
				ModalDriver.Type(form, "userNameTextBox", "LE Admin");
				ModalDriver.Type(form, "passwordTextBox", "wrong");
				using (ModalDriver dialogs = new ModalDriver(ModalDriver.Answer(DialogResult.OK)))
				{
					ModalDriver.Click(form, "OKButton");
					Assert.Equal(new[] { "The user name or password you have entered are incorrect. Please try again." }, dialogs.Seen);
				}
				Assert.Equal(DialogResult.None, form.DialogResult);
				Assert.Null(form.User);
				Assert.Equal("", ModalDriver.Find<TextBox>(form, "passwordTextBox").Text);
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
				ModalDriver.Find<TabControl>(form, "tabControl").SelectedIndex = 2;
				UserChargeListControl account = ModalDriver.Find<UserChargeListControl>(form, "userChargeListControl");
				using (new ModalDriver(f =>
				{
					ModalDriver.Type(f, "descriptionTextBox", "Lost card");
					ModalDriver.Type(f, "costTextBox", "5");
					ModalDriver.Click(f, "OKButton");
				}))
					ModalDriver.Click(form, "addChargeButton");
				chargeID = account.ID;

				using (new ModalDriver(f =>
				{
					ModalDriver.Type(f, "paymentValueTextBox", "5");
					ModalDriver.Invoke(f, "tipControl_OnTipClicked");
					ModalDriver.Click(f, "addButton");
					ModalDriver.Click(f, "OKButton");
				}, f =>
				{
					ModalDriver.Click(f, "editButton");
					ModalDriver.Type(f, "paymentValueTextBox", "5");
					ModalDriver.Click(f, "OKButton");
				}, f => ModalDriver.Invoke(ModalDriver.Find<UserChargeListControl>(f, "userChargeListControl"), "chargeListGrid_RowDoubleClick", null, null)))
					ModalDriver.Click(form, "addPaymentButton");
				paymentID = account.ID;
				ModalDriver.Click(form, "OKButton");
			}

			using (ChargeList account = new ChargeList(memberID, true, true))
			{
				int charge = Enumerable.Range(0, account.Count).Single(i => account.GetFieldAsInt(i, "ID") == chargeID);
				int payment = Enumerable.Range(0, account.Count).Single(i => account.GetFieldAsInt(i, "ID") == paymentID);
				Assert.Equal("CHRG Lost card 5.00 settled", account.GetFieldAsString(charge, "Type") + " " + account.GetFieldAsString(charge, "Description") + " " + account.GetFieldAsDecimal(charge, "Cost").ToString("0.00") + (account.GetFieldAsBool(charge, "IsSettled") ? " settled" : ""));
				Assert.Equal("PYMT 5.00 settled", account.GetFieldAsString(payment, "Type") + " " + account.GetFieldAsDecimal(payment, "Cost").ToString("0.00") + (account.GetFieldAsBool(payment, "IsSettled") ? " settled" : ""));
				Assert.Equal(0m, account.CalculateBalance());
			}
		}
	}
}
