/*
 * These tests drive the lending windows: the loan dialog, the loan scheme list, loan management,
 * an item's loan history and a member's reservations tab. Each modal dialog is answered by a
 * FormDriver scoped in a using block around the click or handler call that opens it. Where a
 * driver is given two handlers, the first answers the outer dialog and the second the one that
 * dialog opens. Results are checked through Loan, Reservation and ChargeList. The constructor
 * signs in the default user, whose ID doubles as the admin borrower. Only the fine test resets the
 * database, and it puts the scheme's fee settings back in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Xunit;

namespace LE.Tests
{
	// Lending: the loan dialog as the main window's Check Out and Check In open it
	// for the selected item, the reservation queue, loan schemes and the loan management window.
	[Collection(DatabaseCollection.Name)]
	public class LendingTests
	{
		private readonly DatabaseFixture database;
		/// <summary>
		/// Passed to the lending windows as the media of the items they handle.
		/// </summary>
		private readonly Media print = new Media("PRINT");

		public LendingTests(DatabaseFixture database)
		{
			this.database = database;
			// Security.User, used below as the admin borrower, is set here for every test.
			Security.Initialize(User.GetDefaultUser());
		}

		/// <summary>
		/// Saves a new print item with only a title and returns its ID, with any save errors shown
		/// in the failing assertion.
		/// </summary>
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

		/// <summary>
		/// OpenQuery is used for updates as well, and any error text fails the test.
		/// </summary>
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
			ListBox users = FormDriver.Find<ListBox>(list, "userListBox");
			// Single throws if the user is missing from the list or listed twice.
			users.SelectedIndex = Enumerable.Range(0, users.Items.Count).Single(i => (int)((DataRowView)users.Items[i])["ID"] == userID);
			FormDriver.Invoke(list, "userListBox_DoubleClick", users, EventArgs.Empty);
		}

		[Fact]
		public void AnItemIsCheckedOutUntilItsSchemesDueDateAndCheckedInLateWithAFine()
		{
			database.Reset();
			// Scheme 1 is given a fee of 0.5 per overdue day, and the finally block sets it back
			// to zero so the other tests see no fees.
			Run("UPDATE LoanScheme SET ApplyOverdueFees = 1, DailyOverdueFee = 0.5 WHERE ID = 1");
			try
			{
				CheckOutAndInLate();
			}
			finally
			{
				Run("UPDATE LoanScheme SET ApplyOverdueFees = 0, DailyOverdueFee = 0 WHERE ID = 1");
			}
		}

		private void CheckOutAndInLate()
		{
			int itemID = NewItem("Atlas");
			int userID = Security.User.ID;

			using (LoanDetailForm form = new LoanDetailForm(itemID, print, false))
			{
				form.Show();
				// The driver answers the user list that the edit-user button opens by picking the
				// signed-in user.
				using (new FormDriver(f => PickUser(f, userID)))
					FormDriver.Click(form, "editUserButton");
				CalendarCombo start = FormDriver.Find<CalendarCombo>(form, "startDateTimePicker");
				CalendarCombo due = FormDriver.Find<CalendarCombo>(form, "dueDateTimePicker");
				// The scheme's default due time is 14 days after today's start, at 17:00.
				Assert.Equal(DateTime.Today.AddDays(14).AddHours(17), due.Value);

				start.Value = DateTime.Today.AddDays(-20);
				// Setting Value from code does not run the Leave handler that recalculates the due
				// date, so it is invoked by hand. Starting 20 days ago gives 20 - 14 = 6 days ago,
				// at 17:00.
				FormDriver.Invoke(form, "startDateTimePicker_Leave", start, EventArgs.Empty);
				Assert.Equal(DateTime.Today.AddDays(-6).AddHours(17), due.Value);
				FormDriver.Click(form, "OKButton");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			Assert.True(Loan.IsCollectionItemOnLoan(itemID));
			Assert.Equal(userID, Loan.GetUserIDForLoan(itemID));

			// With the item now on loan, the same dialog opens for check-in and shows the loan's
			// start date.
			using (LoanDetailForm form = new LoanDetailForm(itemID, print, false))
			{
				form.Show();
				Assert.Equal(DateTime.Today.AddDays(-20), FormDriver.Find<CalendarCombo>(form, "startDateTimePicker").Value);
				using (FormDriver dialogs = new FormDriver(FormDriver.Answer(DialogResult.No)))
				{
					FormDriver.Click(form, "OKButton");
					// Exactly one question is raised on check-in, and it is answered No.
					Assert.Single(dialogs.Seen);
				}
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			Assert.False(Loan.IsCollectionItemOnLoan(itemID));
			using (ChargeList charges = new ChargeList(userID, true, true))
			{
				// The loan was due 6 days ago, so check-in today charges 6 × 0.5 = 3.00 as a
				// single charge.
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
			// The item is lent to the admin first so that it can be reserved.
			Assert.NotEqual(-1, Loan.NewCheckOut(-1, itemID, adminID, DateTime.Today, DateTime.Today.AddDays(14), "Reserved", ref errors));

			using (LoanDetailForm form = new LoanDetailForm(itemID, print, false))
			{
				form.Show();
				using (new FormDriver(f =>
				{
					FormDriver.Click(f, "addButton");
					FormDriver.Click(f, "doneButton");
				}, f => PickUser(f, memberID)))
					FormDriver.Invoke(form, "reservationsLinkLabel_LinkClicked", null, null);
				Assert.Equal(memberID, Reservation.GetIDOfUserForNextReservation(itemID));
				// With the item on loan, OK checks it in, so it ends up off loan but still
				// reserved.
				FormDriver.Click(form, "OKButton");
			}
			Assert.False(Loan.IsCollectionItemOnLoan(itemID));

			// Lending it to someone else is queried: Discard hands the loan to the member in turn.
			using (LoanDetailForm form = new LoanDetailForm(itemID, print, false))
			{
				form.Show();
				using (new FormDriver(f => PickUser(f, adminID)))
					FormDriver.Click(form, "editUserButton");
				// The reservation query opened by OK is answered with Discard and Proceed.
				using (new FormDriver(f =>
				{
					FormDriver.Find<RadioButton>(f, "discardRadioButton").Checked = true;
					FormDriver.Click(f, "proceedButton");
				}))
					FormDriver.Click(form, "OKButton");
				// After the query the dialog stays open with no result, and a second OK completes
				// it.
				Assert.Equal(DialogResult.None, form.DialogResult);
				FormDriver.Click(form, "OKButton");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			// The loan went to the reserving member and the reservation was used up, and -1 means
			// no one is next.
			Assert.Equal(memberID, Loan.GetUserIDForLoan(itemID));
			Assert.Equal(-1, Reservation.GetIDOfUserForNextReservation(itemID));
		}
	
		[Fact]
		public void ALoanSchemeAddedThroughTheSchemeListSetsTheDueDateOfItsItems()
		{
			int schemeID;
			// With CloseOnDoubleClick off, the list stays open after the add.
			using (LoanSchemeListForm form = new LoanSchemeListForm(-1) { CloseOnDoubleClick = false })
			{
				form.Show();
				using (new FormDriver(f =>
				{
					FormDriver.Type(f, "nameTextBox", "Short loan");
					FormDriver.Set<CheckBox>(f, "allowLoansCheckBox", box => box.Checked = true);
					// The settings tab is selected before its loan period and return time are
					// filled in.
					FormDriver.Find<TabControl>(f, "membershipRoleTab").SelectedTab = FormDriver.Find<TabPage>(f, "settingsTabPage");
					FormDriver.Type(f, "defaultLoanPeriodEditBox", "7");
					// Only the time of day of this value matters. The due date below is the start
					// plus 7 days at 12:30.
					FormDriver.Set<CalendarCombo>(f, "defaultReturnTimeDateTimePicker", box => { box.IsNullDate = false; box.Value = new DateTime(1900, 1, 1, 12, 30, 0); });
					FormDriver.Click(f, "OKButton");
				}))
					FormDriver.Click(form, "addButton");
				// The list's selected row after the add is taken as the new scheme's ID.
				schemeID = form.SelectedRowID;
			}
			using (LoanSchemeList schemes = new LoanSchemeList())
			{
				int row = Enumerable.Range(0, schemes.Count).Single(i => schemes.GetFieldAsInt(i, "ID") == schemeID);
				Assert.Equal("Short loan", schemes.GetFieldAsString(row, "Name"));
			}

			int itemID = NewItem("Pamphlet");
			using (PrintItem item = new PrintItem(itemID))
			{
				item.SetFieldValue("LoanSchemeID", schemeID);
				StringList errors = new StringList();
				Assert.True(item.Save(ref errors), errors.Text);
			}
			StringList details = new StringList();
			DateTime start = new DateTime(2030, 3, 1);
			Assert.Equal(start.AddDays(7).AddHours(12).AddMinutes(30), Loan.GetDueDateForNewLoan(start, Security.User.ID, itemID, ref details).Value);
			Assert.True(Loan.CanCollectionItemBeLoaned(itemID, ref details));
		}
	
		[Fact]
		public void TheManageLoansWindowShowsTheOverdueLoansAndChecksOneIn()
		{
			int onTimeID = NewItem("On time");
			int lateID = NewItem("Late");
			int memberID = NewMember("Borrower");
			StringList errors = new StringList();
			Loan.NewCheckOut(-1, onTimeID, memberID, DateTime.Today, DateTime.Today.AddDays(14), "On time", ref errors);
			// One loan is due in 14 days and one was due 6 days ago, so only the second is
			// overdue.
			Loan.NewCheckOut(-1, lateID, memberID, DateTime.Today.AddDays(-20), DateTime.Today.AddDays(-6), "Late", ref errors);
			Assert.Equal("", errors.Text);

			using (LoanManagementForm form = new LoanManagementForm(print))
			{
				form.Show();
				ListView loans = FormDriver.Find<ListView>(form, "loanListView");
				// SingleOrDefault gives null when a title is not listed, which the filter checks
				// rely on.
				Func<string, ListViewItem> row = title => loans.Items.Cast<ListViewItem>().SingleOrDefault(item => item.Text == title);
				Assert.NotNull(row("On time"));
				Assert.Equal(System.Drawing.Color.Red, row("Late").ForeColor);

				// Ticking the filter takes effect at once, so the on-time loan leaves the list and
				// only red, overdue rows remain.
				FormDriver.Find<CheckBox>(form, "overdueOnlyCheckBox").Checked = true;
				Assert.Null(row("On time"));
				Assert.All(loans.Items.Cast<ListViewItem>(), item => Assert.Equal(System.Drawing.Color.Red, item.ForeColor));

				row("Late").Selected = true;
				// The check-in question is answered OK, after which the late row must be gone.
				using (new FormDriver(f => FormDriver.Click(f, "OKButton")))
					FormDriver.Click(form, "checkInButton");
				Assert.Null(row("Late"));
			}
			Assert.False(Loan.IsCollectionItemOnLoan(lateID));
			Assert.True(Loan.IsCollectionItemOnLoan(onTimeID));
		}
	
		[Fact]
		public void AnItemsLoanHistoryShowsPastLoansReadOnlyAndChecksTheCurrentOneIn()
		{
			int itemID = NewItem("Well Read");
			int memberID = NewMember("Regular");
			StringList errors = new StringList();
			// The past loan is returned before the current one starts, so the item has one current
			// loan and one finished one.
			int pastID = Loan.NewCheckOut(-1, itemID, memberID, DateTime.Today.AddDays(-40), DateTime.Today.AddDays(-26), "Well Read", ref errors);
			Loan.NewCheckIn(itemID, DateTime.Today.AddDays(-30), ref errors);
			Loan.NewCheckOut(-1, itemID, memberID, DateTime.Today.AddDays(-2), DateTime.Today.AddDays(12), "Well Read", ref errors);
			Assert.Equal("", errors.Text);

			using (CollectionItemLoanList loans = new CollectionItemLoanList(itemID, -1, false))
			using (CollectionItemLoanListForm form = new CollectionItemLoanListForm(loans, print))
			{
				form.Show();
				// The form shares this list object, so unticking the current-only box reloads it
				// from one loan to two.
				Assert.Equal(1, loans.Count);
				FormDriver.Find<CheckBox>(form, "onlyShowCurrentLoansCheckBox").Checked = false;
				Assert.Equal(2, loans.Count);

				Janus.Windows.GridEX.GridEX grid = FormDriver.Find<Janus.Windows.GridEX.GridEX>(form, "loanItemListGrid");
				UI.SelectGridRowIndexByID(grid, pastID);
				// The history dialog for a finished loan must have OK disabled, and Cancel closes
				// it.
				using (FormDriver dialogs = new FormDriver(f =>
				{
					Assert.False(FormDriver.Find<Button>(f, "OKButton").Enabled);
					f.DialogResult = DialogResult.Cancel;
				}))
				{
					FormDriver.Invoke(FormDriver.Find<LoanListForItemControl>(form, "loanListForItemControl"), "loanItemListGrid_DoubleClick", grid, EventArgs.Empty);
					// Seen records the titles of the dialogs the driver answered.
					Assert.Equal(new[] { "Loan History" }, dialogs.Seen);
				}

				// The check-in question is answered OK, which checks in the current loan.
				using (new FormDriver(f => FormDriver.Click(f, "OKButton")))
					FormDriver.Click(form, "checkInButton");
			}
			Assert.False(Loan.IsCollectionItemOnLoan(itemID));
		}

		[Fact]
		public void AMembersReservationIsAddedAndRemovedOnTheirReservationsTab()
		{
			int itemID = NewItem("Much Wanted");
			int memberID = NewMember("Hopeful");
			StringList errors = new StringList();
			// The item is on loan so it can be reserved.
			Loan.NewCheckOut(-1, itemID, Security.User.ID, DateTime.Today, DateTime.Today.AddDays(14), "Much Wanted", ref errors);

			using (UserDetailForm form = new UserDetailForm(memberID))
			{
				form.Show();
				// Index 3 is the tab that holds the reservation list.
				FormDriver.Find<TabControl>(form, "tabControl").SelectedIndex = 3;
				LoanReservationListControl reservations = FormDriver.Find<LoanReservationListControl>(form, "loanReservationListControl");
				// The item search dialog opened by Add is answered by searching for the title and
				// double-clicking the found row.
				using (new FormDriver(f =>
				{
					FormDriver.Type(f, "searchTextBox", "Much Wanted");
					FormDriver.Click(f, "searchButton");
					FormDriver.Invoke(FormDriver.Find<CollectionItemList2Control>(f, "collectionListControl"), "grid_RowDoubleClick", null, null);
				}))
					FormDriver.Click(reservations, "addButton");
				Assert.Equal(memberID, Reservation.GetIDOfUserForNextReservation(itemID));

				// The removal question is answered Yes, which leaves no one waiting for the item.
				using (new FormDriver(FormDriver.Answer(DialogResult.Yes)))
					FormDriver.Click(reservations, "removeButton");
				Assert.Equal(-1, Reservation.GetIDOfUserForNextReservation(itemID));
				FormDriver.Click(form, "OKButton");
			}
		}
	}
}
