using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Xunit;

namespace LE.Tests
{
	// Lending (jobs.md area E): the loan dialog as the main window's Check Out and Check In open it
	// for the selected item, the reservation queue, loan schemes and the loan management window.
	[Collection(DatabaseCollection.Name)]
	public class LendingTests
	{
		private readonly DatabaseFixture database;
		private readonly Media print = new Media("PRINT");

		public LendingTests(DatabaseFixture database)
		{
			this.database = database;
			Security.Initialize(User.GetDefaultUser());
		}

		private static int NewItem(string title)
		{
			using (PrintItem item = new PrintItem(-1, -1, false, -1, null, false))
			{
				item.SetFieldValue("Title", title);
				StringList errors = new StringList();
				Assert.True(item.Save(ref errors), errors.Text);
				return item.ID;
			}
		}

		/// <summary>
		/// A member who borrows (role Member, active), made through the User data class.
		/// </summary>
		private static int NewMember(string lastName)
		{
			using (User user = new User(-1))
			{
				user.SetFieldValue("LastName", lastName);
				user.SetFieldValue("MembershipRoleID", 2);
				StringList errors = new StringList();
				Assert.True(user.Save(ref errors), errors.Text);
				return user.ID;
			}
		}

		private static void Run(string sql)
		{
			StringList errors = new StringList();
			DataObject.OpenQuery(sql, ref errors);
			Assert.Equal("", errors.Text);
		}

		/// <summary>
		/// Picks a user in the user list the loan dialog opens, as a double-click on the row does.
		/// </summary>
		private static void PickUser(Form list, int userID)
		{
			ListBox users = ModalDriver.Find<ListBox>(list, "userListBox");
			users.SelectedIndex = Enumerable.Range(0, users.Items.Count).Single(i => (int)((DataRowView)users.Items[i])["ID"] == userID);
			ModalDriver.Invoke(list, "userListBox_DoubleClick", users, EventArgs.Empty);
		}

		[Fact]
		public void AnItemIsCheckedOutUntilItsSchemesDueDateAndCheckedInLateWithAFine()
		{
			database.Reset();
			Run("UPDATE LoanScheme SET ApplyOverdueFees = 1, DailyOverdueFee = 0.5 WHERE ID = 1");
			int itemID = NewItem("Atlas");
			int userID = Security.User.ID;

			using (LoanDetailForm form = new LoanDetailForm(itemID, print, false))
			{
				form.Show();
				using (new ModalDriver(f => PickUser(f, userID)))
					ModalDriver.Click(form, "editUserButton");
				CalendarCombo start = ModalDriver.Find<CalendarCombo>(form, "startDateTimePicker");
				CalendarCombo due = ModalDriver.Find<CalendarCombo>(form, "dueDateTimePicker");
				Assert.Equal(DateTime.Today.AddDays(14).AddHours(17), due.Value);

				start.Value = DateTime.Today.AddDays(-20);
				ModalDriver.Invoke(form, "startDateTimePicker_Leave", start, EventArgs.Empty);
				Assert.Equal(DateTime.Today.AddDays(-6).AddHours(17), due.Value);
				ModalDriver.Click(form, "OKButton");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			Assert.True(Loan.IsCollectionItemOnLoan(itemID));
			Assert.Equal(userID, Loan.GetUserIDForLoan(itemID));

			using (LoanDetailForm form = new LoanDetailForm(itemID, print, false))
			{
				form.Show();
				using (ModalDriver dialogs = new ModalDriver(ModalDriver.Answer(DialogResult.No)))
				{
					ModalDriver.Click(form, "OKButton");
					Assert.Single(dialogs.Seen);
				}
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			Assert.False(Loan.IsCollectionItemOnLoan(itemID));
			using (ChargeList charges = new ChargeList(userID, true, true))
			{
				Assert.Equal(1, charges.Count);
				Assert.Equal(3.00m, charges.GetFieldAsDecimal(0, "Cost"));
			}
		}
	
		[Fact]
		public void AReservationQueuedFromTheLoanDialogHandsTheItemToTheReservingMember()
		{
			int itemID = NewItem("Reserved");
			int memberID = NewMember("Waiting");
			int adminID = Security.User.ID;
			StringList errors = new StringList();
			Assert.NotEqual(-1, Loan.NewCheckOut(-1, itemID, adminID, DateTime.Today, DateTime.Today.AddDays(14), "Reserved", ref errors));

			using (LoanDetailForm form = new LoanDetailForm(itemID, print, false))
			{
				form.Show();
				using (new ModalDriver(f =>
				{
					ModalDriver.Click(f, "addButton");
					ModalDriver.Click(f, "doneButton");
				}, f => PickUser(f, memberID)))
					ModalDriver.Invoke(form, "reservationsLinkLabel_LinkClicked", null, null);
				Assert.Equal(memberID, Reservation.GetIDOfUserForNextReservation(itemID));
				ModalDriver.Click(form, "OKButton");
			}
			Assert.False(Loan.IsCollectionItemOnLoan(itemID));

			// Lending it to someone else is queried: Discard hands the loan to the member in turn.
			using (LoanDetailForm form = new LoanDetailForm(itemID, print, false))
			{
				form.Show();
				using (new ModalDriver(f => PickUser(f, adminID)))
					ModalDriver.Click(form, "editUserButton");
				using (new ModalDriver(f =>
				{
					ModalDriver.Find<RadioButton>(f, "discardRadioButton").Checked = true;
					ModalDriver.Click(f, "proceedButton");
				}))
					ModalDriver.Click(form, "OKButton");
				Assert.Equal(DialogResult.None, form.DialogResult);
				ModalDriver.Click(form, "OKButton");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			Assert.Equal(memberID, Loan.GetUserIDForLoan(itemID));
			Assert.Equal(-1, Reservation.GetIDOfUserForNextReservation(itemID));
		}
	}
}
