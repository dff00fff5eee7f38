using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Xunit;

namespace LE.Tests
{
	// The web search wizard as File > Create New > New From Web opens it,
	// against the web host stand-in and yaz-ztest.
	[Collection(DatabaseCollection.Name)]
	public class WebSearchTests : IClassFixture<WebHostFixture>
	{
		private readonly WebHostFixture web;

		public WebSearchTests(DatabaseFixture database, WebHostFixture web)
		{
			this.web = web;
			database.Reset();
		}

		[Fact]
		public void AnIsbnLookupAtTheStoreImportsTheBookWithItsFieldsAndPicture()
		{
			EnableSources(web, "Amazon(US)");
			WebResultList result = SearchAndImport(new Media("PRINT"), "codeTextBox", "0140043012");

			Assert.Equal("Pride and Prejudice", result.DisplayName);
			using (PrintItem item = new PrintItem(ItemIDs().Single()))
			{
				Assert.Equal("Pride and Prejudice", item.GetFieldAsString("Title"));
				Assert.Equal("0140043012", item.GetFieldAsString("ISBN"));
				Assert.Equal("Austen, Jane", item.GetFieldAsString("Artists"));
				Assert.Equal(480, item.GetFieldAsInt("NoOfPages"));
				Assert.True(File.Exists(item.GetFilenameForDefaultPicture()), "picture " + item.GetFilenameForDefaultPicture());
			}
		}

		[Fact]
		public void UpdatingABookFromTheWebOverwritesItsFieldsFromTheStore()
		{
			// The editor's Update From Web opens the wizard on the book's ISBN, in update mode. The editor, opened
			// from the list, then closes without asking to save what it still shows and opens again on the update.
			EnableSources(web, "Amazon(US)");
			int id;
			using (CollectionItemImportObject import = new CollectionItemImportObject())
			{
				import.Add("TITLE", "Emma (draft)");
				import.Add("ISBN", "0140043020");
				StringList errors = new StringList();
				using (PrintItem item = new PrintItem(import, ref errors))
				{
					Assert.True(item.Save(ref errors), errors.Text);
					id = item.ID;
				}
			}

			// The wizard opens modally on the code page: step through to the results, import the one found
			// (from the window's loop, as a double-click comes) and finish.
			int step = 0;
			string reopened = null;
			Func<Form, DialogResult?> answer = dialog =>
			{
				if (dialog is CollectionItemForm && reopened == null)
				{
					reopened = "";
					ItemTests.ClickCommand(dialog, "UpdateFromWeb", false);
					return DialogResult.None;
				}
				if (dialog is CollectionItemForm)
				{
					reopened = ItemTests.Field(dialog, "Title").Text;
					return DialogResult.OK;
				}
				if (dialog is WebSearchItemImportForm)
					return Click(dialog, "importButton");
				WebSearchForm wizard = (WebSearchForm)dialog;
				if (step == 0)
				{
					step = 1;
					for (int page = 0; page < 3; page++)
						FormDriver.Click(wizard, "nextButton");
				}
				else if (step == 1 && !wizard.IsSearching)
				{
					step = 2;
					wizard.BeginInvoke((Action)(() => FormDriver.Invoke(wizard, "searchItemDetailGrid_DoubleClick", wizard, EventArgs.Empty)));
				}
				else if (step == 2 && FormDriver.Get<WebSearch>(wizard, "webSearch").GetCountOfUnimportedItems() == 0)
					return Click(wizard, "doneButton");
				return null;
			};
			ItemTests.Start();
			using (Form window = new Form())
			using (FormDriver driver = new FormDriver(answer))
			{
				ItemTests.DoubleClickRow(ItemTests.OpenList(window), id);
				Assert.Equal(new[] { "Print Item - Emma (draft)", "Import items from the web", "Import Item", "Print Item - Emma" }, driver.Seen);
			}

			Assert.Equal("Emma", reopened);
			Assert.Equal(new[] { id }, ItemIDs());
			using (PrintItem item = new PrintItem(id))
			{
				Assert.Equal("Emma", item.GetFieldAsString("Title"));
				Assert.Equal(512, item.GetFieldAsInt("NoOfPages"));
			}
		}

