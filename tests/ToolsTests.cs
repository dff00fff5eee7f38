/*
 * Each test drives the program's real forms through a FormDriver, whose callback answers the
 * dialogs a click opens, and then checks what reached the database or the settings. xUnit makes a
 * new instance for every test, so each test starts with a reset database, the item tests' start-up
 * state and a temporary folder of its own, which Dispose deletes with its contents. Shared
 * settings that a test changes are put back in a finally block, so later tests in the database
 * collection see the values they expect.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Emptying the catalogue before an import, batch codes and barcodes in the web search wizard, the
	// library's keyword list in the settings and moving the shared folder.
	[Collection(DatabaseCollection.Name)]
	public class ToolsTests : IClassFixture<WebHostFixture>, IDisposable
	{
		private readonly DatabaseFixture database;
		private readonly WebHostFixture web;
		/// <summary>
		/// A fresh GUID in the name means no two test instances share a folder, so one test's files
		/// can never be mistaken for another's.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "le-tools-" + Guid.NewGuid().ToString("N"));

		public ToolsTests(DatabaseFixture database, WebHostFixture web)
		{
			this.database = database;
			this.web = web;
			// The reset comes before anything else, so every test starts from the same catalogue
			// whatever earlier tests stored.
			database.Reset();
			ItemTests.Start();
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		[Fact]
		public void AnImportThatEmptiesTheCatalogueFirstLeavesOnlyTheFilesItems()
		{
			// The item OB-1 exists only before the import, so its absence afterwards shows the
			// catalogue really was emptied.
			ItemTests.NewItem("PRINT", "Kindred", "Code", "OB-1");
			// Named apart from the import test's file: the wizard keeps the last file's field pairing by its name.
			string file = Path.Combine(folder, "shelf.csv");
			// The header row Title,Code is followed by two items, and UTF8Encoding(true) writes a
			// byte order mark ahead of them.
			File.WriteAllText(file, "Title,Code\r\nDawn,OB-3\r\nImago,OB-5\r\n", new UTF8Encoding(true));

			// The confirmation is told to empty the catalogue. The wizard is filled on its file
			// page and closed with Done once its progress label reports completion. In every other
			// state the callback returns null.
			Func<Form, DialogResult?> answer = dialog =>
			{
				if (dialog is DelimitedFileImportConfirmationForm)
					return WebSearchTests.Click(dialog, "emptyButton");
				Label progress = FormDriver.Get<Label>(dialog, "importProgress1Label");
				if (FormDriver.Get<Panel>(dialog, "selectFilePanel").Visible)
				{
					FormDriver.Get<TextBox>(dialog, "importFileTextBox").Text = file;
					FormDriver.Get<CheckBox>(dialog, "hasHeaderCheckBox").Checked = true;
					FormDriver.Get<CheckBox>(dialog, "emptyDatabaseCheckBox").Checked = true;
					FormDriver.Click(dialog, "nextButton");
					// The import asks its question from the window's loop, as after the user's click.
					dialog.BeginInvoke((Action)(() => FormDriver.Click(dialog, "nextButton")));
				}
				else if (progress.Text.StartsWith("The import is complete"))
					return WebSearchTests.Click(dialog, "doneButton");
				return null;
			};
			using (FormDriver driver = new FormDriver(answer))
			using (Form window = new Form())
			using (CollectionItemList2Control list = new CollectionItemList2Control())
			{
				window.Controls.Add(list);
				window.Show();
				list.Open(new Media("PRINT"));
				list.ImportFromFile();
				// Seen keeps the dialog titles in the order they appeared, so any extra
				// confirmation or error box fails this check.
				Assert.Equal(new[] { "Import Data From File", "Confirm Import" }, driver.Seen);
			}

			StringList errors = new StringList();
			// The codes are sorted in the query, so the comparison does not depend on the order of
			// the rows.
			DataTable items = DataObject.OpenQuery("SELECT Code FROM CollectionItem ORDER BY Code", ref errors);
			Assert.Equal(new[] { "OB-3", "OB-5" }, items.Rows.Cast<DataRow>().Select(r => (string)r["Code"]));
		}

		[Fact]
		public void TwoIsbnsGivenAsABatchAreBothFoundAndImported()
		{
			WebSearchTests.EnableSources(web, "Amazon(US)");
			using (FormDriver driver = new FormDriver(dialog =>
			{
				// Any other dialog is answered OK.
				if (!(dialog is WebSearchBatchForm))
					return DialogResult.OK;
				// Two ISBN-10s, the second written with hyphens. The check below expects it stored
				// as 0140043039, without them.
				FormDriver.Get<TextBox>(dialog, "codesTextBox").Text = "0140043012\r\n0-14-004303-9\r\n";
				return WebSearchTests.Click(dialog, "OKButton");
			}))
			using (WebSearchForm form = new WebSearchForm(new Media("PRINT")))
			{
				form.Show();
				ItemTests.ClickLink(FormDriver.Get<LinkLabel>(form, "batchCodesLinkLabel"));
				FormDriver.Get<RadioButton>(form, "autoImportRadioButton").Checked = true;
				// Three clicks on Next run the wizard from its first page into the search.
				for (int page = 0; page < 3; page++)
					FormDriver.Click(form, "nextButton");
				// Pumps the message loop until the search has finished, so the found items are
				// imported before the query below.
				driver.Pump(() => !form.IsSearching);

				Assert.Equal(new[] { "Batch of codes" }, driver.Seen);
			}
			StringList errors = new StringList();
			DataTable items = DataObject.OpenQuery("SELECT ISBN, Title FROM CollectionItem ORDER BY ISBN", ref errors);
			Assert.Equal(new[] { "0140043012 Pride and Prejudice", "0140043039 Moby-Dick" },
				items.Rows.Cast<DataRow>().Select(r => r["ISBN"] + " " + r["Title"]));
		}

		[Fact]
		public void AScannedBarcodeIsConvertedToItsIsbnAndTheBookFound()
		{
			WebSearchTests.EnableSources(web, "Amazon(US)");
			// The global flag is saved here and restored in finally, because Setting.Global is
			// shared by every test.
			bool convert = Setting.Global.AutoConvertISBNNumbers;
			Setting.Global.AutoConvertISBNNumbers = true;
			try
			{
				using (FormDriver driver = new FormDriver(dialog => dialog is ISBNConvertQueryForm ? WebSearchTests.Click(dialog, "OKButton") : DialogResult.OK))
				using (WebSearchForm form = new WebSearchForm(new Media("PRINT")))
				{
					form.Show();
					TextBox code = FormDriver.Get<TextBox>(form, "codeTextBox");
					// Assigning the 13-digit barcode makes the box convert it at once, answered
					// through the conversion dialog, into the ISBN-10 checked on the next line,
					// before any search runs.
					code.Text = "9780140043013";
					Assert.Equal("0140043012", code.Text);
					for (int page = 0; page < 3; page++)
						FormDriver.Click(form, "nextButton");
					driver.Pump(() => !form.IsSearching);

					Assert.Equal(new[] { "Convert Barcode" }, driver.Seen);
					// Single also asserts that the search found exactly one item.
					Assert.Equal("Pride and Prejudice", FormDriver.Get<WebSearch>(form, "webSearch").ListOfItemResults.Single().DisplayName);
				}
			}
			finally
			{
				Setting.Global.AutoConvertISBNNumbers = convert;
			}
		}

		[Fact]
		public void KeywordsAddedToTheLibrarysListAreSavedWithTheSettings()
		{
			try
			{
				Func<Form, DialogResult?> answer = dialog =>
				{
					// Any other dialog is answered No.
					if (!(dialog is KeywordListForm))
						return DialogResult.No;
					foreach (string word in new[] { "Maps", "Census" })
					{
						FormDriver.Get<TextBox>(dialog, "newWordTextBox").Text = word;
						FormDriver.Click(dialog, "addButton");
					}
					return WebSearchTests.Click(dialog, "doneButton");
				};
				using (FormDriver driver = new FormDriver(answer))
				using (SettingDetailForm form = new SettingDetailForm())
				{
					form.Show();
					// The keyword box's own browse button opens the KeywordListForm.
					FormDriver.Click(FormDriver.Get<EditBoxControl>(form, "keywordsTextBox"), "browseButton");
					FormDriver.Click(form, "OKButton");
					Assert.Equal(new[] { "Keyword List" }, driver.Seen);
				}
				// A new AppSetting reads the value from storage, not from the form. The words
				// added as Maps, then Census come back as Census;Maps.
				Assert.Equal("Census;Maps", new AppSetting().Keywords);
			}
			finally
			{
				// The database is reset and the global settings reloaded, so the added keywords
				// reach no later test.
				database.Reset();
				Setting.Global.Refresh();
			}
		}

		[Fact]
		public void MovingTheSharedFolderMakesItsMediaFolderAndKeepsThePath()
		{
			// The current path is kept so the finally block can restore and save it.
			string shared = Setting.User.PathOfSharedFolder;
			string moved = Path.Combine(folder, "Shared");
			// The chosen folder exists beforehand. Only its Media subfolder is left for the
			// program to make, which the last assert checks.
			Directory.CreateDirectory(moved);
			try
			{
				using (SettingDetailForm form = new SettingDetailForm())
				using (FormDriver driver = new FormDriver(dialog =>
				{
					// The folder browser, then the question whether to use the folder chosen.
					if (dialog.Text != "Browse For Folder")
						return DialogResult.Yes;
					// The folder browser is a component held by the settings form, so its
					// SelectedPath is set through the form while the browser is showing.
					FormDriver.Get<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = moved;
					return DialogResult.OK;
				}))
				{
					form.Show();
					FormDriver.Get<TabControl>(form, "tabControl").SelectedTab = FormDriver.Get<TabPage>(form, "documentsTabPage");
					FormDriver.Click(form, "browseSharedFolderPathButton");
					FormDriver.Click(form, "OKButton");
					// Two dialogs: the folder browser and the question whether to use the chosen
					// folder.
					Assert.Equal(2, driver.Seen.Count);
				}
				Assert.Equal(moved, Setting.User.PathOfSharedFolder);
				Assert.True(Directory.Exists(Path.Combine(moved, "Media")));
			}
			finally
			{
				Setting.User.PathOfSharedFolder = shared;
				Setting.User.Save();
			}
		}
	}
}
