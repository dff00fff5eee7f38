using System;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// The item editors commit their bound fields through UI.UpdateBoundControl before they save:
	// the text still in the field that has the focus must reach the item, as on Windows.
	[Collection(DatabaseCollection.Name)]
	public class BindingTests : IDisposable
	{
		private readonly Form window;
		private readonly CollectionItemList2Control list;

		public BindingTests(DatabaseFixture database)
		{
			ItemTests.Start();
			window = new Form();
			list = ItemTests.OpenList(window);
		}

		public void Dispose()
		{
			window.Dispose();
		}

		[Fact]
		public void B10_ATitleTypedAndSavedFromTheMenuWithoutLeavingTheFieldIsSaved()
		{
			int id = ItemTests.NewItem(Media.MediaTypes.PRINT, "Draft");
			list.Refresh();
			string saved = null;
			bool focused = false;

			using (DialogDriver driver = new DialogDriver(form =>
			{
				TextBoxControl title = ItemTests.Field(form, "Title");
				ItemTests.Type(title.Control, "Final");
				ItemTests.ClickCommand(form, "Save", true);
				focused = title.Control.Focused;
				using (PrintItem item = new PrintItem(id)) saved = item.GetFieldAsString("Title");
				ItemTests.ClickCommand(form, "SaveAndClose", false);
			}))
			{
				ItemTests.DoubleClickRow(list, id);
				ItemTests.AssertAnswered(driver);
			}

			Assert.True(focused);
			Assert.Equal("Final", saved);
		}
	}
}
