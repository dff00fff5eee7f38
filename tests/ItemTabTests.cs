/*
 * Each test opens a collection item's editor as the list's double-click does and works one field
 * or tab while a FormDriver answers every modal dialog through the test's callback. It then saves
 * and closes the editor and reads the stored values back through the data classes. Edit ties these
 * steps together, and Answered marks a dialog as already handled so Edit's Yes fallback is
 * skipped. The design tests wrap Edit in KeepingTheTemplate so the media type's editor template
 * file ends up as it was before the test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// The item editors' lookup fields and tabs (series, characters, keywords, awards,
	// reviews, extras, audio tracks, subtitles, usage history, subscriptions), each driven as the user
	// does in the editor that the list's double-click opens (CollectionItemFactory.GetFormForItem), its
	// dialogs answered through FormDriver, and the result read back through the program's data classes.
	[Collection(DatabaseCollection.Name)]
	public class ItemTabTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts from a reset database,
		/// with ItemTests.Start run after the reset.
		/// </summary>
		public ItemTabTests(DatabaseFixture database)
		{
			database.Reset();
			ItemTests.Start();
		}

		[Fact]
		public void ASeriesAddedThroughTheSeriesFieldsListIsSetOnTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "A Wizard of Earthsea");

			// The add click is expected to bring up SeriesDetailForm, which the next branch fills
			// in. Invoking the double-click handler afterwards picks the new series in the list.
			Edit(id, dialog =>
			{
				if (dialog is SeriesListForm)
					return Answered(() => { FormDriver.Click(dialog, "addButton"); FormDriver.Invoke(dialog, "seriesListBox_DoubleClick", dialog, EventArgs.Empty); });
				if (dialog is SeriesDetailForm)
					return Answered(() => { FormDriver.Type(dialog, "seriesNameTextBox", "Earthsea Cycle"); FormDriver.Click(dialog, "OKButton"); });
				// Any other dialog, such as a question from the program, gets null here, which
				// Edit turns into Yes.
				return null;
			}, form => FormDriver.Click(ItemTests.ShowField(form, "NameOfSeries"), "editButton"));

			// The series is read through the SeriesID stored on the item, so the test proves the
			// link as well as the name.
			using (PrintItem item = new PrintItem(id))
			using (Series series = new Series(item.GetFieldAsInt("SeriesID")))
				Assert.Equal("Earthsea Cycle", series.GetFieldAsString("Name"));
		}

		[Fact]
		public void ACharacterAddedInTheCharactersTabIsLinkedToTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "The Tombs of Atuan");

			Edit(id, dialog =>
			{
				if (dialog is CharacterListForm)
					return Answered(() => { FormDriver.Click(dialog, "addButton"); FormDriver.Invoke(dialog, "characterListBox_DoubleClick", dialog, EventArgs.Empty); });
				if (dialog is CharacterDetailForm)
					return Answered(() => { FormDriver.Type(dialog, "lastNameTextBox", "Tenar"); FormDriver.Click(dialog, "OKButton"); });
				return null;
			}, form => FormDriver.Click(ItemTests.ShowField(form, "Characters"), "addButton"));

			// Only one character is added, so row 0 is the new link.
			using (CharacterLinkList characters = new CharacterLinkList(id, CharacterLink.CharacterTypes.CollectionItem))
				Assert.Equal("Tenar", characters.GetFieldAsString(0, "LastName"));
		}

		[Fact]
		public void AKeywordAddedInTheKeywordListIsLinkedAndWrittenIntoTheKeywordsField()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "The Farthest Shore");

			// The keyword list answers itself: type the word, add it, then close it with Done.
			Edit(id, dialog => dialog is KeywordListForm ? Answered(() =>
			{
				FormDriver.Type(dialog, "newWordTextBox", "dragons");
				FormDriver.Click(dialog, "addButton");
				FormDriver.Click(dialog, "doneButton");
			}) : null, form => FormDriver.Click(ItemTests.ShowField(form, "Keywords"), "browseButton"));

			// Two things are checked: a link row exists and the item's own Keywords text holds the
			// word.
			using (KeywordLinkList keywords = new KeywordLinkList(id, KeywordLink.Types.CollectionItem))
				Assert.Equal(1, keywords.Count);
			using (PrintItem item = new PrintItem(id))
				Assert.Equal("dragons", item.GetFieldAsString("Keywords"));
		}

		[Fact]
		public void AnAwardAddedInTheAwardsTabIsSavedForTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "The Left Hand of Darkness");

			Edit(id, dialog => dialog is AwardDetailForm ? Answered(() =>
			{
				// The award is set through the text of the combo's inner control, not by picking
				// an entry from a list.
				FormDriver.Find<ComboBoxControl>(dialog, "awardComboBoxControl").Control.Text = "Hugo Award";
				FormDriver.Click(dialog, "OKButton");
			}) : null, form => FormDriver.Click(ItemTests.ShowField(form, "Awards"), "addButton"));

			using (AwardList awards = new AwardList(id, Award.AwardTypes.CollectionItem))
				Assert.Equal("Hugo Award", awards.GetFieldAsString(0, "NameOfAward"));
		}

		[Fact]
		public void AReviewWrittenInTheReviewsTabIsSavedForTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Ascension");

			// The artist is typed first name first and is expected back as "Gleason, Ralph", last
			// name first, in the review's Name column.
			Edit(id, dialog => dialog is ReviewDetailForm ? Answered(() =>
			{
				FormDriver.Type(dialog, "detailsTextBox", "Forty minutes of collective improvisation.");
				FormDriver.Type(dialog, "artistEditBoxControl", "Ralph Gleason");
				// the third star, clicked on its right half
				ItemTests.Raise(FormDriver.Find<Control>(dialog, "starsPanel"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 44, 8, 0));
				FormDriver.Click(dialog, "OKButton");
			}) : null, form => FormDriver.Click(ItemTests.ShowField(form, "Reviews"), "addButton"));

			using (ReviewList reviews = new ReviewList(id))
			{
				Assert.Equal("Forty minutes of collective improvisation.", reviews.GetFieldAsString(0, "Details"));
				// The star click above must give a whole rating of 3.
				Assert.Equal(3m, reviews.GetFieldAsDecimal(0, "Rating"));
				Assert.Equal("Gleason, Ralph", reviews.GetFieldAsString(0, "Name"));
			}
		}

		[Fact]
		public void AnExtraAddedInTheExtrasTabIsLinkedToTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Treasure Island");

			Edit(id, dialog => dialog is ExtraItemLinkDetailForm ? Answered(() =>
			{
				// the name of a listed extra type, typed into the edit box of Mono's combo
				ItemTests.Type(FormDriver.Get<TextBox>(FormDriver.Find<ComboBoxControl>(dialog, "extraItemComboBoxControl").Control, "textbox_ctrl"), "Map");
				FormDriver.Type(dialog, "descriptionTextBox", "Folded map of the island");
				FormDriver.Click(dialog, "OKButton");
			}) : null, form => FormDriver.Click(ItemTests.ShowField(form, "Extras"), "addButton"));

			using (ExtraItemLinkList extras = new ExtraItemLinkList(id))
			{
				// The typed "Map" must be saved as the extra's Item text, so it has to match a
				// listed extra type.
				Assert.Equal("Map", extras.GetFieldAsString(0, "Item"));
				Assert.Equal("Folded map of the island", extras.GetFieldAsString(0, "Description"));
			}
		}

		[Fact]
		public void AnArtistLinkedThroughTheLinkFormIsSavedAtItsPlaceInTheList()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Invisible Cities");

			Edit(id, dialog => dialog is ArtistLinkDetailForm ? Answered(() =>
			{
				FormDriver.Type(dialog, "artistNameTextBox", "Italo Calvino");
				// The place typed into indexTextBox comes back as IndexInList.
				FormDriver.Type(dialog, "indexTextBox", "1");
				FormDriver.Click(dialog, "OKButton");
			}) : null, form => FormDriver.Click(ItemTests.ShowField(form, "Artists"), "addButton"));

			using (ArtistLinkList links = new ArtistLinkList(id, ArtistLink.ArtistTypes.CollectionItem))
			{
				Assert.Equal(1, links.Count);
				Assert.Equal(1, links.GetFieldAsInt(0, "IndexInList"));
			}
		}

		[Fact]
		public void AnArtistDraggedDownTheListTakesThePlaceDroppedOnAndTheOthersMoveUp()
		{
			// Three links are saved with places 1 to 3: Cedar 1, Alder 2, Birch 3. Moving Cedar to
			// the end should give Alder 1, Birch 2, Cedar 3.
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "The Baron in the Trees");
			// listed by their places, which are not the order of their names
			string[] names = { "Cy Cedar", "Ann Alder", "Ben Birch" };
			for (int index = 0; index < names.Length; index++)
				using (ArtistLink link = new ArtistLink(Artist.GetOrAddArtist(names[index], "Author", new Media(Media.MediaTypes.PRINT)), id, -1, ArtistLink.ArtistTypes.CollectionItem))
				{
					// Places start at 1, so index 0 is saved as place 1.
					link.SetFieldValue("IndexInList", index + 1);
					StringList errors = new StringList();
					Assert.True(link.Save(ref errors), errors.Text);
				}

			Edit(id, dialog => null, form =>
			{
				// No dialog is expected, so the answer function always returns null.
				Control artists = ItemTests.ShowField(form, "Artists");
				Janus.Windows.GridEX.GridEX grid = FormDriver.Find<Janus.Windows.GridEX.GridEX>(artists, "artistListGrid");
				// the first row dropped below the last row, where it stays, then on the last
				System.Drawing.Rectangle last = grid.GetRowDisplayRectangle(2, true);
				foreach (int y in new[] { last.Bottom + 2, last.Y + last.Height / 2 })
				{
					// DragEventArgs carries screen coordinates, so the grid-relative point is
					// converted before it is raised.
					System.Drawing.Point drop = grid.PointToScreen(new System.Drawing.Point(last.X + 10, y));
					// The dragged data is row 0's DataRow, which is the first-placed artist,
					// Cedar.
					ItemTests.Raise(grid, "OnDragDrop", new DragEventArgs(new System.Windows.Forms.DataObject(grid.GetRow(0).DataRow),
						0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
				}
			});

			using (ArtistLinkList links = new ArtistLinkList(id, ArtistLink.ArtistTypes.CollectionItem))
			{
				// The map is keyed by last name, so every test artist needs a different last name
				// or ToDictionary throws.
				var places = Enumerable.Range(0, links.Count).ToDictionary(row => links.GetFieldAsString(row, "LastName"), row => links.GetFieldAsInt(row, "IndexInList"));
				Assert.Equal(new[] { 1, 2, 3 }, new[] { places["Alder"], places["Birch"], places["Cedar"] });
			}
		}

		[Fact]
		public void ADocumentChosenWithTheBrowseButtonOfItsLinkFormIsLinkedToTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Contempt");
			// A real file is written so the file dialog has something to open. The file is removed
			// at the end of the test.
			string script = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "script.txt");
			System.IO.File.WriteAllText(script, "Scene one.");

			Edit(id, dialog =>
			{
				if (dialog is DocumentLinkDetailForm)
					return Answered(() => { FormDriver.Click(FormDriver.Find<Control>(dialog, "documentBrowseControl"), "browseButton"); FormDriver.Click(dialog, "OKButton"); });
				// Mono's file dialog is recognised by its title only.
				if (dialog.Text == "Open")
					return Answered(() =>
					{
						// Mono's file dialog: its file name box, then its Open button
						FormDriver.AllControls(dialog).OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.Text == "").Text = script;
						FormDriver.AllControls(dialog).OfType<Button>().Single(button => button.Text == "Open").PerformClick();
					});
				// The copy question that follows the file choice is answered with OK.
				if (dialog is DocumentLinkCopyQueryForm)
					return Answered(() => FormDriver.Click(dialog, "OKButton"));
				return null;
			}, form => FormDriver.Click(ItemTests.ShowField(form, "Documents"), "addButton"));

			using (DocumentLinkList documents = new DocumentLinkList(id, DocumentLink.DocumentTypes.CollectionItem))
			{
				Assert.Equal(1, documents.Count);
				// Only the file stem's ending is checked, so a prefix or a changed extension still
				// passes.
				Assert.EndsWith("script", System.IO.Path.GetFileNameWithoutExtension(documents.GetFieldAsString(0, "DocumentName")));
			}
			System.IO.File.Delete(script);
		}

		[Fact]
		public void AnAudioTrackAndASubtitleLanguageAddedToAMovieAreLinkedToIt()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Le Samourai");
			// The lambda captures this variable. Changing it between the two add clicks makes the
			// same CodeDetailForm branch type the audio format first and the language second.
			string code = "Dolby Digital 5.1";

			Edit(id, dialog =>
			{
				if (dialog is CodeListForm)
					return Answered(() => { FormDriver.Click(dialog, "addButton"); FormDriver.Invoke(dialog, "codeListBox_DoubleClick", dialog, EventArgs.Empty); });
				if (dialog is CodeDetailForm)
					return Answered(() => { FormDriver.Type(dialog, "descriptionTextBox", code); FormDriver.Click(dialog, "OKButton"); });
				return null;
			}, form =>
			{
				FormDriver.Click(ItemTests.ShowField(form, "AudioTracks"), "addButton");
				code = "French";
				FormDriver.Click(ItemTests.ShowField(form, "SubTitles"), "addButton");
			});

			using (AudioTrackLinkList tracks = new AudioTrackLinkList(id))
				Assert.Equal("Dolby Digital 5.1", tracks.GetFieldAsString(0, "Format"));
			using (SubTitleLanguageLinkList languages = new SubTitleLanguageLinkList(id))
				Assert.Equal("French", languages.GetFieldAsString(0, "Language"));
		}

		[Fact]
		public void AViewingAddedToTheUsageHistoryIsSavedForTheItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Pierrot le Fou");

			Edit(id, dialog =>
			{
				if (dialog is CollectionItemUsageListForm)
					return Answered(() => { FormDriver.Click(dialog, "addButton"); FormDriver.Click(dialog, "doneButton"); });
				if (dialog is CollectionItemUsageDetailForm)
					return Answered(() =>
					{
						// The usage form's date sits in the calendarCombo inside
						// datePickerControl, and Choose ticks it before setting the date.
						Choose(FormDriver.Get<DateTimePicker>(FormDriver.Find<Control>(dialog, "datePickerControl"), "calendarCombo"), new DateTime(2025, 11, 7));
						FormDriver.Type(dialog, "commentTextBox", "Seen at the cinematheque");
						FormDriver.Click(dialog, "OKButton");
					});
				return null;
			}, form => FormDriver.Click(ItemTests.ShowField(form, "LastReadDate"), "browseButton"));

			using (UsageHistoryList usage = new UsageHistoryList(id))
			{
				Assert.Equal("Seen at the cinematheque", usage.GetFieldAsString(0, "Comment"));
				// The stored date text must begin with the year, month and day digits of the
				// chosen date.
				Assert.StartsWith("20251107", usage.GetFieldAsString(0, "Date"));
			}
		}

		[Fact]
		public void ASubscriptionAddedInTheSerialsTabIsSavedForThePeriodical()
		{
			// The item is made with IsSerial set to True so that the editor has the Serials tab
			// with its subscription button.
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "The Paris Review", "IsSerial", "True");

			Edit(id, dialog => dialog is SubscriptionDetailForm ? Answered(() =>
			{
				Choose(FormDriver.Find<DateTimePicker>(dialog, "startDateCalendarCombo"), new DateTime(2026, 1, 1));
				ComboBox frequency = FormDriver.Find<ComboBoxControl>(dialog, "publicationFrequencyComboBoxControl").Control;
				// The combo is focused before its index is set, as it would be when the user picks
				// an entry.
				frequency.Focus();
				frequency.SelectedIndex = 0;
				FormDriver.Find<RadioButton>(dialog, "subscribedByIssuesRadioButton").Checked = true;
				// Typing "4" as the issue count must come back as Issues 4.
				FormDriver.Find<NumericTextBoxControl>(dialog, "issueNumericTextBoxControl").Text = "4";
				FormDriver.Click(dialog, "OKButton");
			}) : null, form => FormDriver.Click(ItemTests.ShowField(form, "Serials"), "addSubscriptionButton"));

			using (SubscriptionList subscriptions = new SubscriptionList(id))
				Assert.Equal(4, subscriptions.GetFieldAsInt(0, "Issues"));
		}

		[Fact]
		public void AFieldMovedWhileDesigningTheEditorIsSavedInItsTemplate()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Tehanu");
			System.Drawing.Point moved = System.Drawing.Point.Empty;
			// Both values are captured inside Edit, because the form is disposed before the
			// assertions run.
			string[] picker = null;
			// the template is written on the first save of a layout; until then the editor builds it from its form
			KeepingTheTemplate(Media.MediaTypes.PRINT, () =>
			{
				Edit(id, dialog => null, form =>
				{
					// The first Design command enters design mode, and the second one, after the
					// drop, leaves it and saves the layout.
					ItemTests.ClickCommand(form, "Design", false);
					ComboBox fields = FormDriver.Get<ComboBox>(FormDriver.Get<EditorFieldDetailForm>(form, "editorFieldDetailForm"), "editorFieldListComboBox");
					picker = fields.Items.Cast<object>().Select(fields.GetItemText).ToArray();
					Control summary = ItemTests.ShowField(form, "Summary");
					// The drop point becomes the field's new top-left corner. For example, a
					// Summary at (100, 200) is dropped at (140, 216) and should be saved as Left
					// 140 and Top 216.
					moved = new System.Drawing.Point(summary.Left + 40, summary.Top + 16);
					System.Drawing.Point drop = summary.Parent.PointToScreen(moved);
					// The drop is raised on the field's parent with the control name as text, as a
					// drag of the field would carry it.
					ItemTests.Raise(summary.Parent, "OnDragDrop", new DragEventArgs(new System.Windows.Forms.DataObject(DataFormats.Text, "Summary"),
						0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));
					ItemTests.ClickCommand(form, "Design", false);
				});

				// The template is read back while KeepingTheTemplate still holds off the restore,
				// so the saved layout is what gets checked.
				using (EditorFieldList fields = new EditorFieldList(Media.MediaTypes.PRINT))
				{
					Assert.True(fields.Open());
					int summary = fields.GetFieldListIndexFromControlName("Summary");
					Assert.Equal(moved, new System.Drawing.Point(fields.GetFieldAsInt(summary, "Left"), fields.GetFieldAsInt(summary, "Top")));
				}
				// The field picker of the properties form must also list Summary.
				Assert.Contains("Summary", picker);
			});
		}

		[Fact]
		public void TheListOfFieldsOpenedWhileDesigningTheMovieEditorClosesWithoutAnError()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Alphaville");
			// closing the editor ends the design and saves its layout
			KeepingTheTemplate(Media.MediaTypes.MOVIE, () =>
				Edit(id, dialog => dialog is FieldListForm ? Answered(() => FormDriver.Click(dialog, "doneButton")) : null, form =>
				{
					ItemTests.ClickCommand(form, "Design", false);
					FormDriver.Click(FormDriver.Get<EditorFieldDetailForm>(form, "editorFieldDetailForm"), "editFieldNamesButton");
				}));
		}

		[Fact]
		public void AFieldPutOnAnotherPageInItsPropertiesMovesThereAndIsSavedOnIt()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Band of Outsiders");
			string[] pages = null;
			string shown = null;
			KeepingTheTemplate(Media.MediaTypes.MOVIE, () =>
			{
				Edit(id, dialog => null, form =>
				{
					ItemTests.ClickCommand(form, "Design", false);
					Control barcode = ItemTests.ShowField(form, "Barcode");
					// A mouse-down on the field in design mode selects it in the properties form.
					ItemTests.Raise(barcode, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 4, 4, 0));
					EditorFieldDetailForm properties = FormDriver.Get<EditorFieldDetailForm>(form, "editorFieldDetailForm");
					FormDriver.Choose(properties, "pageComboBox", "Notes");
					// Setting the combo from code does not raise SelectionChangeCommitted, so the
					// handler is invoked by hand.
					FormDriver.Invoke(properties, "tabComboBox_SelectionChangeCommitted", properties, EventArgs.Empty);
					// The field's parent is the tab page it now sits on, and that page's parent is
					// the TabControl whose page titles are recorded.
					shown = barcode.Parent.Text;
					pages = ((TabControl)barcode.Parent.Parent).TabPages.Cast<TabPage>().Select(page => page.Text).ToArray();
					ItemTests.ClickCommand(form, "Design", false);
				});

				using (EditorFieldList fields = new EditorFieldList(Media.MediaTypes.MOVIE))
				{
					Assert.True(fields.Open());
					// The saved Page value is an index into the recorded page titles, so it must
					// point at "Notes".
					Assert.Equal("Notes", pages[fields.GetFieldAsInt(fields.GetFieldListIndexFromControlName("Barcode"), "Page")]);
				}
			});
			Assert.Equal("Notes", shown);
		}

		[Fact]
		public void TheDiscIDsTypedIntoTheFreeDbFieldAreSavedWithTheMusicItem()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Olé Coltrane");

			Edit(id, dialog => null, form =>
			{
				FreeDbControl ids = (FreeDbControl)ItemTests.ShowField(form, "FreeDbID");
				// The IDs are typed into the two sub-boxes of the FreeDb field and are saved by
				// Save and Close.
				ItemTests.Type(ids.FreeDbIDControl, "7c0a6f09");
				ItemTests.Type(ids.MusicBrainzControl, "5c2f1e8a-3d4b-4f6a-9e0d-2b7c8a1f4e35");
			});

			using (MusicItem item = new MusicItem(id))
			{
				Assert.Equal("7c0a6f09", item.GetFieldAsString("FreeDbID"));
				Assert.Equal("5c2f1e8a-3d4b-4f6a-9e0d-2b7c8a1f4e35", item.GetFieldAsString("MusicBrainzID"));
			}
		}

		/// <summary>
		/// Runs the user's actions and then puts the media type's editor template back as it was, as
		/// ending a design saves the layout into it.
		/// </summary>
		private static void KeepingTheTemplate(string mediaType, Action act)
		{
			// The path is built with backslashes and then turned into forward slashes so it also
			// works on Mono's file system.
			string template = (Helper.GetTemplatesFolder() + "\\" + Helper.GetTemplateFileNameForMediaType(mediaType) + ".xml").Replace('\\', '/');
			// Null means no template existed before, and in that case the finally block deletes
			// the one written by the design.
			string original = System.IO.File.Exists(template) ? System.IO.File.ReadAllText(template) : null;
			try
			{
				act();
			}
			finally
			{
				if (original == null)
					System.IO.File.Delete(template);
				else
					System.IO.File.WriteAllText(template, original);
			}
		}

		/// <summary>
		/// Opens the item in its editor as a double-click on its row does, lets the user act on it, and
		/// saves and closes it; the dialogs that open are answered by the function given, and the
		/// program's questions (those it leaves to FormDriver's default, null) with Yes.
		/// </summary>
		private static void Edit(int id, Func<Form, DialogResult?> answer, Action<CollectionItemForm> act)
		{
			// The driver is disposed after the form, so it stays active while the editor saves and
			// closes.
			using (FormDriver driver = new FormDriver(dialog => answer(dialog) ?? DialogResult.Yes))
			using (CollectionItemForm form = new CollectionItemFactory().GetFormForItem(id))
			{
				form.Show();
				act(form);
				// Save and Close can raise questions of its own, and these reach the same answer
				// function.
				ItemTests.ClickCommand(form, "SaveAndClose", false);
				// The driver keeps processing messages until the editor hides, so the save has
				// finished before the form is disposed.
				driver.Pump(() => !form.Visible);
			}
		}

		/// <summary>
		/// Runs the user's steps in a dialog, which answer it themselves.
		/// </summary>
		private static DialogResult? Answered(Action steps)
		{
			steps();
			// None is not null, so Edit's ?? does not replace it with Yes, and the dialog is left
			// to the steps that answered it.
			return DialogResult.None;
		}

		/// <summary>
		/// Ticks the calendar (where it may be left empty) and picks the date, as the user does once the
		/// calendar has the focus.
		/// </summary>
		private static void Choose(DateTimePicker calendar, DateTime date)
		{
			calendar.Focus();
			// The picker is ticked before its value is set, because an unticked picker that may be
			// left empty holds no date.
			calendar.Checked = true;
			calendar.Value = date;
		}
	}
}