		[Fact]
		public void AStoreTitleSearchListsItsMatchesAndImportsTheOneTicked()
		{
			EnableSources(web, "Amazon(US)");
			WebResultList result = SearchAndImport(new Media("PRINT"), "titleTextBox", "Great Expectations",
				search => Assert.Equal("0140043047", search.ListOfSearchResults.Single().Code));
			Assert.Equal("Great Expectations", result.DisplayName);
			using (PrintItem item = new PrintItem(ItemIDs().Single()))
			{
				Assert.Equal("0140043047", item.GetFieldAsString("ISBN"));
				Assert.Equal("Dickens, Charles", item.GetFieldAsString("Artists"));
				Assert.True(File.Exists(item.GetFilenameForDefaultPicture()), "picture " + item.GetFilenameForDefaultPicture());
			}
		}

		[Theory]
		[InlineData("Amazon(US)")]
		[InlineData("Amazon(UK)")]
		[InlineData("Amazon(Canada)")]
		[InlineData("Amazon(Germany)")]
		[InlineData("Amazon(France)")]
		public void AStoreLookupKeepsEveryDetailOfItemsWithoutTracksFormatsOrDeepCategories(string store)
		{
			// The book's category sits under a top node, the film has no format or running time, and the
			// album has no track listing and a top node as its category.
			EnableSources(web, store);
			WebResultList book = SearchAndImport(new Media("PRINT"), "codeTextBox", "014004311X", null, false);
			Assert.Equal(new[] { "Mystery,Detective" }, book.GetValuesForField("AMAZONCATEGORY").Cast<string>());

			WebResultList film = SearchAndImport(new Media("MOVIE"), "codeTextBox", "738099211075", null, false);
			Assert.Equal(new[] { "", "Silent Screen Video", "Movies & TV,Comedy" },
				new[] { "RUNNINGTIME", "PUBLISHERID", "AMAZONCATEGORY" }.Select(film.GetValueForField));
			Assert.Single(film.Links);

			WebResultList album = SearchAndImport(new Media("MUSIC"), "codeTextBox", "028946312056", null, false);
			Assert.Equal("Music", album.GetValueForField("AMAZONCATEGORY"));
			Assert.Empty(album.Tracks);
			Assert.Single(album.Links);
		}

		[Fact]
		public void AZ3950TitleSearchListsTheCatalogueRecordsThatHaveAnIsbn()
		{
			// yaz-ztest answers "history" with its first six records; only the sixth has an ISBN (020).
			EnableSources(web, "Library of Congress");
			WebSearch search = null;
			SearchAndImport(new Media("PRINT"), "titleTextBox", "history", found => search = found, false);

			WebSearchListResult record = search.ListOfSearchResults.Single();
			Assert.Equal("0839108826", record.Code);
			Assert.StartsWith("Reconstruction tomography in diagnostic radiology", record.Title);
			Assert.Empty(search.ListOfErrors);
		}

		[Fact]
		public void AnLccnLookupInTheZ3950CatalogueRefusesARecordWithNoIsbn()
		{
			// A number that is no ISBN is looked up as an LCCN; yaz-ztest answers with its record 1, LCCN 11224466,
			// which has a title but no ISBN (020), so it is not offered for import.
			EnableSources(web, "Library of Congress");
			WebResultList result = SearchAndImport(new Media("PRINT"), "codeTextBox", "11224466", null, false);

			Assert.Equal(new[] { "Library of Congress:", "No ISBN could be found for this item." }, result.ListOfErrors.Cast<string>());
			Assert.False(result.CanImport());
			Assert.Empty(ItemIDs());
		}

