/*
 * Drives the program's start through mainForm's own constructor, with a FormDriver answering each
 * modal dialog it opens, against the shared test database. The constructor resets that database
 * and saves Setting.Database, so every start reads a connection file aimed at the fixture's server
 * on an initialized database. Answering wraps each test's answer function: the trial reminder
 * always gets OK, and every dialog's type name goes into dialogs, which the tests compare to the
 * sequence they expect. Tests that change the Setting row or a global setting put it back, and
 * Dispose restores the machine-wide connection file and the default user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.UI.StatusBar;
using Xunit;

namespace LE.Tests
{
	// The program's start and its main window: mainForm's own constructor on a
	// fresh database, from the connection file through the connection test, the trial reminder, the login and
	// the machine registration to the main window, then the main window's commands, status bar and summary view.
	[Collection(DatabaseCollection.Name)]
	public class StartTests : IClassFixture<WebHostFixture>, IDisposable
	{
		// The connection file is machine-wide (the common application data folder): it is put back as it was.
		private readonly string connectionFile = Helper.GetCommonSettingsFolder() + "\\DatabaseConfig.xml";
		/// <summary>
		/// Null when no connection file existed before the test, in which case Dispose deletes the
		/// one the test wrote.
		/// </summary>
		private readonly byte[] oldConnectionFile;
		/// <summary>
		/// Type names of the answered dialogs in the order they opened, kept across both starts of
		/// a test unless cleared.
		/// </summary>
		private readonly List<string> dialogs = new List<string>();

		public StartTests(DatabaseFixture database, WebHostFixture web)
		{
			// Restores the backup, so items and users added by earlier tests are gone.
			database.Reset();
			File.Delete(Path.Combine(web.Data, "version.txt"));
			// Read before Setting.Database.Save below overwrites the file.
			oldConnectionFile = File.Exists(connectionFile) ? File.ReadAllBytes(connectionFile) : null;
			Setting.Database.Save();
			// Without this the start opens the welcome wizard; the wizard tests clear
			// IsDbInitialized again with SQL.
			Setting.Global.SetDbInitialized();
		}

		public void Dispose()
		{
			if (oldConnectionFile != null)
				File.WriteAllBytes(connectionFile, oldConnectionFile);
			else
				File.Delete(connectionFile);
			// A test that logs on as another member leaves Security on that user; later tests
			// expect the default user.
			Security.Initialize(User.GetDefaultUser());
		}

		/// <summary>
		/// Answers the trial reminder of every start with OK and the other dialogs with the test's answer;
		/// dialogs lists the types of the dialogs answered.
		/// </summary>
		private FormDriver Answering(Func<Form, DialogResult?> answer)
		{
			return new FormDriver(dialog =>
			{
				dialogs.Add(dialog.GetType().Name);
				// The reminder never reaches the test's function, so that function only handles
				// the dialogs the test is about.
				return dialog is ReminderForm ? DialogResult.OK : answer(dialog);
			});
		}

		/// <summary>
		/// Starts the program as Main does and shows its main window.
		/// </summary>
		private static mainForm Start()
		{
			mainForm main = new mainForm();
			main.Show();
			// Runs the messages queued while the window was shown, before the test reads its
			// controls.
			Application.DoEvents();
			return main;
		}

		private static CollectionItemList2Control List(mainForm main)
		{
			// The list is a private field of mainForm, read by reflection.
			return FormDriver.Get<CollectionItemList2Control>(main, "collectionItemList2Control");
		}

		[Fact]
		public void TheMainWindowOpensOnAFreshDatabaseAndAnItemAddedThroughNewIsListedAfterARestart()
		{
			// File > New: the media type is picked, the editor gets a title and is saved and closed.
			Func<Form, DialogResult?> answer = dialog =>
			{
				if (dialog is CollectionItemForm)
				{
					ItemTests.Field(dialog, "Title").Text = "Dune";
					// Posted so that SaveAndClose runs after this answer returns None, from the
					// editor's own message queue.
					dialog.BeginInvoke((Action)(() => ItemTests.ClickCommand(dialog, "SaveAndClose", false)));
					return DialogResult.None;
				}
				// The media-type picker is told apart by its ListBox.
				if (FormDriver.AllControls(dialog).OfType<ListBox>().Any())
				{
					ItemTests.Pick(dialog, new Media(Media.MediaTypes.PRINT).CustomName);
					return DialogResult.None;
				}
				return DialogResult.Yes;
			};
			int id;
			using (Answering(answer))
			{
				using (mainForm main = Start())
				{
					// An initialized database with a registered license shows only the reminder.
					Assert.Equal(new[] { "ReminderForm" }, dialogs);
					Assert.True(License.IsRegistered());
					Assert.True(List(main).Visible);
					Assert.Empty(ItemTests.IDs(List(main)));

					ItemTests.ClickCommand(main, "New", true);
					id = List(main).SelectedRowID;
					Assert.Equal(new[] { id }, ItemTests.IDs(List(main)));

					// Exit disposes the window; the second start must read the item back from the
					// database.
					ItemTests.ClickCommand(main, "Exit", true);
					Assert.True(main.IsDisposed);
				}
				dialogs.Clear();
				using (mainForm main = Start())
				{
					Assert.Equal(new[] { "ReminderForm" }, dialogs);
					Assert.Equal(new[] { id }, ItemTests.IDs(List(main)));
					main.Close();
				}
			}
			// Checked after the driver is gone, against the saved record.
			Assert.Equal("Dune", ItemTests.Title(id));
		}

		[Fact]
		public void WhileTheAToZBarFiltersTheListTheStatusBarSaysSoAndItsClickShowsTheFilters()
		{
			ItemTests.NewItem(Media.MediaTypes.PRINT, "Dune");
			ItemTests.NewItem(Media.MediaTypes.MUSIC, "Emma");
			using (FormDriver driver = Answering(dialog => DialogResult.OK))
			using (mainForm main = Start())
			{
				UIStatusBar statusBar = FormDriver.Get<UIStatusBar>(main, "statusBar");
				// Both items are counted; the CD filter below keeps only the MUSIC item.
				Assert.Equal("2 Item(s).", statusBar.Panels[0].Text);
				Assert.Equal("", statusBar.Panels[1].Text);

				FormDriver.Click(List(main), "filterCDButton");
				Assert.Equal("1 Item(s).", statusBar.Panels[0].Text);
				Assert.Equal("This list is filtered.", statusBar.Panels[1].Text);

				// The second status item opens a MessageForm whose message, the list's filter
				// summary, is the last text Seen.
				statusBar.Items[1].PerformClick();
				Assert.Equal(new[] { "ReminderForm", "MessageForm" }, dialogs);
				Assert.Equal(List(main).CollectionView.SummaryOfFilters, driver.Seen.Last());
				Assert.NotEqual("", driver.Seen.Last());
				// The list is saved on exit: it is left unfiltered for the tests that open it next.
				FormDriver.Click(List(main), "filterAllButton");
				main.Close();
			}
		}

		[Fact]
		public void APersonalCollectionChosenInTheWelcomeWizardIsKeptWhenTheProgramCloses()
		{
			StringList errors = new StringList();
			// Makes the next start open the welcome wizard.
			DataObject.OpenQuery("UPDATE Setting SET IsDbInitialized = 0", ref errors);
			Assert.Equal("", errors.Text);
			// Kept to put back in finally, since the wizard changes this machine-wide setting.
			bool lending = Setting.Global.IsLendingLibrary;
			try
			{
				using (FormDriver driver = Answering(dialog =>
				{
					if (!(dialog is WelcomeForm))
						return DialogResult.OK;
					// Leaves the first page, picks the private profile and moves on.
					FormDriver.Click(dialog, "nextButton");
					FormDriver.Find<RadioButton>(dialog, "privateProfileRadioButton").Checked = true;
					FormDriver.Click(dialog, "nextButton");
					return DialogResult.None;
				}))
				using (mainForm main = Start())
				{
					Assert.Equal("WelcomeForm", dialogs[0]);
					main.Close();
				}
				// A new AppSetting shows what was saved, not the in-memory value.
				using (AppSetting saved = new AppSetting())
					Assert.False(saved.IsLendingLibrary);
			}
			finally
			{
				Setting.Global.IsLendingLibrary = lending;
			}
		}

		[Fact]
		public void AScreenNameTheWelcomeWizardCannotSaveIsShownAndAskedForAgain()
		{
			StringList errors = new StringList();
			DataObject.OpenQuery("UPDATE Setting SET IsDbInitialized = 0", ref errors);
			bool askedAgain = false;
			using (FormDriver driver = Answering(dialog =>
			{
				if (!(dialog is WelcomeForm))
					return DialogResult.OK;
				// The blank name is refused with a message and the wizard returns to its welcome
				// panel; "Ann" is then accepted.
				foreach (string name in new[] { "", "Ann" })
				{
					FormDriver.Find<TextBox>(dialog, "nameTextBox").Text = name;
					FormDriver.Click(dialog, "nextButton");
					FormDriver.Click(dialog, "nextButton");
					askedAgain = askedAgain || FormDriver.Find<Panel>(dialog, "welcomePanel").Visible;
				}
				return DialogResult.None;
			}))
			using (mainForm main = Start())
			{
				Assert.True(askedAgain);
				Assert.Contains(driver.Seen, seen => seen.Contains("Login Name: Field cannot be blank."));
				main.Close();
			}
			// The wizard's screen name is stored as the login of user 1.
			using (User user = new User(1))
				Assert.Equal("Ann", user.GetFieldAsString("LoginName"));
		}

		[Fact]
		public void TheSummaryViewCountsTheCatalogueAndItsToDoLinkOpensTheListWithTheToDoPane()
		{
			int dune = ItemTests.NewItem(Media.MediaTypes.PRINT, "Dune");
			// Gives the tag cloud its top tag, shown in weight1Label.
			new KeywordLink(dune, KeywordLink.Types.CollectionItem, "desert").Dispose();
			Func<Form, DialogResult?> answer = dialog =>
			{
				if (!(dialog is CollectionItemForm))
					return DialogResult.OK;
				ItemTests.Type(ItemTests.Field(dialog, "Title").Control, "Children of Dune");
				ItemTests.ClickCommand(dialog, "SaveAndClose", false);
				return DialogResult.None;
			};
			using (FormDriver driver = Answering(answer))
			using (mainForm main = Start())
			{
				ItemTests.ClickCommand(main, "Summary", true);
				CollectionSummaryControl summary = FormDriver.Get<CollectionSummaryControl>(main, "collectionSummaryControl");
				Assert.True(summary.Visible);
				Assert.False(List(main).Visible);
				Label items = FormDriver.Find<Label>(summary, "itemCountLabel");
				Label users = FormDriver.Find<Label>(summary, "activeUsersLabel");
				Label topTag = FormDriver.Find<Label>(summary, "weight1Label");
				// The counts are filled in by events, so Pump runs them until both labels show the
				// expected text.
				driver.Pump(() => items.Text == "1 Collection Item(s)." && topTag.Text == "desert");
				Assert.Equal("1 active user(s).", users.Text);
				Label overdue = FormDriver.Find<Label>(summary, "overdueLabel");
				Assert.True(overdue.Right <= overdue.Parent.Width, "The third column of the statistics is cut off.");

				// An item added from the summary's own link is counted while the summary stays in view.
				ItemTests.ClickLink(FormDriver.Find<LinkLabel>(summary, "newItemLinkLabel"));
				// The link's editor is answered by the answer function above, which saves
				// "Children of Dune".
				driver.Pump(() => items.Text == "2 Collection Item(s).");

				ItemTests.ClickLink(FormDriver.Find<LinkLabel>(summary, "toDosLinkLabel"));
				Assert.False(summary.Visible);
				Assert.True(List(main).Visible);
				Assert.True(FormDriver.Get<ToDoListControl>(List(main), "toDoListControl").Visible);
				main.Close();
			}
		}

		[Fact]
		public void AMemberWhoLogsOnAtTheStartIsRefusedTheNewCommandTheirRoleLacks()
		{
			int roleID, userID;
			StringList errors = new StringList();
			// An ID of -1 creates a new role; it allows browsing but not adding items.
			using (MembershipRole role = new MembershipRole(-1))
			{
				role.SetFieldValue("Name", "Reader");
				role.SetFieldValue("IsInteractive", true);
				role.SetFieldValue("LoanSchemeID", 1);
				role.SetFieldValue("AllowBrowse", true);
				Assert.True(role.Save(ref errors), errors.Text);
				roleID = role.ID;
			}
			using (User reader = new User(-1))
			{
				reader.SetFieldValue("LastName", "Reader");
				reader.SetFieldValue("MembershipRoleID", roleID);
				reader.SetFieldValue("LoginName", "reader");
				reader.SetFieldValue("Password", "secret");
				Assert.True(reader.Save(ref errors), errors.Text);
				userID = reader.ID;
			}
			// A wrong password is refused first; the log-on form, which owns that message, is disposed.
			Form logOn = null;
			Func<Form, DialogResult?> answer = dialog =>
			{
				if (dialog is UserLogOnForm)
				{
					logOn = dialog;
					foreach (string password in new[] { "wrong", "secret" })
					{
						FormDriver.Get<TextBox>(dialog, "userNameTextBox").Text = "reader";
						FormDriver.Get<TextBox>(dialog, "passwordTextBox").Text = password;
						FormDriver.Click(dialog, "OKButton");
					}
					return DialogResult.None;
				}
				return DialogResult.OK;
			};
			using (FormDriver driver = Answering(answer))
			using (mainForm main = Start())
			{
				// MessageBoxForm is the refusal of the wrong password; the second password is then
				// accepted by the same log-on form.
				Assert.Equal(new[] { "ReminderForm", "UserLogOnForm", "MessageBoxForm" }, dialogs);
				Assert.True(logOn.IsDisposed);
				Assert.Equal(userID, Security.User.ID);
				Assert.Equal("reader", Setting.User.UserName);

				ItemTests.ClickCommand(main, "New", true);
				Assert.Equal(Security.ERROR_NOPERMISSION, driver.Seen.Last());
				// The refused New adds only its message box, making four dialogs.
				Assert.Equal(4, dialogs.Count);
				Assert.Empty(ItemTests.IDs(List(main)));
				main.Close();
			}
		}

		/// <summary>
		/// Help > Welsatro hands the community portal's address to the desktop's opener, as the toolbar's
		/// Welsatro button does (an opener of that name first on PATH records what it was given).
		/// </summary>
		[Fact]
		public void HelpWelsatroOpensTheCommunityPortal()
		{
			string folder = Path.Combine(Path.GetTempPath(), "le-opener-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string opener = HelpTests.Recorder(folder, "xdg-open");
			string path = Environment.GetEnvironmentVariable("PATH");
			// The recorder's folder comes first on PATH, so it is found before any system opener.
			Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
			try
			{
				using (FormDriver driver = Answering(dialog => DialogResult.OK))
				using (mainForm main = Start())
				{
					ItemTests.ClickCommand(main, "welsatro", true);
					Assert.Equal("http://www.community-portal.example", HelpTests.WaitForLine(opener));
					main.Close();
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AProgramOlderThanItsDatabaseOffersTheUpdateAtTheStartAndTheWeeklyCheckShowsTheUpdateBanner()
		{
			// The database says it was last brought up to date by the next version of the program.
			StringList errors = new StringList();
			DataObject.OpenQuery("UPDATE Setting SET BuildVersion = BuildVersion + 1", ref errors);
			Assert.Equal("", errors.Text);
			// Eight days ago, so the weekly check is due at this start.
			Setting.User.LastVersionCheck = DateTime.Today.AddDays(-8);
			string update = null;
			Func<Form, DialogResult?> answer = dialog =>
			{
				if (!(dialog is AppUpdateForm))
					return DialogResult.Yes;
				update = FormDriver.Get<Label>(dialog, "messageLabel").Text;
				// Null while the form still shows "Checking for updates...", so the driver asks
				// again at its next tick.
				return update == "Checking for updates..." ? (DialogResult?)null : DialogResult.Cancel;
			};
			try
			{
				using (FormDriver driver = Answering(answer))
				using (mainForm main = Start())
				{
					Assert.StartsWith("You are using a version of the software which does not match", driver.Seen[0]);
					Assert.StartsWith("Version 1.00.31 of ", update);
					// Distinct, because the update form is seen on more than one tick before it is
					// answered.
					Assert.Equal(new[] { "MessageBoxForm", "AppUpdateForm", "ReminderForm" }, dialogs.Distinct());

					// The weekly check ends asynchronously; Pump runs events until the list
					// reports an update.
					driver.Pump(() => List(main).IsUpdateAvailable);
					Assert.True(FormDriver.Get<Panel>(List(main), "updatePanel").Visible);
					Assert.Equal(DateTime.Today, Setting.User.LastVersionCheck);
					main.Close();
				}
			}
			finally
			{
				// Puts the version back so later tests see the version the update left.
				DataObject.OpenQuery("UPDATE Setting SET BuildVersion = BuildVersion - 1", ref errors);
			}
		}
	}
}
