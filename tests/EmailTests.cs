/*
 * Sends a loan reminder and an account statement by e-mail from the management forms, then checks
 * what the web host fixture's SMTP server stored, one folder per message under its mail folder.
 * The constructor resets the database and points the global e-mail settings at that server. Each
 * test creates its member and items through the program's own classes and drives the form with a
 * FormDriver that answers each dialog with OK. It then finds its message as the one folder that
 * was not there before sending. Dispose calls Refresh on the global settings after each test.
 */
using System;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Manage > Manage Loans (LoanManagementForm) e-mails a loan reminder, and Manage > Manage
	// Users (UserManagementForm) an account statement, each with its letter attached as a PDF, through the
	// web host stand-in's SMTP server.
	[Collection(DatabaseCollection.Name)]
	public class EmailTests : IClassFixture<WebHostFixture>, IDisposable
	{
		private readonly WebHostFixture web;

		public EmailTests(DatabaseFixture database, WebHostFixture web)
		{
			this.web = web;
			database.Reset();
			// The e-mail settings of Tools > Settings, pointed at the SMTP stand-in.
			Setting.Global.EmailSMTPServer = "127.0.0.1";
			Setting.Global.EmailPort = web.SmtpPort;
			Setting.Global.EmailAddress = "library@example.org";
			Setting.Global.UseEmailSSL = false;
		}

		public void Dispose()
		{
			Setting.Global.Refresh();
		}

		[Fact]
		public void ALoanReminderEMailArrivesWithTheLetterAsPdf()
		{
			int userID = NewMember("Ada", "Reader", "ada.reader@example.org");
			int itemID = NewItem("Moby-Dick");
			StringList loanErrors = new StringList();
			// The loan was checked out 20 days ago and fell due 6 days ago, so it is past its due
			// date when the reminder is made.
			Assert.True(Loan.NewCheckOut(-1, itemID, userID, new SqlDateTime(DateTime.Today.AddDays(-20)), new SqlDateTime(DateTime.Today.AddDays(-6)), "Moby-Dick", ref loanErrors) > 0, loanErrors.Text);

			string[] before = MailFolders();
			using (FormDriver driver = new FormDriver(dialog => DialogResult.OK))
			using (LoanManagementForm form = new LoanManagementForm(new Media("PRINT")))
			{
				form.Show();
				ListView loans = FormDriver.Get<ListView>(form, "loanListView");
				loans.Items.Cast<ListViewItem>().Single(row => row.Text == "Moby-Dick").Checked = true;
				FormDriver.Click(form, "emailButton");

				// The driver's record of what it was shown must hold only this text.
				Assert.Equal(new[] { "1 e-mail(s) sent." }, driver.Seen.Select(text => text.Trim()));
			}

			// The new message is the one folder missing from the snapshot taken before sending;
			// Single fails if none or several appeared.
			string message = MailFolders().Except(before).Single();
			string eml = File.ReadAllText(Path.Combine(message, "message.eml"));
			Assert.Contains("ada.reader@example.org", eml);
			Assert.Contains("library@example.org", eml);
			Assert.Contains("Subject: Reminder of outstanding library loans", eml);
			byte[] pdf = File.ReadAllBytes(Path.Combine(message, "Reminder.pdf"));
			// A PDF begins with the %PDF header; the title is then looked for in the file's bytes
			// read as ASCII.
			Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf));
			Assert.Contains("Moby-Dick", System.Text.Encoding.ASCII.GetString(pdf));
		}

		[Fact]
		public void AnAccountStatementEMailArrivesWithTheStatementAsPdf()
		{
			int userID = NewMember("Ben", "Borrower", "ben@example.org");

			string[] before = MailFolders();
			using (FormDriver driver = new FormDriver(dialog => DialogResult.OK))
			using (UserManagementForm form = new UserManagementForm(new Media("PRINT")))
			{
				form.Show();
				// The member's row is picked by its Tag, which holds the user ID.
				FormDriver.Get<ListView>(form, "userListView").Items.Cast<ListViewItem>().Single(row => (int)row.Tag == userID).Checked = true;
				FormDriver.Click(form, "emailButton");

				Assert.Equal(new[] { "1 e-mail(s) sent." }, driver.Seen.Select(text => text.Trim()));
			}

			string message = MailFolders().Except(before).Single();
			Assert.Contains("Subject: Reminder of unpaid user account charges", File.ReadAllText(Path.Combine(message, "message.eml")));
			Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(message, "Statement.pdf")));
		}

		[Fact]
		public void WithoutTheMailServerSettingNoReminderIsSentAndTheSettingIsNamed()
		{
			int userID = NewMember("Cy", "Late", "cy@example.org");
			StringList errors = new StringList();
			Assert.True(Loan.NewCheckOut(-1, NewItem("Emma"), userID, new SqlDateTime(DateTime.Today), new SqlDateTime(DateTime.Today.AddDays(14)), "Emma", ref errors) > 0, errors.Text);
			// The server is blanked after the checkout, so only the sending step meets the missing
			// setting.
			Setting.Global.EmailSMTPServer = string.Empty;

			string[] before = MailFolders();
			using (FormDriver driver = new FormDriver(dialog => DialogResult.OK))
			using (LoanManagementForm form = new LoanManagementForm(new Media("PRINT")))
			{
				form.Show();
				FormDriver.Get<ListView>(form, "loanListView").Items[0].Checked = true;
				FormDriver.Click(form, "emailButton");

				Assert.Equal(new[] { "E-mail account settings are missing:" + Environment.NewLine + "SMTP Server: Field cannot be blank." }, driver.Seen.Select(text => text.Trim()));
			}
			Assert.Empty(MailFolders().Except(before));
		}

		private string[] MailFolders()
		{
			string mail = Path.Combine(web.Data, "mail");
			// The mail folder may not exist before the first message arrives, and an empty array
			// keeps the before-and-after comparison working.
			return Directory.Exists(mail) ? Directory.GetDirectories(mail) : new string[0];
		}

		/// <summary>
		/// A new member with the Member role and an e-mail address, as the user editor adds one.
		/// </summary>
		private static int NewMember(string firstName, string lastName, string email)
		{
			StringList errors = new StringList();
			int id;
			using (User user = new User(-1))
			{
				user.SetFieldValue("FirstName", firstName);
				user.SetFieldValue("LastName", lastName);
				// The role ID is looked up by its code, and Rows[0] throws if no role has the code
				// MEMBER.
				user.SetFieldValue("MembershipRoleID", (int)DataObject.OpenQuery("SELECT ID FROM MembershipRole WHERE Code = 'MEMBER'", ref errors).Rows[0][0]);
				Assert.True(user.Save(ref errors), errors.Text);
				// The ID is read after Save, because the User was made with -1; the saved row's ID
				// is what the address lookup needs.
				id = user.ID;
			}
			// The e-mail is stored on the user's address record, which is found through its parent
			// ID and type, not on the User itself.
			using (Address address = new Address(Address.GetIDFromParentID(id, Address.AddressTypes.User)))
			{
				address.SetFieldValue("Email", email);
				Assert.True(address.Save(ref errors), errors.Text);
			}
			return id;
		}

		/// <summary>
		/// A new book of this title, added through the program's own import object.
		/// </summary>
		private static int NewItem(string title)
		{
			using (CollectionItemImportObject import = new CollectionItemImportObject())
			{
				import.Add("TITLE", title);
				StringList errors = new StringList();
				// The item is built from the import object, which holds only a title, and then
				// saved; its ID is returned before both objects are disposed.
				using (PrintItem item = new PrintItem(import, ref errors))
				{
					Assert.True(item.Save(ref errors), errors.Text);
					return item.ID;
				}
			}
		}
	}
}
