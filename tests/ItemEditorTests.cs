using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Xunit;

namespace LE.Tests
{
	// Area B of jobs.md: the catalogue list of the main window and the three item editors, driven
	// through the list's commands and the editors' own command bars.
	[Collection(DatabaseCollection.Name)]
	public class ItemEditorTests
	{
		private readonly DatabaseFixture database;

		public ItemEditorTests(DatabaseFixture database)
		{
			this.database = database;
			Start();
		}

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

		[Fact]
		public void B4_AddingAPrintItemThroughTheListSavesWhatTheEditorWasGiven()
		{
			using (Form window = new Form())
			using (CollectionItemList2Control list = new CollectionItemList2Control())
			{
				window.Controls.Add(list);
				list.Dock = DockStyle.Fill;
				list.Open();
				list.ParentForm = window;
				window.Show();

				using (DialogDriver driver = new DialogDriver(
					form => Pick(form, new Media("PRINT").CustomName),
					form => { ((TextBoxControl)form.Controls.Find("Title", true)[0]).Text = "The Left Hand of Darkness"; ClickCommand(form, "SaveAndClose", false); },
					DialogDriver.Reply(DialogResult.Yes)))
				{
					list.Add();
					Assert.Empty(driver.Unanswered);
					Assert.True(driver.IsDone, string.Join("\n", driver.Shown));
				}
				int id = list.SelectedRowID;
				Assert.NotEqual(-1, id);
				using (PrintItem item = new PrintItem(id))
					Assert.Equal("Left Hand of Darkness, The", item.GetFieldAsString("Title"));
			}
		}

		/// <summary>
		/// Picks the text in the list of a picker window and accepts it.
		/// </summary>
		private static void Pick(Form form, string text)
		{
			ListBox list = AllControls(form).OfType<ListBox>().Single();
			list.SelectedIndex = list.Items.IndexOf(text);
			form.AcceptButton.PerformClick();
		}

		/// <summary>
		/// Clicks the command's instance on the form's toolbar or in its menu, as the user does.
		/// </summary>
		private static void ClickCommand(Control form, string key, bool inMenu)
		{
			ToolStripItem item = AllControls(form).OfType<ToolStrip>().SelectMany(Items)
				.First(i => i.Tag is UICommand && ((UICommand)i.Tag).Key == key && (i is ToolStripMenuItem) == inMenu);
			item.PerformClick();
		}

		private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				yield return control;
				foreach (Control child in AllControls(control))
					yield return child;
			}
		}

		private static System.Collections.Generic.IEnumerable<ToolStripItem> Items(ToolStrip strip)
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
