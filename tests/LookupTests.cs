using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Lookups and reference lists (jobs.md area D): each list form as its command opens it, driven
	// through its own buttons and the detail form it opens, checked through the data classes.
	[Collection(DatabaseCollection.Name)]
	public class LookupTests
	{
		private readonly Media music = new Media("MUSIC");

		public LookupTests(DatabaseFixture database)
		{
			Security.Initialize(User.GetDefaultUser());
		}

		/// <summary>
		/// Adds an entry through the list's add command, typing name into the detail form's box, renames
		/// it through Edit, and removes it with Yes to the query. Returns the entry's ID.
		/// </summary>
		private static void AddEditRemove(Form list, Action add, string box, Func<int> selectedID, Func<int, string> nameOf, Func<int, bool> isListed)
		{
			list.Show();
			using (new ModalDriver(f => { ModalDriver.Type(f, box, "Alpha"); ModalDriver.Click(f, "OKButton"); }))
				add();
			int id = selectedID();
			Assert.True(isListed(id));
			Assert.Equal("Alpha", nameOf(id));

			using (new ModalDriver(f => { ModalDriver.Type(f, box, "Beta"); ModalDriver.Click(f, "OKButton"); }))
				ModalDriver.Click(list, "editButton");
			Assert.Equal("Beta", nameOf(id));

			using (new ModalDriver(ModalDriver.Answer(DialogResult.Yes)))
				ModalDriver.Click(list, "removeButton");
			Assert.False(isListed(id));
		}

		[Fact]
		public void ArtistsAreAddedEditedAndRemovedThroughTheArtistList()
		{
			using (ArtistListForm form = new ArtistListForm(-1, music) { CloseOnDoubleClick = false })
				AddEditRemove(form, () => ModalDriver.Click(form, "addButton"), "lastNameTextBox", () => form.ID,
					id => { using (Artist artist = new Artist(id)) return artist.GetFieldAsString("LastName"); },
					id => new ArtistList(music).FindRow("ID", id) != -1);
		}

		[Fact]
		public void CategoriesAreAddedEditedAndRemovedThroughTheCategoryTree()
		{
			using (CategoryListForm form = new CategoryListForm { CloseOnDoubleClick = false, AllowMediaTypeChange = true })
			{
				form.Initialize(music);
				AddEditRemove(form, () =>
				{
					Button add = ModalDriver.Find<Button>(form, "add2Button");
					add.PerformClick();
					add.ContextMenuStrip.Items[0].PerformClick();
					add.ContextMenuStrip.Close();
				}, "descriptionTextBox", () => form.ID,
					id => { using (Category category = new Category(id)) return category.GetFieldAsString("Description"); },
					id => { CategoryList categories = new CategoryList(music); categories.OpenList(); return Enumerable.Range(0, categories.Count).Any(i => categories.GetFieldAsInt(i, "ID") == id); });
			}
		}

		[Fact]
		public void CodesAreAddedEditedAndRemovedThroughTheCodeList()
		{
			using (CodeListForm form = new CodeListForm(Code.CodeTypes.All, -1, music) { CloseOnDoubleClick = false, AllowMediaTypeChange = true })
			{
				ComboBox types = ModalDriver.Find<ComboBox>(form, "typesComboBox");
				types.SelectedIndex = types.FindStringExact("Format");
				ModalDriver.Invoke(form, "typesComboBox_SelectionChangeCommitted", types, EventArgs.Empty);
				AddEditRemove(form, () => ModalDriver.Click(form, "addButton"), "descriptionTextBox", () => form.SelectedRowID,
					id => { using (Code code = new Code(id)) return code.GetFieldAsString("Description"); },
					id => { CodeList codes = new CodeList(Code.CodeTypes.Format, music); codes.Open(); return codes.FindRow("ID", id) != -1; });
			}
		}

		[Fact]
		public void CollectionsAreAddedEditedAndRemovedThroughTheCollectionList()
		{
			using (CollectionListForm form = new CollectionListForm(-1) { CloseOnDoubleClick = false })
				AddEditRemove(form, () => ModalDriver.Click(form, "addButton"), "nameTextBox", () => form.SelectedRowID,
					id => { CollectionList collections = new CollectionList(); return collections.GetFieldAsString(collections.FindRow("ID", id), "Name"); },
					id => new CollectionList().FindRow("ID", id) != -1);
		}

		[Fact]
		public void PublishersAreAddedEditedAndRemovedThroughThePublisherList()
		{
			using (PublisherListForm form = new PublisherListForm(-1, music) { CloseOnDoubleClick = false, AllowMediaTypeChange = true })
				AddEditRemove(form, () => ModalDriver.Click(form, "addButton"), "nameTextBox", () => form.SelectedRowID,
					id => { using (Publisher publisher = new Publisher(id)) return publisher.GetFieldAsString("Name"); },
					id => new PublisherList(music).FindRow("ID", id) != -1);
		}

		[Fact]
		public void SeriesAreAddedEditedAndRemovedThroughTheSeriesList()
		{
			using (SeriesListForm form = new SeriesListForm(-1, music) { AllowMediaTypeChange = true })
				AddEditRemove(form, () => ModalDriver.Click(form, "addButton"), "seriesNameTextBox", () => form.SelectedRowID,
					id => { using (Series series = new Series(id)) return series.GetFieldAsString("Name"); },
					id => new SeriesList(music).FindRow("ID", id) != -1);
		}

		[Fact]
		public void HolidaysAreAddedEditedAndRemovedThroughTheHolidayList()
		{
			using (HolidayListForm form = new HolidayListForm())
			{
				form.Show();
				int before = new HolidayList().Count;

				using (new ModalDriver(f =>
				{
					ModalDriver.Find<RadioButton>(f, "fixedRadioButton").Checked = true;
					ModalDriver.Find<DateTimePicker>(f, "fixedDateTimePicker").Value = new DateTime(2031, 12, 24);
					ModalDriver.Click(f, "OKButton");
				}))
					ModalDriver.Click(form, "addButton");
				Assert.Equal(before + 1, new HolidayList().Count);
				int id = form.SelectedRowID;
				using (Holiday holiday = new Holiday(id))
					Assert.Equal("24 12 2031", holiday.GetFieldAsInt("Day") + " " + holiday.GetFieldAsInt("Month") + " " + holiday.GetFieldAsInt("Year"));

				using (new ModalDriver(f =>
				{
					ModalDriver.Find<RadioButton>(f, "dayRadioButton").Checked = true;
					ModalDriver.Find<ComboBox>(f, "dayOfWeekComboBox").SelectedIndex = 6;
					ModalDriver.Click(f, "OKButton");
				}))
					ModalDriver.Click(form, "editButton");
				using (Holiday holiday = new Holiday(id))
					Assert.Equal(Holiday.HolidayTypes.Day + " 7", Holiday.GetHolidayTypeFromOrdinal(holiday.GetFieldAsInt("Type")) + " " + holiday.GetFieldAsInt("Day"));

				using (new ModalDriver(ModalDriver.Answer(DialogResult.Yes)))
					ModalDriver.Click(form, "removeButton");
				Assert.Equal(before, new HolidayList().Count);
			}
		}
	}
}
