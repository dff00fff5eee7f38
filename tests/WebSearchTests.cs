using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Jobs I1-I9 (web search and import), through the web search wizard as File > Create New > New From Web opens it.
	[Collection(DatabaseCollection.Name)]
	public class WebSearchTests : IClassFixture<WebHostFixture>
	{
		private readonly DatabaseFixture database;
		private readonly WebHostFixture web;

		public WebSearchTests(DatabaseFixture database, WebHostFixture web)
		{
			this.database = database;
			this.web = web;
			database.Reset();
			Security.Initialize(User.GetDefaultUser());
		}

		[Fact]
		public void AnIsbnLookupAtTheStoreImportsTheBookWithItsFieldsAndPicture()
		{
			EnableSources("Amazon(US)");
			using (FormDriver driver = new FormDriver(dialog => dialog is WebSearchItemImportForm ? Click(dialog, "importButton") : DialogResult.Yes))
			using (WebSearchForm form = new WebSearchForm(new Media("PRINT")))
			{
				form.Show();
				FormDriver.Get<TextBox>(form, "codeTextBox").Text = "0140043012";
				FormDriver.Click(form, "nextButton");
				FormDriver.Click(form, "nextButton");
				FormDriver.Click(form, "nextButton");
				driver.Pump(() => !form.IsSearching);

				WebResultList result = ((WebSearch)FormDriver.Get<WebSearch>(form, "webSearch")).ListOfItemResults.Single();
				Assert.Equal("", result.ListOfErrors.Text);
				Assert.Equal("Pride and Prejudice", result.DisplayName);
				FormDriver.Raise(form, "searchItemDetailGrid_DoubleClick");
				Assert.True(result.HasBeenImported, string.Join(" | ", driver.Seen));
			}

			int id = ItemIDs().Single();
			using (PrintItem item = new PrintItem(id))
			{
				Assert.Equal("Pride and Prejudice", item.GetFieldAsString("Title"));
				Assert.Equal("0140043012", item.GetFieldAsString("ISBN"));
				Assert.Equal("Austen, Jane", item.GetFieldAsString("Artists"));
				Assert.Equal(480, item.GetFieldAsInt("NoOfPages"));
				Assert.True(System.IO.File.Exists(item.GetFilenameForDefaultPicture()), "picture " + item.GetFilenameForDefaultPicture());
			}
		}

		private static int[] ItemIDs()
		{
			StringList errors = new StringList();
			DataTable items = DataObject.OpenQuery("SELECT ID FROM CollectionItem", ref errors);
			Assert.Equal("", errors.Text);
			return items.Rows.Cast<DataRow>().Select(row => (int)row["ID"]).ToArray();
		}

		/// <summary>
		/// Leaves only the named catalogues enabled, as unticking them on the wizard's sources page does,
		/// and points the Library of Congress at yaz-ztest.
		/// </summary>
		private void EnableSources(params string[] names)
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

		private static DialogResult Click(Form dialog, string button)
		{
			FormDriver.Click(dialog, button);
			return DialogResult.None;
		}
	}
}
