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
	// Area B of jobs.md: the main window's catalogue list (CollectionItemList2Control, hosted and
	// opened as mainForm.Initialize does) and the three item editors it opens, driven through the
	// list's commands, its grid and the editors' own command bars.
	[Collection(DatabaseCollection.Name)]
	public class ItemEditorTests : IDisposable
	{
		private readonly Form window;
		private readonly CollectionItemList2Control list;

		public ItemEditorTests(DatabaseFixture database)
		{
			database.Reset();
			ItemTests.Start();
			window = new Form();
			list = ItemTests.OpenList(window);
		}

		public void Dispose()
		{
			window.Dispose();
		}

		[Theory]
		[InlineData(Media.MediaTypes.PRINT, "The Dispossessed", "Dispossessed, The")]
		[InlineData(Media.MediaTypes.MUSIC, "Blue Train", "Blue Train")]
		[InlineData(Media.MediaTypes.MOVIE, "The Third Man", "Third Man, The")]
		public void B4_AnItemAddedThroughItsEditorIsSavedAndSelectedInTheList(string media, string title, string savedTitle)
		{
			ItemTests.NewItem(Media.MediaTypes.PRINT, "Earlier item");
			list.Refresh();

			using (DialogDriver driver = new DialogDriver(
				form => ItemTests.Pick(form, new Media(media).CustomName),
				form => { ItemTests.Field(form, "Title").Text = title; ItemTests.ClickCommand(form, "SaveAndClose", false); },
				DialogDriver.Reply(DialogResult.Yes)))
			{
				list.Add();
				ItemTests.AssertAnswered(driver);
			}

			int id = list.SelectedRowID;
			Assert.Equal(savedTitle, ItemTests.Title(id));
			Assert.Equal(media, ItemTests.MediaOf(id));
			Assert.Equal(2, ItemTests.Grid(list).RowCount);
		}

		[Theory]
		[InlineData(Media.MediaTypes.PRINT)]
		[InlineData(Media.MediaTypes.MUSIC)]
		[InlineData(Media.MediaTypes.MOVIE)]
		public void B6_DoubleClickingARowOpensTheItemInItsEditorWithItsFieldsFilled(string media)
		{
			int id = ItemTests.NewItem(media, "Solaris", "Summary", "A station above an ocean.");
			list.Refresh();
			string title = null, summary = null, caption = null;

			using (DialogDriver driver = new DialogDriver(form =>
			{
				caption = form.Text;
				title = ItemTests.Field(form, "Title").Text;
				summary = ItemTests.Field(form, "Summary").Text;
				ItemTests.ClickCommand(form, "SaveAndClose", false);
			}))
			{
				ItemTests.DoubleClickRow(list, id);
				ItemTests.AssertAnswered(driver);
			}

			Assert.Equal("Solaris", title);
			Assert.Equal("A station above an ocean.", summary);
			Assert.Contains("Solaris", caption);
			Assert.False(CollectionItem.IsLocked(id));
		}

		[Fact]
		public void B7_RemoveDeletesTheSelectedItemAfterAsking()
		{
			int kept = ItemTests.NewItem(Media.MediaTypes.PRINT, "Kept");
			int removed = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Removed");
			list.Refresh();
			ItemTests.Tick(list, removed);

			using (DialogDriver driver = new DialogDriver(DialogDriver.Reply(DialogResult.Yes)))
			{
				list.Remove();
				ItemTests.AssertAnswered(driver);
				Assert.Contains("remove the 1 selected item", driver.Shown[0]);
			}

			Assert.Equal(new[] { kept }, ItemTests.IDs(list));
			Assert.Equal("", ItemTests.MediaOf(removed));
		}

		[Fact]
		public void B2_RefreshShowsItemsAddedSinceTheListWasOpened()
		{
			Assert.Empty(ItemTests.IDs(list));
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Stalker");

			list.Refresh();

			Assert.Equal(new[] { id }, ItemTests.IDs(list));
		}

		[Fact]
		public void B10_ForwardOnTheToolbarAndBackInTheMenuStepThroughTheListInItsEditor()
		{
			int first = ItemTests.NewItem(Media.MediaTypes.PRINT, "Alpha");
			int second = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Beta");
			list.Refresh();
			List<string> opened = new List<string>();
			Action<Form, string, bool> step = (form, key, inMenu) =>
			{
				opened.Add(ItemTests.Field(form, "Title").Text);
				ItemTests.ClickCommand(form, key, inMenu);
			};

			using (DialogDriver driver = new DialogDriver(
				form => step(form, "Forward", false),
				form => step(form, "Back", true),
				form => step(form, "SaveAndClose", false)))
			{
				ItemTests.DoubleClickRow(list, first);
				ItemTests.AssertAnswered(driver);
			}

			Assert.Equal(new[] { "Alpha", "Beta", "Alpha" }, opened);
			Assert.Equal(first, list.SelectedRowID);
			Assert.Equal(new[] { first, second }, ItemTests.IDs(list));
		}

		[Fact]
		public void B11_RemoveInTheEditorDeletesTheItemOnceConfirmed()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.MOVIE, "Mirror");
			list.Refresh();

			using (DialogDriver driver = new DialogDriver(
				form => ItemTests.ClickCommand(form, "Remove", true),
				DialogDriver.Reply(DialogResult.Yes),
				// Mono enables the editor again as the question closes and so refreshes its lists,
				// which then count as changes to save.
				DialogDriver.Reply(DialogResult.No)))
			{
				ItemTests.DoubleClickRow(list, id);
				ItemTests.AssertAnswered(driver);
			}

			Assert.Empty(ItemTests.IDs(list));
			Assert.Equal("", ItemTests.MediaOf(id));
		}

		[Fact]
		public void B12_CopyInTheEditorMakesANewItemFromThisOne()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Roadside Picnic", "Summary", "The Zone.");
			list.Refresh();
			string copiedSummary = null;

			using (DialogDriver driver = new DialogDriver(
				form => ItemTests.ClickCommand(form, "Copy", true),
				DialogDriver.Reply(DialogResult.Yes),
				copy => { copiedSummary = ItemTests.Field(copy, "Summary").Text; ItemTests.ClickCommand(copy, "SaveAndClose", false); },
				form => ItemTests.ClickCommand(form, "SaveAndClose", false),
				DialogDriver.Reply(DialogResult.Yes)))
			{
				ItemTests.DoubleClickRow(list, id);
				ItemTests.AssertAnswered(driver);
			}

			int[] ids = ItemTests.IDs(list);
			Assert.Equal(2, ids.Length);
			int copyID = ids.Single(i => i != id);
			Assert.Equal("Roadside Picnic", ItemTests.Title(copyID));
			Assert.Equal("The Zone.", copiedSummary);
		}
	}

	/// <summary>
	/// The program's state and the user's actions that the item and list-pane tests share.
	/// </summary>
	internal static class ItemTests
	{
		/// <summary>
		/// What the program's start does before its main window opens: the settings folders, the
		/// shared Media folder and the default user's role.
		/// </summary>
		internal static void Start()
		{
			if (!Helper.DoesPersonalSettingsFolderExist())
				Helper.CreatePersonalSettingsFolder();
			if (!Helper.DoesCommonSettingsFolderExist())
				Helper.CreateCommonSettingsFolder();
			if (!Helper.DoesFolderExist(Setting.User.PathOfSharedFolder))
				Setting.User.PathOfSharedFolder = Helper.GetCommonSettingsFolder();
			if (!Helper.DoesFolderExist(Setting.User.PathOfSharedFolder + "\\Media"))
				Helper.CreateFolder(Setting.User.PathOfSharedFolder + "\\Media");
			Security.Initialize(User.GetDefaultUser());
		}

		/// <summary>
		/// The catalogue list in a shown window, opened as the main window opens it.
		/// </summary>
		internal static CollectionItemList2Control OpenList(Form window)
		{
			CollectionItemList2Control list = new CollectionItemList2Control();
			window.Controls.Add(list);
			list.Dock = DockStyle.Fill;
			list.Open();
			list.ParentForm = window;
			window.Show();
			return list;
		}

		/// <summary>
		/// A new item of the media type, made and saved by its data class as its editor does,
		/// with its title and any further field/value pairs.
		/// </summary>
		internal static int NewItem(string media, string title, params string[] fields)
		{
			CollectionItem item = media == Media.MediaTypes.PRINT ? new PrintItem(-1, -1, false, -1, null, false)
				: media == Media.MediaTypes.MUSIC ? (CollectionItem)new MusicItem(-1, -1, false, null, false)
				: new MovieItem(-1, -1, false, null, false);
			using (item)
			{
				item.SetFieldValue("Title", title);
				for (int i = 0; i < fields.Length; i += 2)
					item.SetFieldValue(fields[i], fields[i + 1]);
				StringList errors = new StringList();
				Assert.True(item.Save(ref errors), errors.Text);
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
			using (CollectionItem item = new CollectionItem(id))
				return item.GetMediaTypeName();
		}

		internal static GridEX Grid(CollectionItemList2Control list)
		{
			return (GridEX)list.Controls.Find("grid", true).Single();
		}

		/// <summary>
		/// The item IDs in the rows the list shows, in order.
		/// </summary>
		internal static int[] IDs(CollectionItemList2Control list)
		{
			return Grid(list).GetRows().Select(r => (int)((System.Data.DataRowView)r.DataRow)["ID"]).ToArray();
		}

		internal static void Select(CollectionItemList2Control list, int id)
		{
			Grid(list).Row = Array.IndexOf(IDs(list), id);
		}

		/// <summary>
		/// Ticks the check box of the item's row.
		/// </summary>
		internal static void Tick(CollectionItemList2Control list, int id)
		{
			Grid(list).GetRow(Array.IndexOf(IDs(list), id)).IsChecked = true;
		}

		/// <summary>
		/// Double-clicks the item's row, as the user does.
		/// </summary>
		internal static void DoubleClickRow(CollectionItemList2Control list, int id)
		{
			GridEX grid = Grid(list);
			Select(list, id);
			typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCellAddress.X, grid.CurrentCellAddress.Y) });
		}

		/// <summary>
		/// The text box of an editor's field (a TextBoxControl named as the field).
		/// </summary>
		internal static TextBoxControl Field(Form form, string name)
		{
			return (TextBoxControl)form.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Picks the text in the list of a picker window and accepts it.
		/// </summary>
		internal static void Pick(Form form, string text)
		{
			ListBox listBox = AllControls(form).OfType<ListBox>().Single();
			listBox.SelectedIndex = listBox.Items.IndexOf(text);
			form.AcceptButton.PerformClick();
		}

		/// <summary>
		/// Clicks the command's instance in the form's menu or on its toolbar, as the user does.
		/// </summary>
		internal static void ClickCommand(Control form, string key, bool inMenu)
		{
			AllControls(form).OfType<ToolStrip>().SelectMany(Items)
				.First(i => i.Tag is UICommand && ((UICommand)i.Tag).Key == key && (i is ToolStripMenuItem) == inMenu)
				.PerformClick();
		}

		internal static void AssertAnswered(DialogDriver driver)
		{
			Assert.True(driver.Unanswered.Count == 0, string.Join(" | ", driver.Unanswered));
			Assert.True(driver.IsDone, "Windows shown: " + string.Join(" | ", driver.Shown));
		}

		internal static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				yield return control;
				foreach (Control child in AllControls(control))
					yield return child;
			}
		}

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
