/*
 * Exercises the panes beside the catalogue list against a freshly reset database holding three new
 * items of different media types: a print item and a movie whose titles contain "Dune", and a
 * music item. Each test opens a pane through ShowPane and drives its buttons, links and dialogs
 * with FormDriver. It checks the outcome in the IDs the list shows and, where something is saved,
 * through the data classes. Dialogs raised during a step are answered by the FormDriver handlers
 * in the order they are passed. A Pending of zero confirms that every expected dialog appeared.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// The panes beside the main window's catalogue list (search, filter,
	// collections, A-Z bar, favourites, to-do), opened as the View menu opens them
	// (CollectionItemList2Control.ShowPane) and driven through their own controls.
	[Collection(DatabaseCollection.Name)]
	public class ListPaneTests : IDisposable
	{
		/// <summary>
		/// Host form for the list control; Dispose frees it, and xUnit builds a new instance for
		/// each test, so every test gets its own window and panes.
		/// </summary>
		private readonly Form window = new Form();
		/// <summary>
		/// IDs of the three items made in the constructor, compared with what the list shows after
		/// each step.
		/// </summary>
		private readonly int dune, emma, duneMessiah;
		private readonly CollectionItemList2Control list;

		/// <summary>
		/// Reset runs before the items are added, so later assertions can expect the list to hold
		/// just these items.
		/// </summary>
		public ListPaneTests(DatabaseFixture database)
		{
			database.Reset();
			ItemTests.Start();
			dune = ItemTests.NewItem(Media.MediaTypes.PRINT, "Dune");
			emma = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Emma");
			duneMessiah = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Dune Messiah");
			list = ItemTests.OpenList(window);
		}

		public void Dispose()
		{
			window.Dispose();
		}

		/// <summary>
		/// Single fails the test at once if the pane did not open or if more than one control of
		/// type T sits directly in panePanel.
		/// </summary>
		private T Pane<T>(CollectionItemList2Control.Panes pane) where T : Control
		{
			list.ShowPane(pane);
			return FormDriver.AllControls(list).OfType<T>().Single(c => c.Parent.Name == "panePanel");
		}

		[Fact]
		public void SearchFindsTheMatchingRowsInTurnAndThenSaysThereAreNoMore()
		{
			SearchListControl search = Pane<SearchListControl>(CollectionItemList2Control.Panes.Search);
			FormDriver.Find<TextBoxControl>(search, "searchTextBox").Text = "dune";
			Button forward = FormDriver.Find<Button>(search, "searchForwardButton");
			int[] shown = ItemTests.IDs(list);
			// Only the music item lacks the term, and the assertion expects the two hits in the
			// list's own row order. This shows the lowercase search matches both titles.
			int[] expected = shown.Where(id => id != emma).ToArray();

			forward.PerformClick();
			int first = list.SelectedRowID;
			forward.PerformClick();
			int second = list.SelectedRowID;
			// A third search has nothing left to find, so a message box appears; the driver
			// answers it with OK and keeps its text in Seen[0].
			using (FormDriver driver = new FormDriver(FormDriver.Answer(DialogResult.OK)))
			{
				forward.PerformClick();
				Assert.Equal(0, driver.Pending);
				Assert.Contains("No item was found", driver.Seen[0]);
			}

			Assert.Equal(expected, new[] { first, second });
		}

		/// <summary>
		/// The search pane's barcode button turns a scanned 13-digit barcode into its ISBN-10 while the library
		/// supports the conversion (Settings, Devices), and leaves it as scanned when the library does not (as
		/// after the web search's barcode prompt answered Yes with "Do not show this prompt again").
		/// </summary>
		[Theory]
		[InlineData(true, "0306406152")]
		[InlineData(false, "9780306406157")]
		public void TheBarcodeButtonTurnsABarcodeIntoItsIsbnWhereTheLibraryConvertsBarcodes(bool convert, string converted)
		{
			SearchListControl search = Pane<SearchListControl>(CollectionItemList2Control.Panes.Search);
			TextBoxControl box = FormDriver.Find<TextBoxControl>(search, "searchTextBox");
			// The setting is global, so its value is kept here and put back in finally, even when
			// the click throws.
			bool setting = Setting.Global.AutoConvertISBNNumbers;
			Setting.Global.AutoConvertISBNNumbers = convert;
			try
			{
				// The same 13-digit value is used in both cases; the InlineData gives the text the
				// box must hold afterwards.
				box.Text = "9780306406157";
				FormDriver.Click(search, "barcodeButton");
			}
			finally
			{
				Setting.Global.AutoConvertISBNNumbers = setting;
			}

			Assert.Equal(converted, box.Text);
		}

		[Fact]
		public void TheAToZBarShowsOneGroupOfTitlesAndClearingTheFiltersShowsAllAgain()
		{
			// This A-Z button keeps only the two titles starting with D, so the music item drops
			// out and the view reports itself filtered with its warning panel shown.
			FormDriver.Find<Button>(list, "filterCDButton").PerformClick();

			Assert.Equal(new[] { dune, duneMessiah }, ItemTests.IDs(list).OrderBy(id => id));
			Assert.True(list.CollectionView.IsFiltered);
			Assert.True(FormDriver.Find<Control>(list, "filterWarningPanel").Visible);

			// Clearing brings back all three items, hides the warning and marks the All button
			// bold as the active group.
			ItemTests.ClickLink(FormDriver.Find<LinkLabel>(list, "clearFiltersLinkLabel"));

			Assert.Equal(new[] { dune, emma, duneMessiah }, ItemTests.IDs(list).OrderBy(id => id));
			Assert.False(FormDriver.Find<Control>(list, "filterWarningPanel").Visible);
			Assert.True(FormDriver.Find<Button>(list, "filterAllButton").Font.Bold);
		}

		/// <summary>Answers the filter condition dialog with "Title Contains Dune".</summary>
		private static void TitleContainsDune(Form form)
		{
			// Serves as the first FormDriver handler wherever Add opens the condition dialog; the
			// column stays on Title, the value the pane starts with.
			ComboBox condition = FormDriver.Find<ComboBox>(form, "conditionComboBox");
			condition.SelectedIndex = condition.FindStringExact("Contains");
			FormDriver.Find<Control>(form, "textValue1ComboBox").Text = "Dune";
			FormDriver.Click(form, "OKButton");
		}

		[Fact]
		public void ACustomFilterShowsOnlyTheMatchingItemsAndIsSavedUnderItsName()
		{
			// The column box shows the list's first column, Title, as the pane first opens.
			FilterListControl filter = Pane<FilterListControl>(CollectionItemList2Control.Panes.Filter);
			Assert.Equal("Title", FormDriver.Find<ComboBox>(filter, "fieldListComboBox").Text);

			// Two dialogs come in turn: the condition dialog from Add, then a name prompt whose
			// text becomes the saved filter's name.
			using (FormDriver driver = new FormDriver(
				TitleContainsDune,
				form =>
				{
					FormDriver.Find<Control>(form, "itemTextBox").Text = "Dune titles";
					form.AcceptButton.PerformClick();
				}))
			{
				FormDriver.Click(filter, "addFilterButton");
				FormDriver.Click(filter, "applyFilterButton");
				Assert.Equal(0, driver.Pending);
			}

			Assert.Equal(new[] { dune, duneMessiah }, ItemTests.IDs(list).OrderBy(id => id));
			Assert.True(list.CollectionView.IsFiltered);
			// The filter is stored for the current security user, and the view's CustomFilterID
			// points at that saved row.
			using (UserFilterList saved = new UserFilterList(Security.User.ID))
			{
				Assert.Equal(1, saved.Count);
				Assert.Equal("Dune titles", saved.GetFieldAsString(0, "Name"));
				Assert.Equal(saved.GetFieldAsInt(0, "ID"), list.CollectionView.CustomFilterID);
			}
		}

		[Fact]
		public void ARemovedConditionLeavesTheFilterListAndApplyIsTurnedOff()
		{
			FilterListControl filter = Pane<FilterListControl>(CollectionItemList2Control.Panes.Filter);
			// The removal raises a question answered Yes; removeMenuItem_Click is called by name
			// because it is normally reached through a context menu.
			using (FormDriver driver = new FormDriver(
				TitleContainsDune,
				FormDriver.Answer(DialogResult.Yes)))
			{
				FormDriver.Click(filter, "addFilterButton");
				FormDriver.Invoke(filter, "removeMenuItem_Click", filter, EventArgs.Empty);
				Assert.Equal(0, driver.Pending);
			}

			// With its only condition gone the filter list is empty, so Apply is turned off.
			Assert.Equal(0, FormDriver.Find<ListBox>(filter, "filterListBox").Items.Count);
			Assert.False(FormDriver.Find<Button>(filter, "applyFilterButton").Enabled);
		}

		[Fact]
		public void ASavedFilterChosenFromTheSavedFiltersIsApplied()
		{
			// Builds and saves a "Title equals Emma" filter in code before the pane opens, so the
			// saved-filters dialog has something to load.
			FilterList emmaOnly = new FilterList();
			Filter title = new Filter();
			title.FieldName = "Title";
			title.DataType = Constants.DATATYPE_STRING;
			title.MediaType = Media.MediaTypes.ALL;
			title.ConditionOperator = new FilterCondition(Janus.Windows.GridEX.ConditionOperator.Equal);
			title.Value = "Emma";
			emmaOnly.Add(title);
			Assert.True(emmaOnly.SaveToDatabase("Emma"));
			FilterListControl filter = Pane<FilterListControl>(CollectionItemList2Control.Panes.Filter);

			// The handler clicks Load without choosing a row, so the filter loaded is the one the
			// dialog starts on, the only one saved.
			using (FormDriver driver = new FormDriver(form => FormDriver.Click(form, "loadButton")))
			{
				ItemTests.ClickLink(FormDriver.Find<LinkLabel>(filter, "loadFilterLinkLabel"));
				Assert.Equal(0, driver.Pending);
			}

			Assert.Equal(new[] { emma }, ItemTests.IDs(list));
			Assert.Equal(emmaOnly.ID, list.CollectionView.CustomFilterID);
		}

		[Fact]
		public void ChoosingACollectionShowsOnlyItsItems()
		{
			// Collection_Add returns the new ID through the @ID output parameter, which Open
			// writes into attic; the assert checks that the call succeeded.
			int attic = -1;
			using (DataObject add = new DataObject())
			{
				add.AddParameter("@Name", "Attic");
				add.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
				Assert.True(add.Open("Collection_Add", ref attic));
			}
			// The new item is the fourth in the catalogue and the only one in this collection;
			// Refresh makes the list load it.
			int inAttic = ItemTests.NewItem(Media.MediaTypes.PRINT, "Kept upstairs", "CollectionID", attic.ToString());
			list.Refresh();
			ListBox collections = FormDriver.Find<ListBox>(Pane<CollectionListControl>(CollectionItemList2Control.Panes.Collection), "collectionListBox");
			collections.SelectedIndex = collections.FindStringExact("Attic");

			// Double-clicking a collection raises a question, answered Yes; Raise calls the
			// protected OnDoubleClick directly.
			using (FormDriver driver = new FormDriver(FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.Raise(collections, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(0, driver.Pending);
			}

			Assert.Equal(new[] { inAttic }, ItemTests.IDs(list));
			Assert.Equal(attic, list.CollectionView.CollectionID);

			// Clearing all filters leaves no collection chosen in the pane either.
			ItemTests.ClickLink(FormDriver.Find<LinkLabel>(list, "clearFiltersLinkLabel"));
			// Four is the three constructor items plus the one added to the collection.
			Assert.Equal(4, ItemTests.IDs(list).Length);
			Assert.False(FormDriver.Find<Label>(list, "selectedCollectionLabel").Visible);
		}

		[Fact]
		public void AnItemDraggedOntoANewFavouritesListIsKeptThereAndOpensFromIt()
		{
			FavoritesListControl favorites = Pane<FavoritesListControl>(CollectionItemList2Control.Panes.Favorites);
			ListBox items = FormDriver.Find<ListBox>(favorites, "itemListBox");
			string opened = null;

			using (FormDriver driver = new FormDriver(form =>
			{
				FormDriver.Find<Control>(form, "itemTextBox").Text = "Reading group";
				form.AcceptButton.PerformClick();
			}))
			{
				ItemTests.ClickLink(FormDriver.Find<LinkLabel>(favorites, "newLinkLabel"));
				Assert.Equal(0, driver.Pending);
			}
			// Drop simulates a drag that carries the item's ID as text onto the favourites box.
			ItemTests.Drop(items, DataFormats.Text, emma.ToString());
			items.SelectedIndex = 0;
			// Open on the context menu shows the item's detail form. The handler captures its
			// Title and closes it with SaveAndClose.
			using (FormDriver driver = new FormDriver(form =>
			{
				opened = ItemTests.Field(form, "Title").Text;
				ItemTests.ClickCommand(form, "SaveAndClose", false);
			}))
			{
				items.ContextMenuStrip.Items.Find("openMenuItem", false).Single().PerformClick();
				Assert.Equal(0, driver.Pending);
			}

			Assert.Equal(new[] { "Reading group" }, FormDriver.Find<ComboBox>(favorites, "listComboBox").Items.Cast<string>());
			Assert.Equal(new[] { "Emma" }, items.Items.Cast<string>());
			Assert.Equal("Emma", opened);
			// Row 0 of FavoritesList is the new list: the combo box check above shows it is the
			// only one.
			using (FavoritesList lists = new FavoritesList())
			using (FavoritesItemList kept = new FavoritesItemList())
			{
				lists.Open();
				kept.FavoriteListID = lists.GetFieldAsInt(0, "ID");
				kept.Open();
				Assert.Equal(emma, kept.GetFieldAsInt(0, "CollectionItemID"));

				// SwapItems exchanges two entries' places, in the loaded rows and in the database.
				kept.Add(dune);
				kept.Refresh();
				Assert.True(kept.SwapItems(0, 1));
				Assert.Equal(dune, kept.GetFieldAsInt(0, "CollectionItemID"));
				kept.Refresh();
				Assert.Equal(new[] { dune, emma }, new[] { kept.GetFieldAsInt(0, "CollectionItemID"), kept.GetFieldAsInt(1, "CollectionItemID") });
			}
		}

		[Fact]
		public void AToDoAddedInThePaneIsListedUntilItIsDone()
		{
			ToDoListControl toDos = Pane<ToDoListControl>(CollectionItemList2Control.Panes.ToDo);
			ListView shown = FormDriver.Find<ListView>(toDos, "toDoListView");

			using (FormDriver driver = new FormDriver(form =>
			{
				FormDriver.Type(form, "subjectTextBox", "Return the library books");
				FormDriver.Click(form, "OKButton");
			}))
			{
				// The subject typed in the dialog becomes the row text, and the row's Tag holds
				// the to-do's ID, read below.
				ItemTests.ClickLink(FormDriver.Find<LinkLabel>(toDos, "addLinkLabel"));
				Assert.Equal(0, driver.Pending);
			}
			Assert.Equal(new[] { "Return the library books" }, shown.Items.Cast<ListViewItem>().Select(i => i.Text));
			int id = (int)shown.Items[0].Tag;

			shown.Items[0].Selected = true;
			// Double-clicking the selected to-do marks it done, which hides it while
			// showAllCheckBox is off.
			ItemTests.Raise(shown, "OnDoubleClick", EventArgs.Empty);

			Assert.Empty(shown.Items);
			FormDriver.Find<CheckBox>(toDos, "showAllCheckBox").Checked = true;
			Assert.Equal(id, (int)shown.Items.Cast<ListViewItem>().Single().Tag);
			// With show-all on, the done to-do comes back drawn in GrayText.
			Assert.Equal(System.Drawing.SystemColors.GrayText, shown.Items[0].ForeColor);
		}

		[Fact]
		public void AColumnChosenFromTheHeadersAndTheAToZGroupSavedOnExitComeBackWhenTheListOpensAgain()
		{
			// The list keeps its layout and filters in the personal settings folder: other tests
			// get those files back as they were.
			string[] files = { "CollectionGrid.xml", "CollectionView.xml" };
			// Backslashes become forward slashes before the paths are joined; Windows file calls
			// accept either.
			string folder = Helper.GetPersonalSettingsFolder().Replace('\\', '/');
			// A missing file is recorded as null, so finally deletes what the test wrote instead
			// of restoring content.
			byte[][] before = files.Select(f => System.IO.File.Exists(folder + "/" + f) ? System.IO.File.ReadAllBytes(folder + "/" + f) : null).ToArray();
			try
			{
				// a right-click on the column headers offers the item fields to tick
				using (FormDriver driver = new FormDriver(form =>
				{
					CheckedListBox fields = FormDriver.AllControls(form).OfType<CheckedListBox>().Single();
					fields.SetItemChecked(fields.Items.IndexOf("Summary"), true);
					form.AcceptButton.PerformClick();
				}))
				{
					// A right mouse-up raised directly on the grid opens the field chooser
					// answered above.
					ItemTests.Raise(list.CollectionView.Grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
					Assert.Equal(0, driver.Pending);
				}
				// Ticking Summary adds the column to the view's data table, not only to the grid.
				Assert.True(list.CollectionView.Data.Tables[0].Columns.Contains("Summary"));
				FormDriver.Click(list, "filterCDButton");

				// Save writes the layout and the A-Z group to the two settings files. A list
				// opened on a fresh form must read both back: the visible Summary column and only
				// the D titles.
				list.Save();
				using (Form again = new Form())
				{
					CollectionItemList2Control reopened = ItemTests.OpenList(again);

					Assert.True(reopened.CollectionView.Grid.RootTable.Columns["Summary"].Visible);
					Assert.Equal(new[] { dune, duneMessiah }, ItemTests.IDs(reopened).OrderBy(id => id));
				}
			}
			finally
			{
				// Each file is put back byte for byte, or deleted if it did not exist before.
				for (int i = 0; i < files.Length; i++)
				{
					if (before[i] != null)
						System.IO.File.WriteAllBytes(folder + "/" + files[i], before[i]);
					else
						System.IO.File.Delete(folder + "/" + files[i]);
				}
			}
		}

		[Fact]
		public void RemoveAllRemovesTheItemsOfTheCurrentViewOnly()
		{
			// The view is limited to the two D titles first; Remove All acts on the view, so the
			// music item must survive.
			FormDriver.Click(list, "filterCDButton");

			// Manage > Remove All, as mainForm.RemoveAll_Click opens it for the list's view
			using (FormDriver driver = new FormDriver(
				form => FormDriver.Click(form, "removeButton"),
				confirm => FormDriver.Click(confirm, "OKButton"),
				FormDriver.Answer(DialogResult.OK)))
			using (CollectionItemDeleteForm form = new CollectionItemDeleteForm(list.CollectionView))
			{
				// ShowDialog blocks while the handlers run and returns OK once removal is done;
				// Refresh then reloads the list.
				Assert.Equal(DialogResult.OK, form.ShowDialog());
				list.Refresh();
				Assert.Equal(0, driver.Pending);
				Assert.Contains("2 item(s) removed, 0 item(s) not removed", driver.Seen[2]);
			}

			Assert.Empty(ItemTests.IDs(list));
			// Clearing the A-Z filter shows that only the music item remains.
			list.ClearFilters();
			Assert.Equal(new[] { emma }, ItemTests.IDs(list));
		}

		[Fact]
		public void ReplaceSetsTheFieldOnEveryItemOfTheCurrentView()
		{
			FormDriver.Click(list, "filterCDButton");

			// Manage > Replace, as mainForm.Replace_Click opens it for the list's view
			using (FormDriver driver = new FormDriver(confirm => FormDriver.Click(confirm, "OKButton")))
			using (CollectionItemReplaceFieldValueForm form = new CollectionItemReplaceFieldValueForm(list.CollectionView))
			{
				form.Show();
				ComboBox field = FormDriver.Find<ComboBox>(form, "fieldComboBox");
				field.SelectedIndex = field.FindStringExact("Summary");
				FormDriver.Find<RadioButton>(form, "setTextReplaceValueRadioButton").Checked = true;
				FormDriver.Find<TextBoxControl>(form, "textBoxControl").Text = "Arrakis";
				// Next is clicked twice to pass through the form's steps before Done; the
				// confirmation raised on the way is answered OK.
				Button next = FormDriver.Find<Button>(form, "nextButton");
				next.PerformClick();
				next.PerformClick();
				FormDriver.Click(form, "doneButton");
				Assert.Equal(0, driver.Pending);
			}

			// Each item is reread through its own media class: the two items in the view get the
			// text, and the music item's Summary stays empty.
			using (PrintItem item = new PrintItem(dune))
				Assert.Equal("Arrakis", item.GetFieldAsString("Summary"));
			using (MovieItem item = new MovieItem(duneMessiah))
				Assert.Equal("Arrakis", item.GetFieldAsString("Summary"));
			using (MusicItem item = new MusicItem(emma))
				Assert.Equal("", item.GetFieldAsString("Summary"));
		}

		[Fact]
		public void TheTasksPaneGivesAnOverviewOfTheSelectedItem()
		{
			CollectionItemTaskControl tasks = Pane<CollectionItemTaskControl>(CollectionItemList2Control.Panes.Tasks);
			Control overview = FormDriver.Find<Control>(tasks, "overviewPanel");

			ItemTests.Select(list, emma);
			// the overview loads in the background
			DateTime giveUp = DateTime.Now.AddSeconds(10);
			while (!overview.Visible && DateTime.Now < giveUp)
				Application.DoEvents();

			Assert.True(overview.Visible);
			// The add date is today because the constructor made the items; {0:d} formats it with
			// the current culture's short date pattern.
			Assert.Equal(string.Format("{0:d}", DateTime.Today), FormDriver.Find<Control>(tasks, "overviewItemAddDate2Label").Text);
			string creator = User.GetDefaultUser().FullName;
			// The creator must be non-empty, so the check below cannot pass on two blank labels.
			Assert.NotEqual("", creator);
			Assert.Equal(creator, FormDriver.Find<Control>(tasks, "overviewCreatorName2Label").Text);
		}
	}
}
