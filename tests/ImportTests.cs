using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Import from a delimited text file: File > Import > From File opens the import
	// wizard, which reads the file through the Jet text driver stand-in and saves each row as an item;
	// File > Import > From Book Collection reads a Book Collection's tables through the same stand-in.
	[Collection(DatabaseCollection.Name)]
	public class ImportTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "le-import-" + Guid.NewGuid().ToString("N"));

		public ImportTests(DatabaseFixture database)
		{
			database.Reset();
			ProgramState.Ensure();
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		[Fact]
		public void ABooksFileWithAHeaderRowAddsItsBooksAndReportsAValueOfTheWrongType()
		{
			// As a spreadsheet saves it: a header row of field names, values with commas quoted.
			string file = Path.Combine(folder, "books.csv");
			File.WriteAllText(file,
				"Title,Code,Artists,Categories,No. of pages,Summary\r\n" +
				"Kindred,OB-1,Octavia E. Butler,,264,\"A woman is pulled back in time, again and again.\"\r\n" +
				",OB-2,,Science fiction,many,No title here\r\n" +
				"Dawn,OB-3,Octavia E. Butler,,248,First of a trilogy\r\n", new UTF8Encoding(true));

			string result = null;
			bool log = false;
			using (Form window = new Form())
			using (CollectionItemList2Control list = new CollectionItemList2Control())
			{
				window.Controls.Add(list);
				window.Show();
				list.Open(new Media("PRINT"));
				using (FormDriver driver = new FormDriver(wizard =>
				{
					FormDriver.Find<TextBox>(wizard, "importFileTextBox").Text = file;
					FormDriver.Find<CheckBox>(wizard, "hasHeaderCheckBox").Checked = true;
					FormDriver.Click(wizard, "nextButton");
					FormDriver.Click(wizard, "nextButton");
					result = FormDriver.Find<Label>(wizard, "importProgress1Label").Text + " " + FormDriver.Find<Label>(wizard, "importProgress2Label").Text;
					log = FormDriver.Find<LinkLabel>(wizard, "logLinkLabel").Visible;
					FormDriver.Click(wizard, "doneButton");
					// Finish closes the wizard; after an error it would stay open and ask to quit.
					if (wizard.DialogResult == DialogResult.None)
						wizard.DialogResult = DialogResult.Cancel;
				}))
				{
					list.ImportFromFile();
					Assert.Equal(0, driver.Pending);
				}
				Assert.Equal(3, list.CollectionView.CountOfItems);
			}

			// The row whose page count is no number is in the log, not counted as a row not imported: its
			// other values are imported (the category of a row without artists too), and with no title it
			// keeps the title the program gives a new item.
			Assert.Equal("The import is complete. ", result);
			Assert.True(log);
			StringList errors = new StringList();
			DataTable items = DataObject.OpenQuery("SELECT ID, Title, Code, Artists, Categories FROM CollectionItem ORDER BY Code", ref errors);
			Assert.Equal(new[] { "OB-1", "OB-2", "OB-3" }, items.Rows.Cast<DataRow>().Select(r => (string)r["Code"]));
			Assert.Equal(new[] { "Kindred", "New print item...", "Dawn" }, items.Rows.Cast<DataRow>().Select(r => (string)r["Title"]));
			Assert.Equal("Butler, Octavia E.", (string)items.Rows[0]["Artists"]);
			Assert.Equal("Science fiction", items.Rows[1]["Categories"].ToString());
			using (PrintItem kindred = new PrintItem((int)items.Rows[0]["ID"]))
			{
				Assert.Equal(264, kindred.GetFieldAsInt("NoOfPages"));
				Assert.Equal("A woman is pulled back in time, again and again.", kindred.GetFieldAsString("Summary"));
			}
			using (PrintItem untitled = new PrintItem((int)items.Rows[1]["ID"]))
				Assert.Equal("No title here", untitled.GetFieldAsString("Summary"));
		}

		/// <summary>
		/// Writes a Book Collection whose tables are text files (the Jet text driver stand-in reads them): its
		/// System table and its Book table with these rows.
		/// </summary>
		internal static void WriteBookCollection(string folder, string books)
		{
			File.WriteAllText(Path.Combine(folder, "System"), "Version,CollectionName\r\n");
			File.WriteAllText(Path.Combine(folder, "Book"), "ID,Title,MasterCopyID,CategoryID,FormatID,LanguageID,LocationID,PublisherID,StatusID,AcquiredDate,AcquiredFromID,AcquisitionCost,BarCode,CollectableYN,Edition,FilePath,Height,ISBN,IllustratedYN,InclusionID,LastRead,Notes,PageCount,PrintedYN,Printing,PublishedDate,RatingValue,ReadYN,Reference,ResaleValue,RunningTime,SubTitle,Summary,User1Memo,User1PickID,User1Text,User1YN,User2Memo,User2PickID,User2Text,User2YN,Volume,Website,Width\r\n" + books);
		}

		[Fact]
		public void ABorrowerWhoseLoginNameIsTakenGetsNoLoans()
		{
			// A Book Collection whose tables are text files: two borrowers with the same forenames, so the
			// same login name, each with a loan of the one book.
			WriteBookCollection(folder, "1,Kindred,0,0,0,0,0,0,0\r\n");
			File.WriteAllText(Path.Combine(folder, "Borrower"), "ID,Surname,Forenames,Initials,Address,Email,Code,Notes,Phone,DeletedYN\r\n"
				+ "1,Butler,Ann,,,,,,,0\r\n2,Smith,Ann,,,,,,,0\r\n");
			File.WriteAllText(Path.Combine(folder, "BookLoan"), "ID,BorrowerID,BookID,StartDate,DueDate,ReturnedDate\r\n"
				+ "1,1,1,2024-01-02,2024-01-16,2024-01-10\r\n2,2,1,2024-02-01,2024-02-15,\r\n");

			using (Form window = new Form())
			using (CollectionItemList2Control list = new CollectionItemList2Control())
			{
				window.Controls.Add(list);
				window.Show();
				list.Open(new Media("PRINT"));
				using (FormDriver driver = new FormDriver(wizard =>
				{
					FormDriver.Find<TextBox>(wizard, "importFileTextBox").Text = folder + ";Extended Properties=Text";
					FormDriver.Click(wizard, "nextButton");
					return DialogResult.OK;
				}))
					list.ImportFromBookCollection();
			}

			// Smith's user was not saved, so Smith's loan is not written.
			StringList errors = new StringList();
			DataTable loans = DataObject.OpenQuery("SELECT U.LastName FROM UserTransaction T, [User] U WHERE U.ID = T.UserID", ref errors);
			Assert.Equal(new[] { "Butler" }, loans.Rows.Cast<DataRow>().Select(r => (string)r["LastName"]));
		}
	}
}
