using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Letters, printed: Manage > Manage Loans (LoanManagementForm) shows a loan reminder letter, and
	// Manage > Manage Users (UserManagementForm) an account statement, for the rows ticked, in the report
	// viewer, whose Print button sends it to the printer stand-in.
	[Collection(DatabaseCollection.Name)]
	public class LetterTests : IClassFixture<PrinterFixture>
	{
		private readonly PrinterFixture printer;

		public LetterTests(DatabaseFixture database, PrinterFixture printer)
		{
			this.printer = printer;
			database.Reset();
			ProgramState.Ensure();
		}

		[Fact]
		public void LettersShowsTheLoanReminderAndItsPrintButtonPrintsIt()
		{
			int userID = NewMember("Ada", "Reader");
			int itemID = ReportTests.AddBook("Moby-Dick", "MD-1851");
			StringList errors = new StringList();
			Assert.True(Loan.NewCheckOut(-1, itemID, userID, new SqlDateTime(DateTime.Today.AddDays(-20)), new SqlDateTime(DateTime.Today.AddDays(-6)), "Moby-Dick", ref errors) > 0, errors.Text);

			using (LoanManagementForm form = new LoanManagementForm(new Media("PRINT")))
			{
				form.Show();
				FormDriver.Get<ListView>(form, "loanListView").Items.Cast<ListViewItem>().Single(row => row.Text == "Moby-Dick").Checked = true;
				Assert.Contains("Moby-Dick", PrintFromViewer(() => FormDriver.Click(form, "printLettersButton")));
			}
		}

		[Fact]
		public void LettersShowsTheAccountStatementAndItsPrintButtonPrintsIt()
		{
			int userID = NewMember("Ben", "Borrower");

			using (UserManagementForm form = new UserManagementForm(new Media("PRINT")))
			{
				form.Show();
				FormDriver.Get<ListView>(form, "userListView").Items.Cast<ListViewItem>().Single(row => (int)row.Tag == userID).Checked = true;
				Assert.Contains("Ben", PrintFromViewer(() => FormDriver.Click(form, "printLettersButton")));
			}
		}

		/// <summary>
		/// Runs the command; in the viewer it opens, checks the letter's one page and clicks Print, answers the
		/// print dialog with OK and closes the viewer; then checks that the printer got the page, and returns its
		/// text, a line for each string that the PostScript shows.
		/// </summary>
		private string PrintFromViewer(Action command)
		{
			string[] before = printer.Jobs();
			string pages = null;
			using (FormDriver driver = new FormDriver(viewer =>
				{
					ToolStrip toolbar = FormDriver.AllControls(viewer).OfType<ToolStrip>().Single();
					pages = toolbar.Items.OfType<ToolStripLabel>().Select(item => item.Text).Single(text => text.StartsWith("Page"));
					toolbar.Items.OfType<ToolStripButton>().Single(button => button.Text == "Print").PerformClick();
					viewer.Close();
				},
				FormDriver.Answer(DialogResult.OK)))
			{
				command();
				Assert.Equal(0, driver.Pending);
				Assert.Equal(new[] { "Report Viewer", "Print" }, driver.Seen);
			}
			Assert.Equal("Page 1 of 1", pages);
			string job = printer.WaitForJob(before);
			Assert.StartsWith("%!PS", job);
			Assert.Contains("%%Pages: 1", job);
			return string.Join("\n", Regex.Split(job.Substring(job.IndexOf("%%EndPageSetup")), @"T[Jj]\b")
				.Select(shown => string.Concat(Regex.Matches(shown, @"\(((?:\\.|[^\\)])*)\)").Cast<Match>().Select(text => text.Groups[1].Value))));
		}

		/// <summary>
		/// A new member with the Member role, as the user editor adds one.
		/// </summary>
		private static int NewMember(string firstName, string lastName)
		{
			StringList errors = new StringList();
			using (User user = new User(-1))
			{
				user.SetFieldValue("FirstName", firstName);
				user.SetFieldValue("LastName", lastName);
				user.SetFieldValue("MembershipRoleID", (int)DataObject.OpenQuery("SELECT ID FROM MembershipRole WHERE Code = 'MEMBER'", ref errors).Rows[0][0]);
				Assert.True(user.Save(ref errors), errors.Text);
				return user.ID;
			}
		}
	}
}