		[Fact]
		public void AZ3950CatalogueGetsTheSourcesPasswordAndIsLeftAfterItsTimeout()
		{
			// A catalogue that takes the connection and never answers: the client's opening request carries the
			// password, and the search gives up after the source's 2 s instead of the client's own 30 s.
			TcpListener catalogue = new TcpListener(IPAddress.Loopback, 0);
			catalogue.Start();
			Task<TcpClient> connection = catalogue.AcceptTcpClientAsync();
			EnableSources(web, "Library of Congress");
			using (WebSourceList sources = new WebSourceList(new Media("PRINT")))
			using (WebSource source = new WebSource(sources.GetFieldAsInt(Enumerable.Range(0, sources.Count).Single(i => sources.GetFieldAsString(i, "Name") == "Library of Congress"), "ID")))
			{
				StringList errors = new StringList();
				source.SetFieldValue("Port", ((IPEndPoint)catalogue.LocalEndpoint).Port);
				source.SetFieldValue("Password", "secret");
				source.SetFieldValue("Timeout", 2);
				Assert.True(source.Save(ref errors), errors.Text);
			}
			WebSearch search = null;
			SearchAndImport(new Media("PRINT"), "titleTextBox", "history", found => search = found, false);

			Assert.Equal(new[] { "Library of Congress:", "Timeout" }, search.ListOfErrors.Cast<string>());
			using (TcpClient client = connection.Result)
			{
				byte[] request = new byte[4096];
				Assert.Contains("secret", Encoding.ASCII.GetString(request, 0, client.GetStream().Read(request, 0, request.Length)));
			}
			catalogue.Stop();
		}

		[Fact]
		public void AScannedCdIsFoundThroughFreedbAndMusicBrainzAndImportedWithItsTracks()
		{
			// The web host keeps the table of contents of each album's disc; the CD drive stand-in reads it.
			Environment.SetEnvironmentVariable("LE_CD_DISC", Directory.GetFiles(Path.Combine(web.Data, "discs"))
				.Single(file => File.ReadAllText(file).StartsWith("# Antonio Vivaldi / The Four Seasons")));
			Setting.User.CDRomDriveLetter = "D";
			using (FormDriver driver = new FormDriver(dialog => dialog is WebSearchItemImportForm ? Click(dialog, "importButton") : DialogResult.OK))
			using (WebSearchForm form = new WebSearchForm(new Media("MUSIC")))
			{
				form.Show();
				WebSearch search = FormDriver.Get<WebSearch>(form, "webSearch");
				FormDriver.Invoke(form, "scanCD1LinkLabel_LinkClicked", form, EventArgs.Empty);
				driver.Pump(() => !form.IsSearching);

				Assert.Equal(new string[0], driver.Seen.Where(text => text != "Import Item"));
				Assert.True(search.ListOfItemResults.Single().HasBeenImported);
			}
			using (MusicItem item = new MusicItem(ItemIDs().Single()))
			{
				Assert.Equal("Four Seasons, The", item.GetFieldAsString("Title"));
				Assert.Equal("Vivaldi, Antonio", item.GetFieldAsString("Artists"));
				using (CollectionItemContentList tracks = new CollectionItemContentList(item.ID, new Media("MUSIC")))
				{
					// The album's second "Autumn: Allegro" counts as the same track as its first.
					Assert.Equal(11, tracks.Count);
					Assert.Equal("Spring: Allegro", tracks.GetFieldAsString(0, "Title"));
				}
			}
		}

		[Fact]
		public void ACatalogueAddedOnTheSourcesPageIsSavedAndVerifies()
		{
			Func<Form, DialogResult?> answer = dialog =>
			{
				if (!(dialog is WebSourceDetailForm))
					return DialogResult.Yes;
				FormDriver.Get<TextBox>(dialog, "nameTextBox").Text = "Test catalogue";
				FormDriver.Get<TextBox>(dialog, "hostTextBox").Text = "127.0.0.1";
				FormDriver.Get<NumericUpDown>(dialog, "portNumericUpDown").Value = web.ZtestPort;
				FormDriver.Get<TextBox>(dialog, "databaseNameTextBox").Text = "Default";
				FormDriver.Get<CheckBox>(dialog, "isEnabledCheckBox").Checked = true;
				FormDriver.Write(dialog);
				return Click(dialog, "OKButton");
			};
			using (FormDriver driver = new FormDriver(answer))
			using (WebSearchForm form = new WebSearchForm(new Media("PRINT")))
			{
				form.Show();
				FormDriver.Get<TextBox>(form, "titleTextBox").Text = "history";
				FormDriver.Click(form, "nextButton");
				FormDriver.Click(form, "addWebSourceButton");

				WebSourceList sources = FormDriver.Get<WebSearch>(form, "webSearch").ListOfAvailableWebSources;
				int row = Enumerable.Range(0, sources.Count).Single(i => sources.GetFieldAsString(i, "Name") == "Test catalogue");
				Assert.True(sources.GetFieldAsBool(row, "IsZ3950"));
				UI.SelectGridRowIndexByID(FormDriver.Get<GridEX>(form, "webSourceListGrid"), sources.GetFieldAsInt(row, "ID"));
				FormDriver.Click(form, "verifyWebSourceButton");

				Assert.Equal(new[] { "Web Source Details", "Would you like verify that this web source is functioning?", "This source is functioning correctly." }, driver.Seen);
			}
		}

