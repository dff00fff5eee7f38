/*
 * The test saves a print item with a title and a picture fetched from the web. It opens the upload
 * form for that item with a hand-built collection, types a summary and a review, and presses Next.
 * Then it reads what the web host stored under DATA/portal/<partition key>: one item record, the
 * picture and the review file, all named by the record's RowKey. Last, it reloads the item from
 * the database to check the key and the portal address kept for it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace LE.Tests
{
	// WelsatroUploadForm uploads an item, its picture and review to the portal's storage service
	// (the web host stand-in) and keeps the item's portal address. Nothing in the program opens the form or
	// signs in, so the collection is given as the portal's sign-in service answers GetCollections for the
	// user "tester".
	[Collection(DatabaseCollection.Name)]
	public class WebPortalTests : IClassFixture<WebHostFixture>
	{
		private readonly WebHostFixture web;

		public WebPortalTests(DatabaseFixture database, WebHostFixture web)
		{
			this.web = web;
			// The database is reset in the constructor, so each test starts from the state that
			// Reset gives.
			database.Reset();
		}

		[Fact]
		public void AnUploadedItemGetsItsPortalAddressAndThePortalKeepsItWithItsPictureAndReview()
		{
			int id;
			using (CollectionItemImportObject import = new CollectionItemImportObject())
			{
				import.Add("TITLE", "Dracula");
				import.Picture = new Picture("http://ecx.images-amazon.com/images/I/0140043098.jpg");
				import.Picture.GetPictureFromWeb();
				// The item constructor and Save report problems in this list, and its Text becomes
				// the assertion message.
				StringList errors = new StringList();
				using (PrintItem item = new PrintItem(import, ref errors))
				{
					Assert.True(item.Save(ref errors), errors.Text);
					id = item.ID;
				}
			}
			// The PartitionKey is both the folder name checked below and the Collection= value in
			// the item's stored address.
			LVAuthenticationService.Collection collection = new LVAuthenticationService.Collection
			{
				PartitionKey = "user-tester", RowKey = "collection", Name = "My collection", UserID = "user-tester", Username = "tester",
			};

			// Answering No declines the offer to open the item's page. The form stays in the test
			// and is checked only through its messages.
			using (FormDriver driver = new FormDriver(dialog => DialogResult.No))
			using (CollectionItem item = new CollectionItemFactory().GetObjectForItem(id))
			using (WelsatroUploadForm form = new WelsatroUploadForm(collection, item))
			{
				form.Show();
				FormDriver.Get<TextBox>(form, "summaryTextBox").Text = "A count comes to England.";
				FormDriver.Get<TextBox>(form, "reviewTextBox").Text = "Told in letters and diaries.";
				FormDriver.Click(form, "nextButton");

				// Seen holds the text of each dialog shown, in order: the plain notice first, then
				// the question that was declined.
				Assert.Equal(new[] { "Upload Complete.", "Upload Complete. Would you like to open this item's page on Librayrville now?" }, driver.Seen);
			}

			string folder = Path.Combine(web.Data, "portal", "user-tester");
			XNamespace tempuri = "http://tempuri.org/";
			// Leaving out the -review.xml files leaves only item records, and Single fails unless
			// there is exactly one.
			XElement kept = Directory.GetFiles(folder, "*.xml").Where(file => !file.EndsWith("-review.xml")).Select(XElement.Load).Single();
			// The test never sets RowKey. It is read back here, and every later file name and
			// address is built from it.
			string rowKey = kept.Element(tempuri + "RowKey").Value;
			Assert.Equal("Dracula", kept.Element(tempuri + "Title").Value);
			Assert.Equal("A count comes to England.", kept.Element(tempuri + "ShortReview").Value);
			Assert.Equal("http://www.service.example/Pictures/user-tester/" + rowKey + ".jpg", kept.Element(tempuri + "CoverImageURL").Value);
			Assert.True(File.Exists(Path.Combine(folder, rowKey + ".jpg")));
			Assert.Equal("Told in letters and diaries.", XElement.Load(Path.Combine(folder, rowKey + "-review.xml")).Element(tempuri + "Details").Value);
			// The item is loaded again so the fields come from what the form saved, not from an
			// object already in memory.
			using (CollectionItem item = new CollectionItemFactory().GetObjectForItem(id))
			{
				Assert.Equal(rowKey, item.GetFieldAsString("LVKey"));
				// LVURL puts the collection's PartitionKey and the record's RowKey into the
				// collections address.
				Assert.Equal("http://www.collections.example/Collections.aspx#&Collection=user-tester&Item=" + rowKey, item.GetFieldAsString("LVURL"));
			}
		}
	}
}
