/*
 * Drives each reference-list form through add, edit and remove by its own buttons and checks the
 * result through the matching data classes, not the form. A dialog opened by a click is answered
 * by a FormDriver handler created just before that click. Other tests change the media type of new
 * entries, field names, accession numbers, title articles and the library address through their
 * forms. Tests that change shared data reset the database in finally, so later tests in the
 * collection start from the same state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Lookups and reference lists: each list form as its command opens it, driven
	// through its own buttons and the detail form it opens, checked through the data classes.
	[Collection(DatabaseCollection.Name)]
	public class LookupTests
	{
		/// <summary>
		/// Media contexts for the lists and forms; print's ID is also the MediaTypeID expected in
		/// the media-type test.
		/// </summary>
		private readonly Media music = new Media("MUSIC");
		private readonly Media print = new Media("PRINT");

		private readonly DatabaseFixture database;

		/// <summary>
		/// The database is kept for the tests that reset it; Security gets the default user, so the
		/// forms run with a current user.
		/// </summary>
		public LookupTests(DatabaseFixture database)
		{
			this.database = database;
			Security.Initialize(User.GetDefaultUser());
		}

		/// <summary>
		/// Adds an entry through the list's add command, typing name into the detail form's box, renames
		/// it through Edit, and removes it with Yes to the query.
		/// </summary>
		private static void AddEditRemove(Form list, Action add, string box, Func<int> selectedID, Func<int, string> nameOf, Func<int, bool> isListed)
		{
			// One detail form serves add and edit. The ID is read from the list's selection after
			// adding, and Edit and Remove act on the selected row, so both hit the new entry.
			list.Show();
			using (new FormDriver(f => { FormDriver.Type(f, box, "Alpha"); FormDriver.Click(f, "OKButton"); }))
				add();
			int id = selectedID();
			Assert.True(isListed(id));
			Assert.Equal("Alpha", nameOf(id));

			using (new FormDriver(f => { FormDriver.Type(f, box, "Beta"); FormDriver.Click(f, "OKButton"); }))
				FormDriver.Click(list, "editButton");
			Assert.Equal("Beta", nameOf(id));

			// Yes answers the removal question; isListed then reads the list again from the
			// database.
			using (new FormDriver(FormDriver.Answer(DialogResult.Yes)))
				FormDriver.Click(list, "removeButton");
			Assert.False(isListed(id));
		}

		[Fact]
		public void ArtistsAreAddedEditedAndRemovedThroughTheArtistList()
		{
			using (ArtistListForm form = new ArtistListForm(-1, music) { CloseOnDoubleClick = false })
				AddEditRemove(form, () => FormDriver.Click(form, "addButton"), "lastNameTextBox", () => form.ID,
					id => { using (Artist artist = new Artist(id)) return artist.GetFieldAsString("LastName"); },
					id => new ArtistList(music).FindRow("ID", id) != -1);
		}

		[Fact]
		public void CategoriesAreAddedEditedAndRemovedThroughTheCategoryTree()
		{
			using (CategoryListForm form = new CategoryListForm { CloseOnDoubleClick = false, AllowMediaTypeChange = true })
			{
				form.Initialize(music);
				// The category add button opens a context menu; its first item adds an entry, and
				// the menu is closed afterwards so it does not stay open.
				AddEditRemove(form, () =>
				{
					Button add = FormDriver.Find<Button>(form, "add2Button");
					add.PerformClick();
					add.ContextMenuStrip.Items[0].PerformClick();
					add.ContextMenuStrip.Close();
				}, "descriptionTextBox", () => form.ID,
					id => { using (Category category = new Category(id)) return category.GetFieldAsString("Description"); },
					id => { CategoryList categories = new CategoryList(music); categories.OpenList(); return Enumerable.Range(0, categories.Count).Any(i => categories.GetFieldAsInt(i, "ID") == id); });
			}
		}

		[Fact]
		public void CharactersAreAddedEditedAndRemovedThroughTheCharacterList()
		{
			using (CharacterListForm form = new CharacterListForm(-1, music) { CloseOnDoubleClick = false, AllowMediaTypeChange = true })
				AddEditRemove(form, () => FormDriver.Click(form, "addButton"), "lastNameTextBox", () => form.ID,
					id => { CharacterList characters = new CharacterList(music); return characters.GetFieldAsString(characters.FindRow("ID", id), "LastName"); },
					id => new CharacterList(music).FindRow("ID", id) != -1);
		}

		[Fact]
		public void CodesAreAddedEditedAndRemovedThroughTheCodeList()
		{
			using (CodeListForm form = new CodeListForm(Code.CodeTypes.All, -1, music) { CloseOnDoubleClick = false, AllowMediaTypeChange = true })
			{
				ComboBox types = FormDriver.Find<ComboBox>(form, "typesComboBox");
				types.SelectedIndex = types.FindStringExact("Format");
				// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
				// handler is called by name to switch the list to Format codes.
				FormDriver.Invoke(form, "typesComboBox_SelectionChangeCommitted", types, EventArgs.Empty);
				AddEditRemove(form, () => FormDriver.Click(form, "addButton"), "descriptionTextBox", () => form.SelectedRowID,
					id => { using (Code code = new Code(id)) return code.GetFieldAsString("Description"); },
					id => { CodeList codes = new CodeList(Code.CodeTypes.Format, music); codes.Open(); return codes.FindRow("ID", id) != -1; });
			}
		}

		[Fact]
		public void CollectionsAreAddedEditedAndRemovedThroughTheCollectionList()
		{
			using (CollectionListForm form = new CollectionListForm(-1) { CloseOnDoubleClick = false })
				AddEditRemove(form, () => FormDriver.Click(form, "addButton"), "nameTextBox", () => form.SelectedRowID,
					id => { CollectionList collections = new CollectionList(); return collections.GetFieldAsString(collections.FindRow("ID", id), "Name"); },
					id => new CollectionList().FindRow("ID", id) != -1);
		}

		[Fact]
		public void PrintersAreAddedEditedAndRemovedThroughThePrinterList()
		{
			using (PrinterListForm form = new PrinterListForm(-1, print))
				AddEditRemove(form, () => FormDriver.Click(form, "addButton"), "nameTextBox", () => form.SelectedRowID,
					id => { using (Printer printer = new Printer(id)) return printer.GetFieldAsString("Name"); },
					id => new PrinterList(print).FindRow("ID", id) != -1);
		}

		[Fact]
		public void PublishersAreAddedEditedAndRemovedThroughThePublisherList()
		{
			using (PublisherListForm form = new PublisherListForm(-1, music) { CloseOnDoubleClick = false, AllowMediaTypeChange = true })
				AddEditRemove(form, () => FormDriver.Click(form, "addButton"), "nameTextBox", () => form.SelectedRowID,
					id => { using (Publisher publisher = new Publisher(id)) return publisher.GetFieldAsString("Name"); },
					id => new PublisherList(music).FindRow("ID", id) != -1);
		}

		[Fact]
		public void SeriesAreAddedEditedAndRemovedThroughTheSeriesList()
		{
			using (SeriesListForm form = new SeriesListForm(-1, music) { AllowMediaTypeChange = true })
				AddEditRemove(form, () => FormDriver.Click(form, "addButton"), "seriesNameTextBox", () => form.SelectedRowID,
					id => { using (Series series = new Series(id)) return series.GetFieldAsString("Name"); },
					id => new SeriesList(music).FindRow("ID", id) != -1);
		}

		[Fact]
		public void TheMediaTypePickedForANewArtistCharacterOrCodeIsSavedAndASeriesShowsItsOwn()
		{
			Media all = new Media("ALL");
			// The list is opened for all media, but the detail form is set to Print, so every
			// saved MediaTypeID must be print's ID.
			Func<Form, string, Func<int>, int> addAsPrint = (list, box, selectedID) =>
			{
				list.Show();
				using (new FormDriver(f => { FormDriver.Choose(f, "mediaTypeComboBox", "Print"); FormDriver.Type(f, box, "Gamma"); FormDriver.Click(f, "OKButton"); }))
					FormDriver.Click(list, "addButton");
				return selectedID();
			};
			int artistID, characterID, codeID;
			using (ArtistListForm form = new ArtistListForm(-1, all) { CloseOnDoubleClick = false })
				artistID = addAsPrint(form, "lastNameTextBox", () => form.ID);
			using (CharacterListForm form = new CharacterListForm(-1, all) { CloseOnDoubleClick = false, AllowMediaTypeChange = true })
				characterID = addAsPrint(form, "lastNameTextBox", () => form.ID);
			using (CodeListForm form = new CodeListForm(Code.CodeTypes.Format, -1, all) { CloseOnDoubleClick = false, AllowMediaTypeChange = true })
				codeID = addAsPrint(form, "descriptionTextBox", () => form.SelectedRowID);
			CharacterList characters = new CharacterList(all);
			using (Artist artist = new Artist(artistID))
			using (Code code = new Code(codeID))
				Assert.Equal(new[] { print.ID, print.ID, print.ID }, new[] { artist.GetFieldAsInt("MediaTypeID"), characters.GetFieldAsInt(characters.FindRow("ID", characterID), "MediaTypeID"), code.GetFieldAsInt("MediaTypeID") });

			string shown = null;
			// A series list opened for print fills in the new series' media type. The dialog is
			// read and then cancelled, so nothing is saved.
			using (SeriesListForm form = new SeriesListForm(-1, print))
			{
				form.Show();
				using (new FormDriver(f => { shown = FormDriver.Find<ComboBox>(f, "mediaTypeComboBox").Text; FormDriver.Click(f, "cancelButton"); }))
					FormDriver.Click(form, "addButton");
			}
			Assert.Equal("Print", shown);
		}

		[Fact]
		public void HolidaysAreAddedEditedAndRemovedThroughTheHolidayList()
		{
			using (HolidayListForm form = new HolidayListForm())
			{
				form.Show();
				// Counts are read afresh from a new HolidayList before and after each step.
				int before = new HolidayList().Count;

				using (new FormDriver(f =>
				{
					FormDriver.Find<RadioButton>(f, "fixedRadioButton").Checked = true;
					FormDriver.Find<DateTimePicker>(f, "fixedDateTimePicker").Value = new DateTime(2031, 12, 24);
					FormDriver.Click(f, "OKButton");
				}))
					FormDriver.Click(form, "addButton");
				Assert.Equal(before + 1, new HolidayList().Count);
				int id = form.SelectedRowID;
				using (Holiday holiday = new Holiday(id))
					Assert.Equal("24 12 2031", holiday.GetFieldAsInt("Day") + " " + holiday.GetFieldAsInt("Month") + " " + holiday.GetFieldAsInt("Year"));

				using (new FormDriver(f =>
				{
					FormDriver.Find<RadioButton>(f, "dayRadioButton").Checked = true;
					// The seventh weekday entry is saved with Day 7, as the assertion below shows.
					FormDriver.Find<ComboBox>(f, "dayOfWeekComboBox").SelectedIndex = 6;
					FormDriver.Click(f, "OKButton");
				}))
					FormDriver.Click(form, "editButton");
				using (Holiday holiday = new Holiday(id))
					Assert.Equal(Holiday.HolidayTypes.Day + " 7", Holiday.GetHolidayTypeFromOrdinal(holiday.GetFieldAsInt("Type")) + " " + holiday.GetFieldAsInt("Day"));

				using (new FormDriver(FormDriver.Answer(DialogResult.Yes)))
					FormDriver.Click(form, "removeButton");
				Assert.Equal(before, new HolidayList().Count);
			}
		}
	
		[Fact]
		public void AFieldRenamedInTheFieldListKeepsItsNewNameAndHint()
		{
			DatabaseFieldList fields = new DatabaseFieldList();
			fields.FillByMediaType(print);
			// Single fails if the print field list has no Title field or more than one.
			int id = Enumerable.Range(0, fields.Count).Select(i => fields[i]).Single(field => field.Name == "Title").ID;
			try
			{
				using (FieldListForm form = new FieldListForm(print))
				{
					form.Show();
					ListBox list = FormDriver.Find<ListBox>(form, "fieldListBox");
					// The list box holds DatabaseField objects, so the row is found by ID, not by
					// its shown text.
					list.SelectedIndex = Enumerable.Range(0, list.Items.Count).Single(i => ((DatabaseField)list.Items[i]).ID == id);
					using (new FormDriver(f =>
					{
						FormDriver.Type(f, "nameTextBox", "Book title");
						FormDriver.Type(f, "hintTextBox", "As printed on the title page.");
						FormDriver.Click(f, "OKButton");
					}))
						FormDriver.Click(form, "editButton");
				}
				DatabaseField saved = new DatabaseField(id);
				Assert.Equal("Book title: As printed on the title page.", saved.CustomName + ": " + saved.CustomHint);
			}
			finally
			{
				// The reset undoes the rename even when an assertion fails, since field names are
				// shared with later tests.
				database.Reset();
			}
		}
	
		[Fact]
		public void AccessionNumbersSwitchedOnForUsersNumberEachNewUserFromTheSeed()
		{
			try
			{
				using (AccessionNumberForm form = new AccessionNumberForm())
				{
					form.Show();
					FormDriver.Find<ComboBox>(form, "typeComboBox").SelectedIndex = 4;
					FormDriver.Set<CheckBox>(form, "generateNumbersCheckBox", box => box.Checked = true);
					// The two new users get the codes 00100 and 00105. That matches 100 typed here
					// as the first number and 5 as the step, padded to five digits.
					FormDriver.Type(form, "defaultLoanPeriodEditBox", "100");
					FormDriver.Type(form, "incrementNumericEditBox", "5");
					FormDriver.Click(form, "OKButton");
				}
				using (User first = new User(-1))
				using (User second = new User(-1))
					Assert.Equal("00100 00105", first.GetFieldAsString("Code") + " " + second.GetFieldAsString("Code"));
			}
			finally
			{
				database.Reset();
			}
		}

		/// <summary>
		/// Opens Tools > Settings as its command does, with the personal folder start-up makes, and
		/// runs the steps on it; the settings are read back afresh by the caller.
		/// </summary>
		private static void InSettings(Action<SettingDetailForm> steps)
		{
			// Creates the personal settings folder if it is absent, before the form is built.
			if (!Helper.DoesPersonalSettingsFolderExist())
				Helper.CreatePersonalSettingsFolder();
			using (SettingDetailForm form = new SettingDetailForm())
			{
				form.Show();
				steps(form);
			}
		}

		[Fact]
		public void TitleArticlesAddedInTheSettingsAreSavedWithThem()
		{
			try
			{
				InSettings(form =>
				{
					FormDriver.Find<TabControl>(form, "tabControl").SelectedTab = FormDriver.Find<TabPage>(form, "editingTabPage");
					using (new FormDriver(f =>
					{
						FormDriver.Type(f, "wordTextBox", "Der");
						FormDriver.Click(f, "addButton");
						FormDriver.Click(f, "OKButton");
					}))
						FormDriver.Click(form, "editArticlesButton");
					// The articles dialog puts the new word into the semicolon list in
					// alphabetical order, as the expected text shows.
					Assert.Equal("A;An;Der;The", FormDriver.Find<TextBox>(form, "articlesTextBox").Text);
					FormDriver.Click(form, "OKButton");
				});
				// A new AppSetting is read, so this checks what OK saved rather than the text box.
				Assert.Equal("A;An;Der;The", new AppSetting().TitleShiftWords);
			}
			finally
			{
				database.Reset();
				// Setting.Global keeps its own values, so Refresh reloads them after the reset.
				Setting.Global.Refresh();
			}
		}

		[Fact]
		public void TheLibraryAddressIsEnteredFromTheSettings()
		{
			try
			{
				// The library is made a lending library and saved before the settings form opens.
				Setting.Global.IsLendingLibrary = true;
				Setting.Global.Save();
				InSettings(form =>
				{
					FormDriver.Find<TabControl>(form, "tabControl").SelectedTab = FormDriver.Find<TabPage>(form, "libraryTabPage");
					using (new FormDriver(f =>
					{
						FormDriver.Type(f, "addressLine1TextBox", "1 High Street");
						FormDriver.Type(f, "cityTextBox", "Kingston");
						FormDriver.Type(f, "emailTextBox", "desk@library.example");
						FormDriver.Click(f, "OKButton");
					}))
						FormDriver.Click(form, "editAddressButton");
					// Settings are closed with Cancel, yet the address stays: the address dialog
					// saved it on its own OK.
					FormDriver.Click(form, "cancelButton");
				});
				// The library address has parent ID -1; getting -1 back would mean no address was
				// saved.
				int addressID = Address.GetIDFromParentID(-1, Address.AddressTypes.Library);
				Assert.NotEqual(-1, addressID);
				using (Address address = new Address(addressID))
					Assert.Equal("1 High Street, Kingston, desk@library.example", address.GetFieldAsString("AddressLine1") + ", " + address.GetFieldAsString("City") + ", " + address.GetFieldAsString("Email"));
			}
			finally
			{
				database.Reset();
				Setting.Global.Refresh();
			}
		}
	}
}
