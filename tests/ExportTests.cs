using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Xunit;

namespace LE.Tests
{
	// Export to a delimited file: File > Export > To File runs the catalogue list's ExportToFile,
	// whose wizard writes the list's items with the fields ticked on its second page.
	[Collection(DatabaseCollection.Name)]
	public class ExportTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), "le-export-" + Guid.NewGuid().ToString("N") + ".txt");

		public ExportTests(DatabaseFixture database)
		{
			database.Reset();
			ItemTests.Start();
			// The fields of the last export are ticked again; this test starts from the default (Title).
			File.Delete(Path.Combine(Helper.GetTempFolder(), "ExportFields.txt"));
		}

		public void Dispose()
		{
			File.Delete(file);
		}

		[Fact]
		public void TheListsBooksAreWrittenWithTheTickedFieldsUnderAHeaderInTheChosenLayout()
		{
			ItemTests.NewItem("PRINT", "Kindred", "Code", "OB-1");
			ItemTests.NewItem("PRINT", "12\" Dawn", "Code", "OB-2");

			Func<Form, DialogResult?> answer = dialog =>
			{
				if (!(dialog is DelimitedFileExportForm))
					return DialogResult.Yes;
				FormDriver.Get<TextBox>(dialog, "exportFileTextBox").Text = file;
				FormDriver.Click(dialog, "nextButton");
				GridEX fields = FormDriver.Get<GridEX>(dialog, "fieldMappingGrid");
				fields.GetRows().Single(row => ((DatabaseField)row.DataRow).Name == "Code").IsChecked = true;
				FormDriver.Click(dialog, "nextButton");
				FormDriver.Get<TextBox>(dialog, "delimiterTextBox").Text = ";";
				FormDriver.Click(dialog, "nextButton");
				FormDriver.Click(dialog, "doneButton");
				return DialogResult.None;
			};
			using (FormDriver driver = new FormDriver(answer))
			using (Form window = new Form())
			{
				CollectionItemList2Control list = ItemTests.OpenList(window);
				list.ExportToFile();

				// Finish closes the wizard without asking.
				Assert.Equal(new[] { "Export Data to File" }, driver.Seen);
			}

			// The fields come in the order the wizard lists them. Values are quoted, a quote inside one doubled; the file is UTF-16 with its byte order mark.
			string[] lines = File.ReadAllLines(file, Encoding.Unicode);
			Assert.Equal("Code;Title", lines[0]);
			Assert.Equal(new[] { "\"OB-1\";\"Kindred\"", "\"OB-2\";\"12\"\" Dawn\"" }, lines.Skip(1).OrderBy(line => line));
		}
	}
}
