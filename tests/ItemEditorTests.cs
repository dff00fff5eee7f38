/*
 * Exercises the catalogue list and the item editors it opens, driving them as a user would,
 * through list commands, grid rows, menu and toolbar commands, drops and typed text. Each test
 * then checks the database, the grid or values captured while an editor was open. Every test gets
 * a freshly reset database and a new shown window hosting the list, and that window is disposed
 * afterwards. The editors and their questions are modal, so each test gives a FormDriver one
 * handler for each window it expects, in order. Each test requires Pending to be zero, and some
 * check the text in Seen. ItemTests holds the shared setup, the simulated user actions and the
 * database queries these tests use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Xunit;

namespace LE.Tests
{
	// The main window's catalogue list (CollectionItemList2Control, hosted and
	// opened as mainForm.Initialize does) and the three item editors it opens, driven through the
	// list's commands, its grid and the editors' own command bars.
	[Collection(DatabaseCollection.Name)]
	public class ItemEditorTests : IDisposable
	{
		/// <summary>
		/// The form that hosts the list for one test. Disposing it in Dispose also disposes the
		/// list, because WinForms disposes a form's child controls with it.
		/// </summary>
		private readonly Form window;
		/// <summary>
		/// The list under test, created and opened by ItemTests.OpenList inside the window above.
		/// </summary>
		private readonly CollectionItemList2Control list;

		/// <summary>
		/// xUnit builds a new instance for each test, so this sequence runs before every test.
		/// Reset comes first, so no item from an earlier test can show. Start runs before OpenList
		/// so that the program state, the folders and the signed-in user are in place when the list
		/// opens.
		/// </summary>
		public ItemEditorTests(DatabaseFixture database)
		{
			database.Reset();
			ItemTests.Start();
			window = new Form();
			list = ItemTests.OpenList(window);
		}

		/// <summary>
		/// Closes and disposes the host window after each test.
		/// </summary>
		public void Dispose()
		{
			window.Dispose();
		}

		/// <summary>
		/// The third value is the title the test expects to be stored. A leading "The" ends up at
		/// the back after a comma, as in "Third Man, The", and a title without it is stored
		/// unchanged.
		/// </summary>
		[Theory]
		[InlineData(Media.MediaTypes.PRINT, "The Dispossessed", "Dispossessed, The")]
		[InlineData(Media.MediaTypes.MUSIC, "Blue Train", "Blue Train")]
		[InlineData(Media.MediaTypes.MOVIE, "The Third Man", "Third Man, The")]
		public void AnItemAddedThroughItsEditorIsSavedAndSelectedInTheList(string media, string title, string savedTitle)
		{
			// An existing item makes the grid hold two rows afterwards, so the selection check
			// below has to find the new item rather than the only row.
			ItemTests.NewItem(Media.MediaTypes.PRINT, "Earlier item");
			list.Refresh();

			// The handlers run in order. The first picks the media type by its custom name in the
			// picker. The second fills the title and clicks Save and Close on the toolbar. The
			// third answers the question that follows with Yes.
			using (FormDriver driver = new FormDriver(
				form => ItemTests.Pick(form, new Media(media).CustomName),
				form => { ItemTests.Field(form, "Title").Text = title; ItemTests.ClickCommand(form, "SaveAndClose", false); },
				FormDriver.Answer(DialogResult.Yes)))
			{
				list.Add();
				Assert.Equal(0, driver.Pending);
			}

			// The list is expected to select the item it just added, so the selected row's ID is
			// the new item's ID.
			int id = list.SelectedRowID;
			Assert.Equal(savedTitle, ItemTests.Title(id));
			Assert.Equal(media, ItemTests.MediaOf(id));
			// One row for the earlier item and one for the new one.
			Assert.Equal(2, ItemTests.Grid(list).RowCount);
		}

		[Theory]
		[InlineData(Media.MediaTypes.PRINT)]
		[InlineData(Media.MediaTypes.MUSIC)]
		[InlineData(Media.MediaTypes.MOVIE)]
		public void DoubleClickingARowOpensTheItemInItsEditorWithItsFieldsFilled(string media)
		{
			// The extra arguments are a field name followed by its value, here the Summary field.
			int id = ItemTests.NewItem(media, "Solaris", "Summary", "A station above an ocean.");
			list.Refresh();
			// These are filled inside the handler while the editor is open, and checked only after
			// the driver has finished.
			string title = null, summary = null, caption = null;

			using (FormDriver driver = new FormDriver(form =>
			{
				caption = form.Text;
				title = ItemTests.Field(form, "Title").Text;
				summary = ItemTests.Field(form, "Summary").Text;
				ItemTests.ClickCommand(form, "SaveAndClose", false);
			}))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			Assert.Equal("Solaris", title);
			Assert.Equal("A station above an ocean.", summary);
			Assert.Contains("Solaris", caption);
			// After Save and Close the item must no longer be locked, so the editor releases its
			// lock when it closes.
			Assert.False(CollectionItem.IsLocked(id));
		}

		/// <summary>
		/// More on the editor's toolbar opens the task panel at the first click, the window growing by the
		/// panel's width, and closes it at the second.
		/// </summary>
		[Theory]
		[InlineData(Media.MediaTypes.PRINT)]
		[InlineData(Media.MediaTypes.MUSIC)]
		[InlineData(Media.MediaTypes.MOVIE)]
		public void MoreOnTheEditorsToolbarOpensAndClosesTheTaskPanel(string media)
		{
			int id = ItemTests.NewItem(media, "Solaris");
			list.Refresh();
			int[] widths = null;

			// The window's width is measured before and after each Expander click. The panel's own
			// width is read while it is open.
			using (FormDriver driver = new FormDriver(form =>
			{
				Panel tasks = FormDriver.Find<Panel>(form, "tasksPanel");
				int width = form.Width;
				ItemTests.ClickCommand(form, "Expander", false);
				// opened is how much the window grew at the first click, and panel is the open
				// panel's width.
				int opened = form.Width - width, panel = tasks.Width;
				ItemTests.ClickCommand(form, "Expander", false);
				// The first two values must be equal, so the window grew by exactly the panel's
				// width. The last value must be zero, so the second click brought the window back
				// to its starting width.
				widths = new[] { opened, panel, form.Width - width };
				ItemTests.ClickCommand(form, "SaveAndClose", false);
			}))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			Assert.Equal(new[] { 260, 260, 0 }, widths);
		}

		[Fact]
		public void RemoveDeletesTheSelectedItemsAfterAsking()
		{
			int kept = ItemTests.NewItem(Media.MediaTypes.PRINT, "Kept");
			int removed = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Removed");
			int alsoRemoved = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Also removed");
			list.Refresh();
			// the rows selected as Ctrl+click selects them
			ItemTests.Select(list, removed);
			// Select makes the first row current. Setting Selected on the second row adds it to
			// the selection without dropping the first, so two rows end up selected.
			ItemTests.Grid(list).Rows[Array.IndexOf(ItemTests.IDs(list), alsoRemoved)].Selected = true;

			// The only window expected is the confirmation, and it is answered Yes.
			using (FormDriver driver = new FormDriver(FormDriver.Answer(DialogResult.Yes)))
			{
				list.Remove();
				Assert.Equal(0, driver.Pending);
				// The confirmation text has to give the count of selected rows, here 2.
				Assert.Contains("remove the 2 selected item", driver.Seen[0]);
			}

			// Only the unselected item stays in the list.
			Assert.Equal(new[] { kept }, ItemTests.IDs(list));
			// MediaOf returns an empty name for an ID with no item, so this shows the item is gone
			// from the database.
			Assert.Equal("", ItemTests.MediaOf(removed));
			Assert.Equal("", ItemTests.MediaOf(alsoRemoved));
		}

		[Fact]
		public void RefreshShowsItemsAddedSinceTheListWasOpened()
		{
			// The reset database starts with no items. The item made next is not shown until
			// Refresh.
			Assert.Empty(ItemTests.IDs(list));
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Stalker");

			list.Refresh();

			Assert.Equal(new[] { id }, ItemTests.IDs(list));
		}

		[Fact]
		public void ForwardOnTheToolbarAndBackInTheMenuStepThroughTheListInItsEditor()
		{
			int first = ItemTests.NewItem(Media.MediaTypes.PRINT, "Alpha");
			int second = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Beta");
			list.Refresh();
			List<string> opened = new List<string>();
			// Each step records the title the editor shows and then clicks a command. inMenu
			// chooses between the command's menu instance and its toolbar instance.
			Action<Form, string, bool> step = (form, key, inMenu) =>
			{
				opened.Add(ItemTests.Field(form, "Title").Text);
				ItemTests.ClickCommand(form, key, inMenu);
			};

			// Forward is clicked on the toolbar, Back in the menu, and then Save and Close. The
			// expected titles are first, second, first.
			using (FormDriver driver = new FormDriver(
				form => step(form, "Forward", false),
				form => step(form, "Back", true),
				form => step(form, "SaveAndClose", false)))
			{
				ItemTests.DoubleClickRow(list, first);
				Assert.Equal(0, driver.Pending);
			}

			Assert.Equal(new[] { "Alpha", "Beta", "Alpha" }, opened);
			// After stepping back, the list's selection follows the editor to the first item.
			Assert.Equal(first, list.SelectedRowID);
			// Stepping through the items neither adds nor reorders rows.
			Assert.Equal(new[] { first, second }, ItemTests.IDs(list));
		}

		[Fact]
		public void ATitleTypedAndSavedFromTheMenuWithoutLeavingTheFieldIsSaved()
		{
			// The editors commit their bound fields through UI.UpdateBoundControl before they save:
			// the text still in the field that has the focus must reach the item, as on Windows.
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Draft");
			list.Refresh();
			string saved = null;
			bool focused = false;

			using (FormDriver driver = new FormDriver(form =>
			{
				TextBoxControl title = ItemTests.Field(form, "Title");
				// Type gives the title box the focus before setting its text, so the new text is
				// still in the focused field when Save is clicked.
				ItemTests.Type(title.Control, "Final");
				// Save is clicked in the menu. The next line checks that the title box kept the
				// focus.
				ItemTests.ClickCommand(form, "Save", true);
				focused = title.Control.Focused;
				// The stored value is read from the database while the editor is still open, so it
				// shows what the menu's Save wrote.
				using (PrintItem item = new PrintItem(id)) saved = item.GetFieldAsString("Title");
				ItemTests.ClickCommand(form, "SaveAndClose", false);
			}))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			Assert.True(focused);
			Assert.Equal("Final", saved);
		}

		[Fact]
		public void RemoveInTheEditorDeletesTheItemOnceConfirmed()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Mirror");
			list.Refresh();

			// The Remove click in the menu raises a confirmation, answered Yes. A second question
			// follows, answered No, for the reason given below.
			using (FormDriver driver = new FormDriver(
				form => ItemTests.ClickCommand(form, "Remove", true),
				FormDriver.Answer(DialogResult.Yes),
				// Mono enables the editor again as the question closes and so refreshes its lists,
				// which then count as changes to save.
				FormDriver.Answer(DialogResult.No)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			// The list no longer shows the removed item, and MediaOf returns an empty name for it.
			Assert.Empty(ItemTests.IDs(list));
			Assert.Equal("", ItemTests.MediaOf(id));
		}

		[Fact]
		public void CopyInTheEditorMakesANewItemFromThisOne()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Roadside Picnic", "Summary", "The Zone.");
			list.Refresh();
			string copiedSummary = null;

			// Copy in the menu, then Save and Close on the original, followed by Yes. The next
			// handler is the copy's editor, which records its summary and saves, also answered
			// Yes.
			using (FormDriver driver = new FormDriver(
				form => { ItemTests.ClickCommand(form, "Copy", true); ItemTests.ClickCommand(form, "SaveAndClose", false); },
				FormDriver.Answer(DialogResult.Yes),
				copy => { copiedSummary = ItemTests.Field(copy, "Summary").Text; ItemTests.ClickCommand(copy, "SaveAndClose", false); },
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			int[] ids = ItemTests.IDs(list);
			// Exactly one new item besides the original, and Single picks out its ID.
			Assert.Equal(2, ids.Length);
			int copyID = ids.Single(i => i != id);
			// The copy keeps the original's title. Its summary is checked from what its editor
			// showed.
			Assert.Equal("Roadside Picnic", ItemTests.Title(copyID));
			Assert.Equal("The Zone.", copiedSummary);
		}

		[Fact]
		public void AFileDroppedOnTheDocumentsIsCopiedIntoTheMediaFolderAndLinkedToTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Kind of Blue");
			// a file of the user's own (one in the TEMP folder would be refused)
			string notes = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "liner-notes.txt");
			// Writes a small text file as the document to be dropped. It is deleted at the end of
			// the test.
			System.IO.File.WriteAllText(notes, "Recorded in 1959.");
			list.Refresh();

			using (FormDriver driver = new FormDriver(
				form =>
				{
					// The drop carries a FileDrop payload, an array of file paths, as Explorer
					// sends it.
					ItemTests.Drop(FormDriver.Find<Control>(form, "documentListGrid"), DataFormats.FileDrop, new[] { notes });
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				copyQuery => FormDriver.Click(copyQuery, "OKButton"),
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			using (DocumentLinkList documents = new DocumentLinkList(id, DocumentLink.DocumentTypes.CollectionItem))
			{
				Assert.Equal(1, documents.Count);
				string stored = documents.GetFieldAsString(0, "DocumentName");
				// The link stores a relative name rather than the dropped file's absolute path, so
				// the file was copied into the program's folders.
				Assert.False(System.IO.Path.IsPathRooted(stored));
				// The stored name is resolved through Document.GetFullPath. Backslashes become
				// forward slashes so the path also opens where '/' separates folders. The copy
				// must hold the original text.
				Assert.Equal("Recorded in 1959.", System.IO.File.ReadAllText(Document.GetFullPath(stored).Replace('\\', '/')));
			}
			System.IO.File.Delete(notes);
		}

		[Fact]
		public void APictureDroppedOnTheEditorBecomesTheItemsMainPicture()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Atlas of Remote Islands");
			// A small blank PNG in the user's own folder serves as the picture to drop.
			string cover = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "cover.png");
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(40, 60))
				bitmap.Save(cover, System.Drawing.Imaging.ImageFormat.Png);
			list.Refresh();
			bool shown = false;

			using (FormDriver driver = new FormDriver(
				form =>
				{
					PictureDetailControl pictures = FormDriver.Find<PictureDetailControl>(form, "Pictures");
					ItemTests.Drop(pictures, DataFormats.FileDrop, new[] { cover });
					// The picture control has to show the dropped image straight away. It is
					// expected to contain exactly one PictureBox, since Single throws otherwise.
					shown = FormDriver.AllControls(pictures).OfType<PictureBox>().Single().Image != null;
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			using (CollectionItem item = new CollectionItem(id))
			{
				// The default picture's file has to lie under the media folder and match the
				// dropped file byte for byte. Both paths use '/' so the prefix comparison holds.
				string main = item.GetFilenameForDefaultPicture().Replace('\\', '/');
				Assert.StartsWith(Helper.GetMediaFolder().Replace('\\', '/'), main);
				Assert.Equal(System.IO.File.ReadAllBytes(cover), System.IO.File.ReadAllBytes(main));
			}
			Assert.True(shown);
			System.IO.File.Delete(cover);
		}

		[Fact]
		public void ATemplateMadeWhenThereIsNoneGivesTheNewItemsFromItTheirFields()
		{
			// The picker lists media types by their custom names, so the print type's custom name
			// is what gets picked.
			string print = new Media(Media.MediaTypes.PRINT).CustomName;
			string summary = null;
			// With no template yet, the picker leads to a question answered Yes. The next handler
			// fills in the template's fields and saves, followed by Yes. Seen[1] is the text of
			// that question, the second window.
			using (FormDriver driver = new FormDriver(
				form => ItemTests.Pick(form, print),
				FormDriver.Answer(DialogResult.Yes),
				form =>
				{
					ItemTests.Field(form, "Title").Text = "Paperback";
					ItemTests.Field(form, "Summary").Text = "A standard paperback.";
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				FormDriver.Answer(DialogResult.Yes)))
			{
				// Add is called with true here, and in this run it offers to make a template
				// because there is none.
				list.Add(true);
				Assert.Equal(0, driver.Pending);
				Assert.Contains("make one now", driver.Seen[1]);
			}
			// A template is not a catalogue item, so the list stays empty.
			Assert.Empty(ItemTests.IDs(list));

			// Second run: the media type is picked, then the template by its title, and the new
			// item's editor opens with the template's summary already in place.
			using (FormDriver driver = new FormDriver(
				form => ItemTests.Pick(form, print),
				form => ItemTests.Pick(form, "Paperback"),
				form =>
				{
					summary = ItemTests.Field(form, "Summary").Text;
					ItemTests.Field(form, "Title").Text = "Brave New World";
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				FormDriver.Answer(DialogResult.Yes)))
			{
				list.Add(true);
				Assert.Equal(0, driver.Pending);
			}

			// The item made from the template is the only row, it is selected, and it keeps its
			// own title.
			int id = list.SelectedRowID;
			Assert.Equal(new[] { id }, ItemTests.IDs(list));
			Assert.Equal("Brave New World", ItemTests.Title(id));
			Assert.Equal("A standard paperback.", summary);
		}

		[Fact]
		public void AStatusTypedIntoItsListIsAddedAsACodeAndSetOnTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Ulysses");
			list.Refresh();

			using (FormDriver driver = new FormDriver(
				form =>
				{
					// The text is set on the status combo's inner box directly. It is not an
					// existing entry, so saving has to create a new status code.
					FormDriver.Find<ComboBoxControl>(form, "Status").Control.Text = "Lent to Anna";
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			using (PrintItem item = new PrintItem(id))
			using (Code status = new Code(item.GetFieldAsInt("StatusID")))
			{
				Assert.Equal("Lent to Anna", status.GetFieldAsString("Description"));
				// The code type is compared in upper case on both sides, so only the spelling has
				// to match, not the letter case.
				Assert.Equal(Code.CodeTypes.Status.ToString().ToUpper(), status.GetFieldAsString("Type").ToUpper());
			}
		}

		[Fact]
		public void ACopyAddedInTheEditorIsACopyOfTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Playtime");
			list.Refresh();
			string copies = null;

			using (FormDriver driver = new FormDriver(
				form =>
				{
					// ShowField brings the Copies field's tab forward before its clearButton is
					// clicked. The next handler is the copy's editor, which opens from that click.
					// After it closes, the field's text box must show a count of 1.
					FormDriver.Click(ItemTests.ShowField(form, "Copies"), "clearButton");
					copies = FormDriver.Find<Control>(FormDriver.Find<Control>(form, "Copies"), "textBox").Text;
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				copy => ItemTests.ClickCommand(copy, "SaveAndClose", false),
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			// The copy list must have one entry, marked as a copy and carrying the item's title.
			using (CollectionItemCopyList copyList = new CollectionItemCopyList(id))
			{
				Assert.Equal(1, copyList.Count);
				int copy = copyList.GetFieldAsInt(0, "ID");
				Assert.True(CollectionItem.IsCopy(copy));
				Assert.Equal("Playtime", ItemTests.Title(copy));
			}
			Assert.Equal("1", copies);
		}

		[Fact]
		public void ACategoryTypedIntoTheQuickEntryIsCreatedLinkedAndListedOnTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Giant Steps");
			list.Refresh();

			using (FormDriver driver = new FormDriver(
				form =>
				{
					// The category name is typed into the quick entry and Insert is clicked. Both
					// questions that follow are answered Yes.
					Control categories = ItemTests.ShowField(form, "Categories");
					FormDriver.Type(categories, "categoryNameTextBox", "Hard bop");
					FormDriver.Click(categories, "insertButton");
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				FormDriver.Answer(DialogResult.Yes),
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			// One link must exist to the new category, and the item's Categories field must show
			// the category's name.
			using (CategoryLinkList links = new CategoryLinkList(id))
			{
				Assert.Equal(1, links.Count);
				Assert.Equal("Hard bop", links.GetFieldAsString(0, "Description"));
			}
			using (MusicItem item = new MusicItem(id))
				Assert.Equal("Hard bop", item.GetFieldAsString("Categories"));
		}

		[Fact]
		public void InsertWithNothingTypedOffersNoHintAsANewArtistOrCategory()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Orlando");
			list.Refresh();

			// The quick entries still show their hints; Insert asks nothing and links nothing.
			using (FormDriver driver = new FormDriver(
				form =>
				{
					// Insert is clicked on both quick entries with nothing typed. Only the
					// editor's handler is given, so no question is expected.
					FormDriver.Click(ItemTests.ShowField(form, "Categories"), "insertButton");
					FormDriver.Click(ItemTests.ShowField(form, "Artists"), "insertButton");
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				}))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			// Neither a category link nor an artist link may have been made.
			using (CategoryLinkList links = new CategoryLinkList(id))
				Assert.Equal(0, links.Count);
			using (PrintItem item = new PrintItem(id))
				Assert.Equal(0, item.ListOfLinkedArtists.Count);
		}

		[Fact]
		public void AnArtistTypedIntoTheQuickEntryIsCreatedLinkedAndListedOnTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "The Waves");
			list.Refresh();

			using (FormDriver driver = new FormDriver(
				form =>
				{
					Control artists = ItemTests.ShowField(form, "Artists");
					ComboBox role = FormDriver.Find<ComboBox>(artists, "artistRolesComboBox");
					// The role combo gets the focus before its selection changes, as when a user
					// picks from it.
					role.Focus();
					role.SelectedIndex = role.FindStringExact("Editor");
					FormDriver.Type(artists, "artistNameTextBox", "Virginia Woolf");
					FormDriver.Click(artists, "insertButton");
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				FormDriver.Answer(DialogResult.Yes),
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
				// Seen[1], the first question after the editor, has to name the artist that was
				// typed.
				Assert.Contains("Virginia Woolf", driver.Seen[1]);
			}

			using (PrintItem item = new PrintItem(id))
			{
				Assert.Equal(1, item.ListOfLinkedArtists.Count);
				// The link keeps the role chosen in the combo, and the item's Artists field
				// includes the artist's last name.
				Assert.Equal("Editor", item.ListOfLinkedArtists.GetFieldAsString(0, "Role"));
				Assert.Contains("Woolf", item.GetFieldAsString("Artists"));
			}
		}

		[Fact]
		public void AnISBN10TypedInTheEditorIsSavedWithItsISBN13()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Gödel, Escher, Bach");
			list.Refresh();

			using (FormDriver driver = new FormDriver(
				form =>
				{
					ISBNControl isbn = FormDriver.Find<ISBNControl>(form, "ISBN");
					// Type focuses the ISBN-10 box and sets its text. Moving the focus to the
					// title box then takes the user out of the ISBN box before saving.
					ItemTests.Type(isbn.ISBN10Control, "0-465-02656-7");
					ItemTests.Field(form, "Title").Control.Focus();
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			using (PrintItem item = new PrintItem(id))
			{
				// Dashes are stripped before comparing. The ISBN-13 follows the ISBN standard:
				// prefix 978 plus the first nine digits gives 978046502656. Weighting those digits
				// 1,3,1,3… sums to 108, and 10 minus (108 mod 10) gives the check digit 2.
				Assert.Equal("0465026567", Helper.StripDashesFromISBN(item.GetFieldAsString("ISBN")));
				Assert.Equal("9780465026562", Helper.StripDashesFromISBN(item.GetFieldAsString("ISBN13")));
			}
		}

		[Fact]
		public void AnISBN13TypedInTheEditorIsSavedWithItsISBN10()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "The Mind's I");
			list.Refresh();
			string saved = null;

			using (FormDriver driver = new FormDriver(form =>
			{
				ISBNControl isbn = FormDriver.Find<ISBNControl>(form, "ISBN");
				// The ISBN-13 is typed into its own box, and saving has to derive the ISBN-10 from
				// it.
				ItemTests.Type(isbn.ISBN13Control, "978-0-465-03091-0");
				// Tab, as the user leaves the box, then Save in the menu
				form.SelectNextControl(isbn.ISBN13Control, true, true, true, true);
				// Save is clicked in the menu, and the stored ISBN-10 is read while the editor is
				// still open.
				ItemTests.ClickCommand(form, "Save", true);
				using (PrintItem item = new PrintItem(id)) saved = item.GetFieldAsString("ISBN");
				ItemTests.ClickCommand(form, "SaveAndClose", false);
			}))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			// The standard conversion drops the 978 prefix and the old check digit, leaving
			// 046503091. Weighting those digits 10 down to 2 sums to 163, 163 mod 11 is 9, and 11
			// − 9 gives the check digit 2.
			Assert.Equal("0465030912", Helper.StripDashesFromISBN(saved));
		}

		[Fact]
		public void LookupValuesPickedInTheEditorAreSavedAndKeptAndAnEmptyLookupShowsNothing()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Les Misérables");
			list.Refresh();
			string country = null;

			using (FormDriver driver = new FormDriver(
				form =>
				{
					// a status picked in its list window, a language picked in its box, two saves
					FormDriver.Click(FormDriver.Find<ComboBoxControl>(form, "Status"), "editButton");
					// ShowField brings the Language field's tab forward, and the combo inside it
					// gets the focus before the pick.
					ComboBox language = ((ComboBoxControl)ItemTests.ShowField(form, "Language")).Control;
					language.Focus();
					language.SelectedIndex = language.FindStringExact("French");
					// Saving twice checks that the second save keeps the values the first one
					// stored.
					ItemTests.ClickCommand(form, "Save", true);
					ItemTests.ClickCommand(form, "Save", true);
					// Country of publication is never set, so its combo must show empty text.
					country = FormDriver.Find<ComboBoxControl>(form, "CountryOfPublication").Text;
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				codes =>
				{
					// The codes window's list box is set to the wanted entry. Its private
					// double-click handler is then called directly, as a user's double-click on
					// the entry would trigger it.
					ListBox box = FormDriver.Find<ListBox>(codes, "codeListBox");
					box.SelectedIndex = box.FindStringExact("On order");
					FormDriver.Invoke(codes, "codeListBox_DoubleClick", codes, EventArgs.Empty);
				}))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			using (PrintItem item = new PrintItem(id))
			using (Code status = new Code(item.GetFieldAsInt("StatusID")))
			using (Code language = new Code(item.GetFieldAsInt("LanguageID")))
			{
				// Both picked lookups are stored as code IDs on the item, and their descriptions
				// must match what was picked.
				Assert.Equal("On order", status.GetFieldAsString("Description"));
				Assert.Equal("French", language.GetFieldAsString("Description"));
			}
			Assert.Equal("", country);
		}

		[Fact]
		public void ALanguagePickedFromItsListIsSavedAndShownWhereverTheFocusIs()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Germinal");
			list.Refresh();
			string shown = null;

			using (FormDriver driver = new FormDriver(form =>
			{
				// picked in the list as Mono's list picks on a click, while the title box holds
				// the focus, then File > Save
				ComboBox language = ((ComboBoxControl)ItemTests.ShowField(form, "Language")).Control;
				// The title box holds the focus while the language changes, so the combo is not
				// the focused control when the pick happens.
				ItemTests.Field(form, "Title").Control.Focus();
				language.SelectedIndex = language.FindStringExact("French");
				// In WinForms, setting SelectedIndex in code does not raise
				// SelectionChangeCommitted, so the protected raiser is invoked to stand for the
				// user's pick.
				ItemTests.Raise(language, "OnSelectionChangeCommitted", EventArgs.Empty);
				ItemTests.ClickCommand(form, "Save", true);
				// The combo must still show the picked language after Save.
				shown = language.Text;
				ItemTests.ClickCommand(form, "SaveAndClose", false);
			}))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			using (PrintItem item = new PrintItem(id))
			using (Code language = new Code(item.GetFieldAsInt("LanguageID")))
				Assert.Equal("French", language.GetFieldAsString("Description"));
			Assert.Equal("French", shown);
		}

		[Fact]
		public void ASeriesPickedForANewMovieIsShownAndSaved()
		{
			// The series exists before the editor opens, so the series list window can offer it.
			int seriesID = Series.GetOrAddSeries("The Apu Trilogy", new Media(Media.MediaTypes.MOVIE));
			string shown = null;

			// Picker, then the movie editor, then the series window that opens from the series
			// field's edit button, then Yes to the save question.
			using (FormDriver driver = new FormDriver(
				form => ItemTests.Pick(form, new Media(Media.MediaTypes.MOVIE).CustomName),
				form =>
				{
					// a title typed first, a series picked in its list window, then another tab and File > Close
					ItemTests.Type(ItemTests.Field(form, "Title").Control, "Pather Panchali");
					ComboBoxControl series = (ComboBoxControl)ItemTests.ShowField(form, "NameOfSeries");
					FormDriver.Click(series, "editButton");
					shown = series.Control.Text;
					ItemTests.ShowField(form, "Publisher");
					// ShowField on Publisher changes tabs again before Save and Close is clicked
					// in the menu this time.
					ItemTests.ClickCommand(form, "SaveAndClose", true);
				},
				dialog =>
				{
					ListBox box = FormDriver.Find<ListBox>(dialog, "seriesListBox");
					box.SelectedIndex = box.FindStringExact("The Apu Trilogy");
					FormDriver.Invoke(dialog, "seriesListBox_DoubleClick", dialog, EventArgs.Empty);
				},
				FormDriver.Answer(DialogResult.Yes)))
			{
				list.Add();
				Assert.Equal(0, driver.Pending);
			}

			// The new movie is the selected row, and its stored SeriesID must be the series made
			// at the start.
			using (MovieItem item = new MovieItem(list.SelectedRowID))
				Assert.Equal(seriesID, item.GetFieldAsInt("SeriesID"));
			Assert.Equal("The Apu Trilogy", shown);
		}

		[Fact]
		public void SaveAndCloseWithABlankTitleKeepsTheEditorOpenWithWhatWasTyped()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Moanin'");
			list.Refresh();
			bool open = false;
			string summary = null;

			using (FormDriver driver = new FormDriver(
				form =>
				{
					// The summary is typed on its tab first, then the title is cleared.
					ItemTests.Type(((TextBoxControl)ItemTests.ShowField(form, "Summary")).Control, "Recorded in 1958.");
					// An empty title makes the first Save and Close fail, so the editor stays
					// open.
					ItemTests.Type(ItemTests.Field(form, "Title").Control, "");
					ItemTests.ClickCommand(form, "SaveAndClose", false);
					// Checked right after the refused save: the editor is still visible and still
					// holds the typed summary.
					open = form.Visible;
					summary = ItemTests.Field(form, "Summary").Text;
					// The title is restored so the second Save and Close succeeds.
					ItemTests.Type(ItemTests.Field(form, "Title").Control, "Moanin'");
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				FormDriver.Answer(DialogResult.Yes),
				FormDriver.Answer(DialogResult.OK),
				FormDriver.Answer(DialogResult.Yes)))
			{
				// After Yes, an OK-only message appears, then Yes again for the second save.
				// Seen[2], the third window, is the blank-title message.
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
				Assert.Contains("Title: Field cannot be blank", driver.Seen[2]);
			}

			Assert.True(open);
			Assert.Equal("Recorded in 1958.", summary);
			using (MusicItem item = new MusicItem(id))
				Assert.Equal("Recorded in 1958.", item.GetFieldAsString("Summary"));
		}

		[Fact]
		public void ASubItemAddedInTheEditorIsListedUnderItsItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MUSIC, "The Complete Sessions");
			list.Refresh();

			using (FormDriver driver = new FormDriver(
				form =>
				{
					// The SubItems field's addButton opens the sub-item's editor, the next
					// handler. The parent editor's own save then needs two Yes answers.
					FormDriver.Click(ItemTests.ShowField(form, "SubItems"), "addButton");
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				subItem =>
				{
					ItemTests.Field(subItem, "Title").Text = "Disc 1";
					ItemTests.ClickCommand(subItem, "SaveAndClose", false);
				},
				FormDriver.Answer(DialogResult.Yes),
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			using (CollectionSubItemList subItems = new CollectionSubItemList(id))
			{
				Assert.Equal(1, subItems.Count);
				int subItem = subItems.GetFieldAsInt(0, "ID");
				Assert.Equal("Disc 1", ItemTests.Title(subItem));
				Assert.True(CollectionItem.IsSubItem(subItem));
				Assert.Equal(id, CollectionItem.GetParentID(subItem));
				Assert.Equal(new[] { id }, ItemTests.IDs(list));
				// The list shows only the parent as a top-level row. The parent's child rows hold
				// exactly the sub-item, read by its ID.
				Assert.Equal(new[] { subItem }, ItemTests.Grid(list).GetRow(0).GetChildRows().Select(r => (int)((System.Data.DataRowView)r.DataRow)["ID"]));
			}
		}

		[Fact]
		public void ATrackAddedToTheContentsIsSavedWithTheItem()
		{
			// an item before it, so that the item's ID is not the track's
			ItemTests.NewItem(Media.MediaTypes.MUSIC, "Ballads");
			int id = ItemTests.NewItem(Media.MediaTypes.MUSIC, "A Love Supreme");
			list.Refresh();

			using (FormDriver driver = new FormDriver(
				form =>
				{
					// The Contents field's addButton opens the track's dialog, the next handler.
					// OKButton closes that dialog, and two Yes answers follow for the editor.
					FormDriver.Click(ItemTests.ShowField(form, "Contents"), "addButton");
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				track =>
				{
					FormDriver.Type(track, "titleTextBox", "Acknowledgement");
					// The artists tab is selected so its quick entry can be reached before the
					// artist's name is typed and inserted.
					FormDriver.Find<TabControl>(track, "contentTab").SelectedTab = FormDriver.Find<TabPage>(track, "artistsTabPage");
					Control artists = FormDriver.Find<ArtistListForItemControl>(track, "artistListForItemControl");
					FormDriver.Type(artists, "artistNameTextBox", "John Coltrane");
					FormDriver.Click(artists, "insertButton");
					FormDriver.Click(track, "OKButton");
				},
				FormDriver.Answer(DialogResult.Yes),
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			// the track's artist links, as the track's editor lists them when it opens it again
			using (CollectionItemContentList tracks = new CollectionItemContentList(id, new Media(Media.MediaTypes.MUSIC)))
			using (ArtistLinkList artists = new ArtistLinkList(tracks.GetFieldAsInt(0, "ID"), ArtistLink.ArtistTypes.CollectionItemContent))
			{
				Assert.Equal(1, tracks.Count);
				Assert.Equal("Acknowledgement", tracks.GetFieldAsString(0, "Title"));
				Assert.Equal(1, artists.Count);
				// The artist was typed as a full name, and the link's LastName column holds only
				// the last name.
				Assert.Equal("Coltrane", artists.GetFieldAsString(0, "LastName"));
			}
		}

		[Fact]
		public void AChaptersTypedTypeAndTypedRatingAreSavedWithIt()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Dubliners");
			list.Refresh();

			using (FormDriver driver = new FormDriver(
				form =>
				{
					FormDriver.Click(ItemTests.ShowField(form, "Contents"), "addButton");
					ItemTests.ClickCommand(form, "SaveAndClose", false);
				},
				chapter =>
				{
					// The chapter's title, type and rating are filled in its dialog before OK.
					FormDriver.Type(chapter, "titleTextBox", "The Dead");
					// the name of a listed type typed into the edit box of Mono's combo, and a
					// rating typed into the number box
					ItemTests.Type(FormDriver.Get<TextBox>(FormDriver.Find<ComboBoxControl>(chapter, "typeComboBoxControl").Control, "textbox_ctrl"), "Short story");
					ItemTests.Type(FormDriver.Get<TextBox>(FormDriver.Find<NumericUpDown>(chapter, "spinEditor"), "txtView"), "4");
					FormDriver.Click(chapter, "OKButton");
				},
				FormDriver.Answer(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				Assert.Equal(0, driver.Pending);
			}

			using (CollectionItemContentList chapters = new CollectionItemContentList(id, new Media(Media.MediaTypes.PRINT)))
			using (Code type = new Code(chapters.GetFieldAsInt(0, "ContentTypeID")))
			{
				Assert.Equal("Short story", type.GetFieldAsString("Description"));
				// The rating is stored as a decimal, and the type as a content-type code whose
				// description matches the typed name.
				Assert.Equal(4m, chapters.GetFieldAsDecimal(0, "Rating"));
			}
		}
	}

	/// <summary>
	/// The program's state and the user's actions that the item and list-pane tests share.
	/// </summary>
	internal static class ItemTests
	{
		/// <summary>
		/// What the program's start does before its main window opens (ProgramState), with the
		/// shared folder and its Media folder, and the default user signed in again.
		/// </summary>
		internal static void Start()
		{
			// Runs the program's start-up state set-up first. The folder and security steps below
			// depend on it being in place.
			ProgramState.Ensure();
			// Each folder is created only when missing, so this can run before every test. When
			// the saved shared folder does not exist, it is reset to the common settings folder.
			if (!Helper.DoesCommonSettingsFolderExist())
				Helper.CreateCommonSettingsFolder();
			if (!Helper.DoesFolderExist(Setting.User.PathOfSharedFolder))
				Setting.User.PathOfSharedFolder = Helper.GetCommonSettingsFolder();
			if (!Helper.DoesFolderExist(Setting.User.PathOfSharedFolder + "\\Media"))
				Helper.CreateFolder(Setting.User.PathOfSharedFolder + "\\Media");
			// Signs in the default user for the program's security checks.
			Security.Initialize(User.GetDefaultUser());
		}

		/// <summary>
		/// The catalogue list in a shown window of the main window's size, opened as the main
		/// window opens it (with the main window's answer to the view's request to clear all
		/// filters).
		/// </summary>
		internal static CollectionItemList2Control OpenList(Form window)
		{
			// The order follows the main window's. Size, hosting and docking come before Open.
			// ParentForm and the clear-filter handler are set after Open. Show comes last, so the
			// controls the tests drive are created and visible.
			CollectionItemList2Control list = new CollectionItemList2Control();
			window.ClientSize = new System.Drawing.Size(792, 566);
			window.Controls.Add(list);
			list.Dock = DockStyle.Fill;
			list.Open();
			list.ParentForm = window;
			list.CollectionView.OnClearFilterEvent += list.ClearFilters;
			window.Show();
			return list;
		}

		/// <summary>
		/// A new item of the media type, made and saved by its data class as its editor does,
		/// with its title and any further field/value pairs.
		/// </summary>
		internal static int NewItem(string media, string title, params string[] fields)
		{
			// Chooses the data class by media type. Any type other than print or music gets a
			// MovieItem.
			CollectionItem item = media == Media.MediaTypes.PRINT ? new PrintItem(-1, -1, false, -1, null, false)
				: media == Media.MediaTypes.MUSIC ? (CollectionItem)new MusicItem(-1, -1, false, null, false)
				: new MovieItem(-1, -1, false, null, false);
			using (item)
			{
				item.SetFieldValue("Title", title);
				// Extra fields come as name/value pairs. An odd count makes fields[i + 1] read
				// past the end and throw.
				for (int i = 0; i < fields.Length; i += 2)
					item.SetFieldValue(fields[i], fields[i + 1]);
				StringList errors = new StringList();
				// A failed save fails the test, with the save's error list as the message.
				Assert.True(item.Save(ref errors), errors.Text);
				// The ID is read only after a successful save.
				return item.GetIDOfItem();
			}
		}

		/// <summary>
		/// The stored title of an item.
		/// </summary>
		internal static string Title(int id)
		{
			return CollectionItem.GetTitle(id);
		}

		/// <summary>
		/// The media type name of an item; empty when there is no such item.
		/// </summary>
		internal static string MediaOf(int id)
		{
			// Loads the item by ID. Disposing it after reading the name releases it.
			using (CollectionItem item = new CollectionItem(id))
				return item.GetMediaTypeName();
		}

		/// <summary>
		/// The list's grid is the GridEX control named "grid".
		/// </summary>
		internal static GridEX Grid(CollectionItemList2Control list)
		{
			return FormDriver.Find<GridEX>(list, "grid");
		}

		/// <summary>
		/// The item IDs in the rows the list shows, in order.
		/// </summary>
		internal static int[] IDs(CollectionItemList2Control list)
		{
			// Each grid row is backed by a DataRowView, and its ID column gives the item. GetRows
			// gives the rows in display order.
			return Grid(list).GetRows().Select(r => (int)((System.Data.DataRowView)r.DataRow)["ID"]).ToArray();
		}

		internal static void Select(CollectionItemList2Control list, int id)
		{
			// Makes the item's row current. Array.IndexOf gives -1 for an ID the grid does not
			// show.
			Grid(list).Row = Array.IndexOf(IDs(list), id);
		}

		/// <summary>
		/// Double-clicks the item's row, as the user does.
		/// </summary>
		internal static void DoubleClickRow(CollectionItemList2Control list, int id)
		{
			// Select first, so CurrentCellAddress points at the item's row. DataGridView's
			// protected OnCellDoubleClick is then invoked on the grid with that cell, so the grid
			// has to derive from DataGridView.
			GridEX grid = Grid(list);
			Select(list, id);
			typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCellAddress.X, grid.CurrentCellAddress.Y) });
		}

		/// <summary>
		/// Raises the control's event through its protected On... method, as the user's action
		/// (a double-click, a drop) does.
		/// </summary>
		internal static void Raise(Control control, string method, EventArgs e)
		{
			// Finds the protected method whose single parameter is exactly e's runtime type. If
			// nothing matches, GetMethod returns null and the Invoke call throws.
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		/// <summary>
		/// Types the text into the box, as the user does once the box has the focus.
		/// </summary>
		internal static void Type(Control box, string text)
		{
			// The focus comes first, so the box is the focused control when its text changes, as
			// when typing.
			box.Focus();
			box.Text = text;
		}

		/// <summary>
		/// Drops the data on the control, as the user's drag and drop does.
		/// </summary>
		internal static void Drop(Control control, string format, object data)
		{
			// The data object holds the data under the given format. There are no keys and the
			// point is 0,0, and Copy is both allowed and chosen.
			Raise(control, "OnDragDrop", new DragEventArgs(new System.Windows.Forms.DataObject(format, data), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		/// <summary>
		/// Clicks the link label's link, as the user does.
		/// </summary>
		internal static void ClickLink(LinkLabel label)
		{
			// Clicks only the first link of the label, so the label must have at least one.
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
		}

		/// <summary>
		/// The text box of an editor's field (a TextBoxControl named as the field).
		/// </summary>
		internal static TextBoxControl Field(Form form, string name)
		{
			// Fields are found by control name, so the name given must be the field's.
			return FormDriver.Find<TextBoxControl>(form, name);
		}

		/// <summary>
		/// Brings the tab holding the editor's field to the front, as the user does to reach it,
		/// and returns the field.
		/// </summary>
		internal static Control ShowField(Form form, string name)
		{
			// Walks every ancestor of the field. Each tab page on the way is made its tab
			// control's selected page, so nested tabs all come forward.
			Control field = FormDriver.Find<Control>(form, name);
			for (Control parent = field.Parent; parent != null; parent = parent.Parent)
				if (parent is TabPage)
					((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
			return field;
		}

		/// <summary>
		/// Picks the text in the list of a picker window and accepts it.
		/// </summary>
		internal static void Pick(Form form, string text)
		{
			// The picker must contain exactly one list box. The item is chosen by exact text,
			// giving -1 when absent, and the form's AcceptButton, which must be set, is clicked.
			ListBox listBox = FormDriver.AllControls(form).OfType<ListBox>().Single();
			listBox.SelectedIndex = listBox.Items.IndexOf(text);
			form.AcceptButton.PerformClick();
		}

		/// <summary>
		/// Clicks the command's instance in the form's menu or on its toolbar, as the user does.
		/// </summary>
		internal static void ClickCommand(Control form, string key, bool inMenu)
		{
			// Searches every tool strip in the form, including nested drop-down items. It matches
			// the item whose Tag is a UICommand with the key, in the menu or on the toolbar as
			// asked. First throws when there is no such item.
			FormDriver.AllControls(form).OfType<ToolStrip>().SelectMany(Items)
				.First(i => i.Tag is UICommand && ((UICommand)i.Tag).Key == key && (i is ToolStripMenuItem) == inMenu)
				.PerformClick();
		}

		/// <summary>
		/// Yields each item before its drop-down children, recursing, so all menu levels are
		/// searched in display order.
		/// </summary>
		private static IEnumerable<ToolStripItem> Items(ToolStrip strip)
		{
			foreach (ToolStripItem item in strip.Items)
			{
				yield return item;
				if (item is ToolStripDropDownItem)
					foreach (ToolStripItem child in Items(((ToolStripDropDownItem)item).DropDown))
						yield return child;
			}
		}
	}
}