		[Fact]
		public void AMovieEditorFindsTheImdbEntryByTheTitleAndKeepsItsIdAndPage()
		{
			// The movie editor's IMDb ID button, with no ID yet, searches IMDb for the title.
			Func<Form, DialogResult?> answer = dialog =>
			{
				if (!(dialog is WebSearchHTMLScrapeForm))
					return DialogResult.OK;
				ListView entries = FormDriver.Get<ListView>(dialog, "linkListView");
				if (entries.Items.Count == 0)
					return null;
				entries.Items.Cast<ListViewItem>().Single(entry => entry.Text == "Metropolis (1927)").Checked = true;
				return Click(dialog, "OKButton");
			};
			using (FormDriver driver = new FormDriver(answer))
			using (CollectionItemForm form = new CollectionItemFactory().GetFormForNewItem(new Media("MOVIE"), -1))
			{
				form.Show();
				FormDriver.Get<TextBoxControl>(form, "Title").Text = "Metropolis";
				FormDriver.Click(FormDriver.Get<EditBoxControl>(form, "IMDbID"), "browseButton");

				Assert.Equal(new[] { "Search the web" }, driver.Seen);
				Assert.Equal("tt0017136", FormDriver.Get<EditBoxControl>(form, "IMDbID").Text);
				Assert.True(DocumentLink.DoesLinkForItemExist(form.ID, "http://imdb.com/title/tt0017136/"));
			}
		}

		[Fact]
		public void AnEmptySearchTermGetsTheProgramsErrorAndTheWizardStays()
		{
			using (FormDriver driver = new FormDriver(dialog => DialogResult.OK))
			using (WebSearchForm form = new WebSearchForm(new Media("PRINT")))
			{
				form.Show();
				FormDriver.Get<TextBox>(form, "titleTextBox").Text = "  ";
				FormDriver.Click(form, "nextButton");

				Assert.Equal(new[] { "A term to search by has not been supplied." }, driver.Seen);
				Assert.True(FormDriver.Get<Panel>(form, "searchTermsPanel").Visible);
			}
		}

		[Fact]
		public void TheWizardOpenedFromTheListEndsOnCancelAndItsWindowIsEnabledAgain()
		{
			// File > Create New > From the web: the media type, then Cancel and Yes to quit.
			ItemTests.Start();
			using (Form window = new Form())
			{
				CollectionItemList2Control list = ItemTests.OpenList(window);
				using (FormDriver driver = new FormDriver(dialog => dialog is WebSearchForm ? Click(dialog, "doneButton")
					: FormDriver.AllControls(dialog).OfType<ListBox>().Any() ? Pick(dialog, new Media(Media.MediaTypes.PRINT).CustomName) : DialogResult.Yes))
					list.AddFromWeb(window);

				Assert.True(window.Enabled);
			}
		}

