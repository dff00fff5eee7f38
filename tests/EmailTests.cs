using System;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Job E8 (and F8, which sends through the same Email class): Manage > Manage Loans (LoanManagementForm)
	// e-mails a reminder with the reminder letter attached as a PDF, to the web host stand-in's SMTP server.
	[Collection(DatabaseCollection.Name)]
	public class EmailTests : IClassFixture<WebHostFixture>
	{
		private readonly WebHostFixture web;

		public EmailTests(DatabaseFixture database, WebHostFixture web)
		{
			this.web = web;
			database.Reset();
			Security.Initialize(User.GetDefaultUser());
			// The e-mail settings of Tools > Settings, pointed at the SMTP stand-in.
			Setting.Global.EmailSMTPServer = "127.0.0.1";
			Setting.Global.EmailPort = web.SmtpPort;
			Setting.Global.EmailAddress = "library@example.org";
			Setting.Global.UseEmailSSL = false;
		}

		[Fact]
		public void ALoanReminderEMailArrivesWithTheLetterAsPdf()
		{
			int userID = NewMember("Ada", "Reader");
			using (Address address = new Address(Address.GetIDFromParentID(userID, Address.AddressTypes.User)))
			{
				StringList errors = new StringList();
				address.SetFieldValue("Email", "ada.reader@example.org");
				Assert.True(address.Save(ref errors), errors.Text);
			}
			int itemID = NewItem("Moby-Dick");
			StringList loanErrors = new StringList();
			Assert.True(Loan.NewCheckOut(-1, itemID, userID, new SqlDateTime(DateTime.Today.AddDays(-20)), new SqlDateTime(DateTime.Today.AddDays(-6)), "Moby-Dick", ref loanErrors) > 0, loanErrors.Text);

			string[] before = MailFolders();
			using (FormDriver driver = new FormDriver(dialog => DialogResult.OK))
			using (LoanManagementForm form = new LoanManagementForm(new Media("PRINT")))
			{
				form.Show();
				ListView loans = FormDriver.Get<ListView>(form, "loanListView");
				loans.Items.Cast<ListViewItem>().Single(row => row.Text == "Moby-Dick").Checked = true;
				FormDriver.Click(form, "emailButton");

				Assert.Equal(new[] { "1 e-mail(s) sent." }, driver.Seen.Select(text => text.Trim()));
			}

			string message = MailFolders().Except(before).Single();
			string eml = File.ReadAllText(Path.Combine(message, "message.eml"));
			Assert.Contains("ada.reader@example.org", eml);
			Assert.Contains("library@example.org", eml);
			Assert.Contains("Subject: Reminder of outstanding library loans", eml);
			byte[] pdf = File.ReadAllBytes(Path.Combine(message, "Reminder.pdf"));
			Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf));
			Assert.Contains("Moby-Dick", System.Text.Encoding.ASCII.GetString(pdf));
		}

		private string[] MailFolders()
		{
			string mail = Path.Combine(web.Data, "mail");
			return Directory.Exists(mail) ? Directory.GetDirectories(mail) : new string[0];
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

		/// <summary>
		/// A new book of this title, added through the program's own import object.
		/// </summary>
		private static int NewItem(string title)
		{
			using (CollectionItemImportObject import = new CollectionItemImportObject())
			{
				import.Add("TITLE", title);
				StringList errors = new StringList();
				using (PrintItem item = new PrintItem(import, ref errors))
				{
					Assert.True(item.Save(ref errors), errors.Text);
					return item.ID;
				}
			}
		}
	}
}
