/*
 * Drives the program's administration forms against the shared test database and checks what they
 * store and which dialogs they raise. Forms are shown and operated through FormDriver, whose
 * handlers answer the modal dialogs a click opens and whose Seen list records the dialogs met, so
 * the order of handlers has to follow the order the program opens them. Query runs SQL through the
 * program's own data layer for setup and checks. Tests that change rows or settings end with
 * database.Reset in a finally block, because every test of the collection shares the one fixture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Administration: the Tools commands' dialogs as mainForm opens them, and the
	// edition limits the program's own checks apply.
	[Collection(DatabaseCollection.Name)]
	public class AdminTests
	{
		private readonly DatabaseFixture database;

		/// <summary>
		/// xUnit hands every test of the collection the same DatabaseFixture, so a test that leaves
		/// rows behind changes what the next one starts from.
		/// </summary>
		public AdminTests(DatabaseFixture database)
		{
			this.database = database;
			Security.Initialize(User.GetDefaultUser());
			// As start-up does before any window opens.
			if (!Helper.DoesPersonalSettingsFolderExist())
				Helper.CreatePersonalSettingsFolder();
		}

		/// <summary>
		/// Runs SQL through DataObject.OpenQuery and fails the test on any error text; it also
		/// serves for INSERT, UPDATE and DELETE, whose returned table is then ignored.
		/// </summary>
		private static DataTable Query(string sql)
		{
			StringList errors = new StringList();
			DataTable table = DataObject.OpenQuery(sql, ref errors);
			Assert.Equal("", errors.Text);
			return table;
		}

		[Fact]
		public void SettingsChangedInTheSettingsDialogAreSavedAndReadBack()
		{
			try
			{
				using (SettingDetailForm form = new SettingDetailForm())
				{
					form.Show();
					FormDriver.Type(form, "nameTextBox", "Town Library");
					FormDriver.Find<RadioButton>(form, "publicLibraryRadioButton").Checked = true;
					FormDriver.Find<TabControl>(form, "tabControl").SelectedTab = FormDriver.Find<TabPage>(form, "internetTabPage");
					FormDriver.Set<CheckBox>(form, "userProxyServerCheckBox", box => box.Checked = true);
					FormDriver.Type(form, "proxyServerTextBox", "proxy.example");
					FormDriver.Set<NumericUpDown>(form, "proxyPortNumericUpDown", box => box.Value = 8080);
					FormDriver.Find<RadioButton>(form, "useCustomProxyCredentialsRadioButton").Checked = true;
					FormDriver.Type(form, "proxyUsernameTextBox", "librarian");
					FormDriver.Type(form, "proxyPasswordTextBox", "pass word");
					FormDriver.Find<TabControl>(form, "tabControl").SelectedTab = FormDriver.Find<TabPage>(form, "devicesTabPage");
					FormDriver.Type(form, "CDDriveLetterTextBox", "E");
					FormDriver.Click(form, "OKButton");
				}

				// A fresh AppSetting reads the stored row, so these checks see what OK saved and
				// not the form's own state.
				AppSetting saved = new AppSetting();
				Assert.Equal("Town Library", saved.GetFieldAsString("Name"));
				Assert.True(saved.IsLendingLibrary);
				// One string covers server, port, user name and password, so a failure shows all
				// four at once.
				Assert.Equal("proxy.example:8080 librarian/pass word", saved.ProxyServer + ":" + saved.ProxyPort + " " + saved.ProxyUsername + "/" + saved.ProxyPassword);
				Assert.False(saved.UseDefaultProxyCredentials);
				// The raw column proves the password is stored in another form than typed, and not
				// dropped.
				string stored = (string)Query("SELECT ProxyPassword FROM Setting").Rows[0][0];
				Assert.NotEqual("pass word", stored);
				Assert.NotEqual("", stored);
				Assert.Equal("E", new UserSetting().CDRomDriveLetter);
			}
			finally
			{
				database.Reset();
				// After the reset, the cached global settings are read again so later tests do not
				// see the values typed here.
				Setting.Global.Refresh();
			}
		}
	
		[Fact]
		public void TheBackupCommandCopiesTheLibraryToAFolderWhoseDatabaseTheRestoreCommandBringsBack()
		{
			// A fresh folder per run under the temp path, removed in finally, holds both the
			// shared folder and the backup.
			string root = Path.Combine(Path.GetTempPath(), "le-backup-" + Guid.NewGuid().ToString("N"));
			string shared = Path.Combine(root, "Shared"), folder = Path.Combine(root, "Backup");
			string sharedBefore = Setting.User.PathOfSharedFolder;
			// The program holds its log in the settings folder open from its start.
			Log.AddMessage("");
			try
			{
				Helper.CreateSharedSettingsFolder(shared);
				Setting.User.PathOfSharedFolder = shared;
				// A known file in the shared Media folder lets the test check that the backup
				// copies media as well as the database.
				File.WriteAllText(Path.Combine(shared, "Media", "cover.jpg"), "picture");
				Media music = new Media("MUSIC");
				// This artist exists at backup time, is removed below, and must come back with the
				// restore, which proves the database was replaced.
				int artistID = Artist.GetOrAddArtist("Kept Safe", "", music);

				using (BackupForm form = new BackupForm(BackupForm.BackupType.Backup))
				{
					form.Show();
					FormDriver.Type(form, "folderTextBox", folder);
					// The single OK answers the backup confirmation; Seen must hold exactly that
					// one dialog.
					using (FormDriver dialogs = new FormDriver(FormDriver.Answer(DialogResult.OK)))
					{
						FormDriver.Click(form, "OKButton");
						Assert.Equal(new[] { "Backup Confirmation" }, dialogs.Seen);
					}
					Assert.Equal(DialogResult.OK, form.DialogResult);
				}
				Assert.True(File.Exists(Path.Combine(folder, "LE.bak")));
				Assert.Equal("picture", File.ReadAllText(Path.Combine(folder, "Media", "cover.jpg")));
				Assert.NotEmpty(Directory.GetFiles(Path.Combine(folder, "Settings")));
				// The chosen folder is remembered as the user's backup folder.
				Assert.Equal(folder, Setting.User.BackupFolder);

				using (ArtistList artists = new ArtistList(music))
					Assert.True(artists.Remove(artistID));

				// The restore command refuses a folder that holds no backup and stays open.
				using (BackupForm form = new BackupForm(BackupForm.BackupType.Restore))
				{
					form.Show();
					// The shared folder has no LE.bak, which triggers the refusal described above;
					// DialogResult None shows the form did not close.
					FormDriver.Type(form, "folderTextBox", shared);
					using (FormDriver dialogs = new FormDriver(FormDriver.Answer(DialogResult.OK)))
					{
						FormDriver.Click(form, "OKButton");
						Assert.Contains("The folder does not hold a database backup", dialogs.Seen.Single());
					}
					Assert.Equal(DialogResult.None, form.DialogResult);
				}

				// With a backup it restores the database and then restarts the program, which would
				// end this test run: its database step runs here on its own.
				MethodInfo run = typeof(BackupForm).GetMethod("RunDatabaseCommand", BindingFlags.NonPublic | BindingFlags.Static);
				string restore = (string)typeof(BackupForm).GetField("SQL_RESTOREDATABASE", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
				// The fourth argument is the error list; MethodInfo.Invoke writes by-reference
				// arguments back into this array, so errors are read from arguments[3] after the
				// call.
				object[] arguments = { restore, Path.Combine(folder, "LE.bak"), true, new StringList() };
				Assert.True((bool)run.Invoke(null, arguments), ((StringList)arguments[3]).Text);
				using (ArtistList artists = new ArtistList(music))
					Assert.NotEqual(-1, artists.FindRow("ID", artistID));
				// Its settings step copies the settings back while the program holds its log open.
				arguments = new object[] { Path.Combine(folder, "Settings"), Helper.GetPersonalSettingsFolder(), new StringList() };
				typeof(BackupForm).GetMethod("CopyFolder", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
				// An empty error list means every settings file was copied although the log file
				// in the target folder is held open.
				Assert.Equal("", ((StringList)arguments[2]).Text);
			}
			finally
			{
				// The shared folder path is put back before the temp folder is deleted.
				Setting.User.PathOfSharedFolder = sharedBefore;
				Directory.Delete(root, true);
			}
		}
	
		[Fact]
		public void AStaleLockOnAUserIsListedAndRemovedFromTheLockListThatEditingOffers()
		{
			int userID;
			using (User user = new User(-1))
			{
				user.SetFieldValue("LastName", "Locked");
				user.SetFieldValue("MembershipRoleID", 2);
				StringList errors = new StringList();
				Assert.True(user.Save(ref errors), errors.Text);
				userID = user.ID;
			}
			int lockID;
			// Disposing the Lock object leaves its row in place, which is the stale lock the edit
			// command must report.
			using (Lock stale = User.AddLock(userID))
				lockID = stale.ID;

			using (UserListForm form = new UserListForm(userID) { CloseOnDoubleClick = false })
			{
				form.Show();
				string[] lockRow = null;
				// Handlers in order: Yes to the first prompt, then the lock list (remove the lock,
				// close), Yes to the next prompt, and Cancel on the user details window; four
				// dialogs in all.
				using (FormDriver dialogs = new FormDriver(FormDriver.Answer(DialogResult.Yes), f =>
				{
					ListView locks = FormDriver.Find<ListView>(f, "lockListView");
					ListViewItem row = locks.Items.Cast<ListViewItem>().Single(item => (int)item.Tag == lockID);
					// The row's cells are copied inside the handler because the list is gone once
					// its dialog closes.
					lockRow = row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray();
					row.Selected = true;
					FormDriver.Click(f, "removeButton");
					FormDriver.Click(f, "doneButton");
				}, FormDriver.Answer(DialogResult.Yes), f => FormDriver.Click(f, "cancelButton")))
				{
					FormDriver.Click(form, "editButton");
					Assert.Equal(4, dialogs.Seen.Count);
					Assert.StartsWith("User Details", dialogs.Seen[3]);
				}
				Assert.Equal(new[] { "User", "Locked", "LE Admin" }, lockRow.Take(3));
			}
			// The lock stays removed even though the details window was cancelled.
			Assert.False(User.IsLocked(userID));
		}

		[Fact]
		public void TheDatabaseQueryWindowShowsTheRowsOfAQueryAndTheErrorOfABadOne()
		{
			using (SQLForm form = new SQLForm())
			{
				form.Show();
				// Ordered by ID, the first two roles are ADMIN and MEMBER.
				FormDriver.Type(form, "queryTextBox", "SELECT Code, Name FROM MembershipRole ORDER BY ID");
				FormDriver.Click(form, "runButton");
				DataTable rows = (DataTable)FormDriver.Find<DataGridView>(form, "resultsGrid").DataSource;
				Assert.Equal(new[] { "ADMIN", "MEMBER" }, rows.Rows.Cast<DataRow>().Select(row => (string)row["Code"]).Take(2));

				FormDriver.Type(form, "queryTextBox", "SELECT Nothing FROM NoSuchTable");
				FormDriver.Click(form, "runButton");
				// A failing query clears the grid and reports the database error, which names the
				// missing table, in the status label.
				Assert.Null(FormDriver.Find<DataGridView>(form, "resultsGrid").DataSource);
				Assert.Contains("NoSuchTable", FormDriver.Find<Control>(form, "statusLabel").Text);
			}
		}

		[Fact]
		public void TheTrialEditionRefusesAnItemBeyondItsFiftieth()
		{
			string folder = Path.Combine(Path.GetTempPath(), "le-limit-" + Guid.NewGuid().ToString("N"));
			try
			{
				database.Reset();
				ProgramState.Ensure();
				int count = Convert.ToInt32(Query("SELECT COUNT(ID) FROM CollectionItem").Rows[0][0]);
				// Tops the catalogue up to exactly 49 items from DatabaseField names; with 12
				// items already present it inserts 37.
				Query("INSERT INTO CollectionItem (Title, MediaTypeID) SELECT TOP " + (49 - count) + " Name, 2 FROM DatabaseField");
				// At 49 the limit is not yet reached, so the first new item is allowed.
				Assert.False(License.IsMaximumNoOfCollectionItemsExceeded());
				// Create New > From the web at 49, three codes imported automatically: the first is imported,
				// the second refused once, and a double-click on it refused again.
				WebSearchTests.EnableSources(new WebHostFixture(), "Amazon(US)");
				using (FormDriver dialogs = new FormDriver(dialog =>
				{
					if (dialog is WebSearchBatchForm)
						FormDriver.Type(dialog, "codesTextBox", "0140043039 0140043047 0140043055");
					return DialogResult.OK;
				}))
				using (WebSearchForm search = new WebSearchForm(new Media("PRINT")))
				{
					search.Show();
					FormDriver.Invoke(search, "batchCodesLinkLabel_LinkClicked", search, null);
					FormDriver.Click(search, "nextButton");
					FormDriver.Click(search, "nextButton");
					FormDriver.Find<RadioButton>(search, "autoImportRadioButton").Checked = true;
					FormDriver.Click(search, "nextButton");
					// Keeps processing messages until the automatic import has finished.
					dialogs.Pump(() => !search.IsSearching);
					// Row 1 is the second code, the one refused during the import, so the
					// double-click retries it.
					FormDriver.Get<Janus.Windows.GridEX.GridEX>(search, "searchItemDetailGrid").Row = 1;
					FormDriver.Invoke(search, "searchItemDetailGrid_DoubleClick", search, EventArgs.Empty);
					// Seen[0] is the batch codes dialog; the two refusals follow it.
					Assert.Equal(Enumerable.Repeat(License.ERROR_FEATUREMAXIMUMVALUE, 2), dialogs.Seen.Skip(1));
				}
				// The imported first code made the fiftieth item.
				Assert.True(License.IsMaximumNoOfCollectionItemsExceeded());
				// Back to 49 before the file import, as again before the Book Collection import
				Query("DELETE FROM CollectionItem WHERE ID = (SELECT MAX(ID) FROM CollectionItem)");
				// Three books in a file, and in a Book Collection whose tables are text files (Jet's text driver reads them)
				Directory.CreateDirectory(folder);
				File.WriteAllText(Path.Combine(folder, "limit.csv"), "Title\r\nKindred\r\nDawn\r\nImago\r\n", System.Text.Encoding.UTF8);
				ImportTests.WriteBookCollection(folder, "1,Kindred,0,0,0,0,0,0,0\r\n2,Dawn,0,0,0,0,0,0,0\r\n3,Imago,0,0,0,0,0,0,0\r\n");

				using (Form window = new Form())
				using (CollectionItemList2Control list = new CollectionItemList2Control())
				{
					window.Controls.Add(list);
					window.Show();
					list.Open(new Media("PRINT"));
					string notImported = null;
					using (FormDriver dialogs = new FormDriver(dialog =>
					{
						if (dialog is DelimitedFileImportForm)
						{
							FormDriver.Find<TextBox>(dialog, "importFileTextBox").Text = Path.Combine(folder, "limit.csv");
							FormDriver.Find<CheckBox>(dialog, "hasHeaderCheckBox").Checked = true;
							FormDriver.Click(dialog, "nextButton");
							FormDriver.Click(dialog, "nextButton");
							// The label is read while the import dialog is still open, after both
							// steps ran.
							notImported = FormDriver.Find<Label>(dialog, "importProgress2Label").Text;
						}
						if (dialog is BookCollectionImportForm)
						{
							FormDriver.Find<TextBox>(dialog, "importFileTextBox").Text = folder + ";Extended Properties=Text";
							FormDriver.Click(dialog, "nextButton");
						}
						return DialogResult.OK;
					}))
					using (WebSearchForm search = new WebSearchForm(new Media("MUSIC")))
					{
						// From 49, each import stops at the fiftieth item with the message; the file's other two rows count as not imported
						list.ImportFromFile();
						// From 49, the first CSV row makes 50 and the other two rows count as not
						// imported.
						Assert.Equal("2 row(s) could not be imported.", notImported);
						Assert.True(License.IsMaximumNoOfCollectionItemsExceeded());
						// Deleting Kindred brings the count back to 49 so the Book Collection
						// import can add exactly one item.
						Query("DELETE FROM CollectionItem WHERE Title = 'Kindred'");
						list.ImportFromBookCollection();
						// The newest item is Kindred, the first Book Collection row, so only that
						// row was taken.
						Assert.Equal("Kindred", Query("SELECT Title FROM CollectionItem ORDER BY ID DESC").Rows[0][0]);

						// Add, File > Import (from a file, from Book Collection), Create New > From the web,
						// and the wizard's CD scan
						list.Add();
						list.ImportFromFile();
						list.ImportFromBookCollection();
						list.AddFromWeb(window);
						search.Show();
						FormDriver.Invoke(search, "scanCD1LinkLabel_LinkClicked", search, EventArgs.Empty);
						string limit = License.ERROR_FEATUREMAXIMUMVALUE;
						// Each import first shows its own dialog, then the limit message; the five
						// later commands (Add, both imports, From the web, CD scan) are refused at
						// 50 before any other dialog opens, giving nine entries.
						Assert.Equal(new[] { "Import Data From File", limit, "Import Data From Book Collection", limit }.Concat(Enumerable.Repeat(limit, 5)), dialogs.Seen);
					}
				}
				// None of the refused commands added an item: the catalogue ends at 50.
				Assert.Equal(50, Convert.ToInt32(Query("SELECT COUNT(ID) FROM CollectionItem").Rows[0][0]));
			}
			finally
			{
				database.Reset();
				if (Directory.Exists(folder))
					Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void CategoryCodesAreSortedAsNumbersOnlyWhileEveryCodeIsANumber()
		{
			Media print = new Media("PRINT");
			Func<string, bool> addCategory = code =>
			{
				StringList errors = new StringList();
				using (Category category = new Category(print, -1))
				{
					category.SetFieldValue("Code", code);
					category.SetFieldValue("Description", "Category " + code);
					if (category.Save(ref errors))
						return true;
					// A code the scheme refuses is removed again so it leaves no row behind.
					category.Remove();
					return false;
				}
			};
			Func<List<string>> sortAsNumbers = () =>
			{
				using (CategoryListForm list = new CategoryListForm())
				using (FormDriver dialogs = new FormDriver(f =>
				{
					FormDriver.Find<RadioButton>(f, "sortAsNumberRadioButton").Checked = true;
					FormDriver.Click(f, "OKButton");
					// The settings dialog stays visible when OK is refused; Cancel then closes it
					// so the test does not hang.
					if (f.Visible)
						FormDriver.Click(f, "cancelButton");
				}, FormDriver.Answer(DialogResult.OK)))
				{
					list.Initialize(print);
					list.Show();
					FormDriver.Invoke(list, "settingslinkLabel_LinkClicked", null, null);
					return dialogs.Seen;
				}
			};
			try
			{
				database.Reset();
				Assert.True(addCategory("QA76"));
				// Seen[0] is the settings dialog; Seen[1] is the refusal caused by the lettered
				// code QA76.
				Assert.StartsWith("Changes cannot be saved", sortAsNumbers()[1]);
				using (CategoryScheme scheme = new CategoryScheme(print))
					Assert.False(scheme.GetFieldAsBool("SortCodesAsNumbers"));

				// A lettered code of another media type's scheme does not stop this one.
				Query("UPDATE Category SET MediaTypeID = (SELECT ID FROM Media WHERE Name = 'MUSIC')");
				// Only the settings dialog appears: no refusal, since the PRINT scheme now has no
				// categories.
				Assert.Single(sortAsNumbers());
				using (CategoryScheme scheme = new CategoryScheme(print))
					Assert.True(scheme.GetFieldAsBool("SortCodesAsNumbers"));
				Assert.True(addCategory("510"));
				// Once codes sort as numbers, a numeric code saves and a lettered one is refused.
				Assert.False(addCategory("QA77"));
			}
			finally
			{
				database.Reset();
			}
		}
	}
}