		[Fact]
		public void UntickingASourceMovesItToTheInactiveSources()
		{
			EnableSources(web, "Amazon(US)", "Library of Congress");
			using (FormDriver driver = new FormDriver(dialog => DialogResult.OK))
			using (WebSearchForm form = new WebSearchForm(new Media("PRINT")))
			{
				form.Show();
				FormDriver.Get<TextBox>(form, "titleTextBox").Text = "history";
				FormDriver.Click(form, "nextButton");
				GridEX grid = FormDriver.Get<GridEX>(form, "webSourceListGrid");
				string unticked = grid.GetRow(1).Cells["Name"].Text;

				// A click on the last row's tick box, as the mouse gives it.
				System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(0, 1, false);
				MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
				foreach (string raise in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
					ItemTests.Raise(grid, raise, click);

				Assert.Equal(1, grid.RowCount);
				FormDriver.Get<ComboBox>(form, "webSourceFilterComboBox").SelectedIndex = 1;
				Assert.Contains(unticked, grid.GetRows().Select(row => row.Cells["Name"].Text));
			}
		}

		/// <summary>
		/// Runs the wizard with one term in the given box. A title or artist search shows its matches to
		/// onList, and the first match is ticked for the details. The details found are imported through the
		/// import dialog, unless import is false. Returns the details of the first term (none for a title or
		/// artist search that is not imported).
		/// </summary>
		private WebResultList SearchAndImport(Media mediaType, string termBox, string term, Action<WebSearch> onList = null, bool import = true)
		{
			using (FormDriver driver = new FormDriver(dialog => dialog is WebSearchItemImportForm ? Click(dialog, "importButton") : DialogResult.Yes))
			using (WebSearchForm form = new WebSearchForm(mediaType))
			{
				form.Show();
				WebSearch search = FormDriver.Get<WebSearch>(form, "webSearch");
				FormDriver.Get<TextBox>(form, termBox).Text = term;
				FormDriver.Click(form, "nextButton");
				FormDriver.Click(form, "nextButton");
				FormDriver.Click(form, "nextButton");
				driver.Pump(() => !form.IsSearching);

				if (termBox != "codeTextBox")
				{
					onList?.Invoke(search);
					if (!import)
						return null;
					FormDriver.Get<GridEX>(form, "searchItemListGrid").GetRows()[0].IsChecked = true;
					FormDriver.Click(form, "nextButton");
					driver.Pump(() => !form.IsSearching);
				}

				WebResultList result = search.ListOfItemResults.First();
				if (!import)
					return result;
				Assert.True(result.CanImport(), result.ListOfErrors.Text);
				FormDriver.Invoke(form, "searchItemDetailGrid_DoubleClick", form, EventArgs.Empty);
				Assert.True(result.HasBeenImported, string.Join(" | ", driver.Seen));
				return result;
			}
		}

		/// <summary>
		/// Leaves only the named catalogues enabled, as unticking them on the wizard's sources page does,
		/// and points the Library of Congress at yaz-ztest.
		/// </summary>
		internal static void EnableSources(WebHostFixture web, params string[] names)
		{
			using (WebSourceList sources = new WebSourceList(new Media("PRINT")))
				for (int i = 0; i < sources.Count; i++)
				{
					int id = sources.GetFieldAsInt(i, "ID");
					sources.UpdateEnabledState(id, names.Contains(sources.GetFieldAsString(i, "Name")));
					if (sources.GetFieldAsString(i, "Name") == "Library of Congress")
						using (WebSource source = new WebSource(id))
						{
							StringList errors = new StringList();
							source.SetFieldValue("Host", "127.0.0.1");
							source.SetFieldValue("Port", web.ZtestPort);
							source.SetFieldValue("DatabaseName", "Default");
							Assert.True(source.Save(ref errors), errors.Text);
						}
				}
		}

		private static int[] ItemIDs()
		{
			StringList errors = new StringList();
			DataTable items = DataObject.OpenQuery("SELECT ID FROM CollectionItem", ref errors);
			Assert.Equal("", errors.Text);
			return items.Rows.Cast<DataRow>().Select(row => (int)row["ID"]).ToArray();
		}

		private static DialogResult Pick(Form dialog, string text)
		{
			ItemTests.Pick(dialog, text);
			return DialogResult.None;
		}

		internal static DialogResult Click(Form dialog, string button)
		{
			FormDriver.Click(dialog, button);
			return DialogResult.None;
		}
	}
}
