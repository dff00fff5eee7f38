using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Area C of jobs.md: the panes beside the main window's catalogue list (search, filter,
	// collections, A-Z bar, favourites, to-do), opened as the View menu opens them
	// (CollectionItemList2Control.ShowPane) and driven through their own controls.
	[Collection(DatabaseCollection.Name)]
	public class ListPaneTests : IDisposable
	{
		private readonly Form window = new Form();
		private readonly int dune, emma, duneMessiah;
		private readonly CollectionItemList2Control list;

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

		private T Pane<T>(CollectionItemList2Control.Panes pane) where T : Control
		{
			list.ShowPane(pane);
			return ItemTests.AllControls(list).OfType<T>().Single(c => c.Parent.Name == "panePanel");
		}

		[Fact]
		public void C2_SearchFindsTheMatchingRowsInTurnAndThenSaysThereAreNoMore()
		{
			SearchListControl search = Pane<SearchListControl>(CollectionItemList2Control.Panes.Search);
			((TextBoxControl)search.Controls.Find("searchTextBox", true).Single()).Text = "dune";
			Button forward = (Button)search.Controls.Find("searchForwardButton", true).Single();
			int[] shown = ItemTests.IDs(list);
			int[] expected = shown.Where(id => id != emma).ToArray();

			forward.PerformClick();
			int first = list.SelectedRowID;
			forward.PerformClick();
			int second = list.SelectedRowID;
			using (DialogDriver driver = new DialogDriver(DialogDriver.Reply(DialogResult.OK)))
			{
				forward.PerformClick();
				ItemTests.AssertAnswered(driver);
				Assert.Contains("No item was found", driver.Shown[0]);
			}

			Assert.Equal(expected, new[] { first, second });
		}

		[Fact]
		public void C6_C7_TheAToZBarShowsOneGroupOfTitlesAndClearingTheFiltersShowsAllAgain()
		{
			Button cd = (Button)list.Controls.Find("filterCDButton", true).Single();
			cd.PerformClick();

			Assert.Equal(new[] { dune, duneMessiah }, ItemTests.IDs(list).OrderBy(id => id));
			Assert.True(list.CollectionView.IsFiltered);
			Assert.True(list.Controls.Find("filterWarningPanel", true).Single().Visible);

			ItemTests.ClickLink((LinkLabel)list.Controls.Find("clearFiltersLinkLabel", true).Single());

			Assert.Equal(new[] { dune, emma, duneMessiah }, ItemTests.IDs(list).OrderBy(id => id));
			Assert.False(list.Controls.Find("filterWarningPanel", true).Single().Visible);
		}

		[Fact]
		public void C3_ACustomFilterShowsOnlyTheMatchingItemsAndIsSavedUnderItsName()
		{
			FilterListControl filter = Pane<FilterListControl>(CollectionItemList2Control.Panes.Filter);
			ComboBox field = (ComboBox)filter.Controls.Find("fieldListComboBox", true).Single();
			field.SelectedIndex = field.FindStringExact("Title");

			using (DialogDriver driver = new DialogDriver(
				form =>
				{
					ComboBox condition = (ComboBox)form.Controls.Find("conditionComboBox", true).Single();
					condition.SelectedIndex = condition.FindStringExact("Contains");
					form.Controls.Find("textValue1ComboBox", true).Single().Text = "Dune";
					((Button)form.Controls.Find("OKButton", true).Single()).PerformClick();
				},
				form =>
				{
					form.Controls.Find("itemTextBox", true).Single().Text = "Dune titles";
					form.AcceptButton.PerformClick();
				}))
			{
				((Button)filter.Controls.Find("addFilterButton", true).Single()).PerformClick();
				((Button)filter.Controls.Find("applyFilterButton", true).Single()).PerformClick();
				ItemTests.AssertAnswered(driver);
			}

			Assert.Equal(new[] { dune, duneMessiah }, ItemTests.IDs(list).OrderBy(id => id));
			Assert.True(list.CollectionView.IsFiltered);
			using (UserFilterList saved = new UserFilterList(Security.User.ID))
			{
				Assert.Equal(1, saved.Count);
				Assert.Equal("Dune titles", saved.GetFieldAsString(0, "Name"));
				Assert.Equal(saved.GetFieldAsInt(0, "ID"), list.CollectionView.CustomFilterID);
			}
		}

		[Fact]
		public void C4_ASavedFilterChosenFromTheSavedFiltersIsApplied()
		{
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

			using (DialogDriver driver = new DialogDriver(form => ((Button)form.Controls.Find("loadButton", true).Single()).PerformClick()))
			{
				ItemTests.ClickLink((LinkLabel)filter.Controls.Find("loadFilterLinkLabel", true).Single());
				ItemTests.AssertAnswered(driver);
			}

			Assert.Equal(new[] { emma }, ItemTests.IDs(list));
			Assert.Equal(emmaOnly.ID, list.CollectionView.CustomFilterID);
		}

		[Fact]
		public void C5_ChoosingACollectionShowsOnlyItsItems()
		{
			int attic = -1;
			using (DataObject add = new DataObject())
			{
				add.AddParameter("@Name", "Attic");
				add.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
				Assert.True(add.Open("Collection_Add", ref attic));
			}
			int inAttic = ItemTests.NewItem(Media.MediaTypes.PRINT, "Kept upstairs", "CollectionID", attic.ToString());
			list.Refresh();
			ListBox collections = (ListBox)Pane<CollectionListControl>(CollectionItemList2Control.Panes.Collection).Controls.Find("collectionListBox", true).Single();
			collections.SelectedIndex = collections.FindStringExact("Attic");

			using (DialogDriver driver = new DialogDriver(DialogDriver.Reply(DialogResult.Yes)))
			{
				ItemTests.Raise(collections, "OnDoubleClick", EventArgs.Empty);
				ItemTests.AssertAnswered(driver);
			}

			Assert.Equal(new[] { inAttic }, ItemTests.IDs(list));
			Assert.Equal(attic, list.CollectionView.CollectionID);
		}

		[Fact]
		public void C8_AnItemDraggedOntoANewFavouritesListIsKeptThereAndOpensFromIt()
		{
			FavoritesListControl favorites = Pane<FavoritesListControl>(CollectionItemList2Control.Panes.Favorites);
			ListBox items = (ListBox)favorites.Controls.Find("itemListBox", true).Single();
			string opened = null;

			using (DialogDriver driver = new DialogDriver(form =>
			{
				form.Controls.Find("itemTextBox", true).Single().Text = "Reading group";
				form.AcceptButton.PerformClick();
			}))
			{
				ItemTests.ClickLink((LinkLabel)favorites.Controls.Find("newLinkLabel", true).Single());
				ItemTests.AssertAnswered(driver);
			}
			ItemTests.Drop(items, DataFormats.Text, emma.ToString());
			items.SelectedIndex = 0;
			using (DialogDriver driver = new DialogDriver(form =>
			{
				opened = ItemTests.Field(form, "Title").Text;
				ItemTests.ClickCommand(form, "SaveAndClose", false);
			}))
			{
				items.ContextMenuStrip.Items.Find("openMenuItem", false).Single().PerformClick();
				ItemTests.AssertAnswered(driver);
			}

			Assert.Equal(new[] { "Reading group" }, ((ComboBox)favorites.Controls.Find("listComboBox", true).Single()).Items.Cast<string>());
			Assert.Equal(new[] { "Emma" }, items.Items.Cast<string>());
			Assert.Equal("Emma", opened);
			using (FavoritesList lists = new FavoritesList())
			using (FavoritesItemList kept = new FavoritesItemList())
			{
				lists.Open();
				kept.FavoriteListID = lists.GetFieldAsInt(0, "ID");
				kept.Open();
				Assert.Equal(emma, kept.GetFieldAsInt(0, "CollectionItemID"));
			}
		}

		[Fact]
		public void C9_AToDoAddedInThePaneIsListedUntilItIsDone()
		{
			ToDoListControl toDos = Pane<ToDoListControl>(CollectionItemList2Control.Panes.ToDo);
			ListView shown = (ListView)toDos.Controls.Find("toDoListView", true).Single();

			using (DialogDriver driver = new DialogDriver(form =>
			{
				ItemTests.Type(form.Controls.Find("subjectTextBox", true).Single(), "Return the library books");
				ItemTests.Click((Button)form.Controls.Find("OKButton", true).Single());
			}))
			{
				ItemTests.ClickLink((LinkLabel)toDos.Controls.Find("addLinkLabel", true).Single());
				ItemTests.AssertAnswered(driver);
			}
			Assert.Equal(new[] { "Return the library books" }, shown.Items.Cast<ListViewItem>().Select(i => i.Text));
			int id = (int)shown.Items[0].Tag;

			shown.Items[0].Selected = true;
			ItemTests.Raise(shown, "OnDoubleClick", EventArgs.Empty);

			Assert.Empty(shown.Items);
			((CheckBox)toDos.Controls.Find("showAllCheckBox", true).Single()).Checked = true;
			Assert.Equal(id, (int)shown.Items.Cast<ListViewItem>().Single().Tag);
			Assert.Equal(System.Drawing.SystemColors.GrayText, shown.Items[0].ForeColor);
		}

		[Fact]
		public void B3_TheColumnsAndTheAToZGroupSavedOnExitComeBackWhenTheListOpensAgain()
		{
			// The list keeps its layout and filters in the personal settings folder: other tests
			// get those files back as they were.
			string[] files = { "CollectionGrid.xml", "CollectionView.xml" };
			string folder = Helper.GetPersonalSettingsFolder().Replace('\\', '/');
			byte[][] before = files.Select(f => System.IO.File.Exists(folder + "/" + f) ? System.IO.File.ReadAllBytes(folder + "/" + f) : null).ToArray();
			try
			{
				list.CollectionView.Grid.RootTable.Columns["Summary"].Visible = true;
				((Button)list.Controls.Find("filterCDButton", true).Single()).PerformClick();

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
		public void B8_RemoveAllRemovesTheItemsOfTheCurrentViewOnly()
		{
			((Button)list.Controls.Find("filterCDButton", true).Single()).PerformClick();

			// Manage > Remove All, as mainForm.RemoveAll_Click opens it for the list's view
			using (DialogDriver driver = new DialogDriver(
				form => ((Button)form.Controls.Find("removeButton", true).Single()).PerformClick(),
				confirm => ((Button)confirm.Controls.Find("OKButton", true).Single()).PerformClick(),
				DialogDriver.Reply(DialogResult.OK)))
			using (CollectionItemDeleteForm form = new CollectionItemDeleteForm(list.CollectionView))
			{
				Assert.Equal(DialogResult.OK, form.ShowDialog());
				list.Refresh();
				ItemTests.AssertAnswered(driver);
				Assert.Contains("2 item(s) removed, 0 item(s) not removed", driver.Shown[2]);
			}

			Assert.Empty(ItemTests.IDs(list));
			list.ClearFilters();
			Assert.Equal(new[] { emma }, ItemTests.IDs(list));
		}

		[Fact]
		public void B9_ReplaceSetsTheFieldOnEveryItemOfTheCurrentView()
		{
			((Button)list.Controls.Find("filterCDButton", true).Single()).PerformClick();

			// Manage > Replace, as mainForm.Replace_Click opens it for the list's view
			using (DialogDriver driver = new DialogDriver(confirm => ((Button)confirm.Controls.Find("OKButton", true).Single()).PerformClick()))
			using (CollectionItemReplaceFieldValueForm form = new CollectionItemReplaceFieldValueForm(list.CollectionView))
			{
				form.Show();
				ComboBox field = (ComboBox)form.Controls.Find("fieldComboBox", true).Single();
				field.SelectedIndex = field.FindStringExact("Summary");
				((RadioButton)form.Controls.Find("setTextReplaceValueRadioButton", true).Single()).Checked = true;
				((TextBoxControl)form.Controls.Find("textBoxControl", true).Single()).Text = "Arrakis";
				Button next = (Button)form.Controls.Find("nextButton", true).Single();
				next.PerformClick();
				next.PerformClick();
				((Button)form.Controls.Find("doneButton", true).Single()).PerformClick();
				ItemTests.AssertAnswered(driver);
			}

			using (PrintItem item = new PrintItem(dune))
				Assert.Equal("Arrakis", item.GetFieldAsString("Summary"));
			using (MovieItem item = new MovieItem(duneMessiah))
				Assert.Equal("Arrakis", item.GetFieldAsString("Summary"));
			using (MusicItem item = new MusicItem(emma))
				Assert.Equal("", item.GetFieldAsString("Summary"));
		}

		[Fact]
		public void C11_TheTasksPaneGivesAnOverviewOfTheSelectedItem()
		{
			CollectionItemTaskControl tasks = Pane<CollectionItemTaskControl>(CollectionItemList2Control.Panes.Tasks);
			Control overview = tasks.Controls.Find("overviewPanel", true).Single();

			ItemTests.Select(list, emma);
			// the overview loads in the background
			DateTime giveUp = DateTime.Now.AddSeconds(10);
			while (!overview.Visible && DateTime.Now < giveUp)
				Application.DoEvents();

			Assert.True(overview.Visible);
			Assert.StartsWith(string.Format("{0:d}", DateTime.Today), tasks.Controls.Find("overviewItemAddDate2Label", true).Single().Text);
			string creator = User.GetDefaultUser().FullName;
			Assert.NotEqual("", creator);
			Assert.Equal(creator, tasks.Controls.Find("overviewCreatorName2Label", true).Single().Text);
		}
	}
}
