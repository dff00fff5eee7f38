using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Reports, printing and labels: LE's Report class runs rows of the
	// database onto pages, the viewer shows them and its Export command writes them to a file.
	[Collection(DatabaseCollection.Name)]
	public class ReportTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "le-reports-" + Guid.NewGuid().ToString("N"));

		public ReportTests(DatabaseFixture database)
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
		public void TheDetailsPageOfABookIsShownInTheViewerAndExportedToPdf()
		{
			int id = AddBook("The Left Hand of Darkness", "LH-1969");
			AddBook("A Wizard of Earthsea", "WE-1968");
			string pdf = Path.Combine(folder, "details.pdf");

			string pages;
			using (CollectionItemReportForm form = new CollectionItemReportForm(new Media("PRINT"), id))
			{
				form.Show();
				FormDriver.Find<CheckBox>(form, "printDetailsPageForPrintItemCheckBox").Checked = true;
				FormDriver.Find<RadioButton>(form, "printPreviewRadioButton").Checked = true;
				pages = PreviewAndExport(() => FormDriver.Click(form, "printButton"), "PDF", pdf);
			}

			Assert.Matches(@"^Page 1 of \d+$", pages);
			string text = TextOfPdf(pdf);
			// The program files a title under its first word after the article.
			Assert.Contains("Left Hand of Darkness, The", text);
			Assert.Contains("LH-1969", text);
			Assert.DoesNotContain("A Wizard of Earthsea", text);
		}

		[Fact]
		public void TheDetailsPageOfAMusicItemIsPreviewedWithItsVenue()
		{
			int venue = Code.GetOrAddCode(Code.CodeTypes.Venue, "Royal Albert Hall", new Media("MUSIC"));
			int id = ItemTests.NewItem(Media.MediaTypes.MUSIC, "Live at the Hall", "VenueID", venue.ToString());
			string pdf = Path.Combine(folder, "music.pdf");

			string pages;
			using (CollectionItemReportForm form = new CollectionItemReportForm(new Media("MUSIC"), id))
			{
				form.Show();
				FormDriver.Find<CheckBox>(form, "musicDetailsPageForMusicItemCheckBox").Checked = true;
				FormDriver.Find<RadioButton>(form, "printPreviewRadioButton").Checked = true;
				pages = PreviewAndExport(() => FormDriver.Click(form, "printButton"), "PDF", pdf);
			}

			Assert.Matches(@"^Page 1 of \d+$", pages);
			Assert.Contains("Royal Albert Hall", TextOfPdf(pdf));
		}

		[Fact]
		public void TheBooksOfTheListArePrintedOnASheetOfLabels()
		{
			string[] titles = { "Kindred", "Dawn", "Wild Seed" };
			foreach (string title in titles)
				AddBook(title, "OB-" + title.Length);
			string pdf = Path.Combine(folder, "labels.pdf");

			StringList errors = new StringList();
			DataTable labels = DataObject.OpenQuery("SELECT ID FROM Template WHERE Type = 'LABEL'", ref errors);
			int labelID = (int)labels.Rows[0]["ID"];

			string pages;
			int oldLabel = Setting.User.SelectedPrintLabel;
			Setting.User.SelectedPrintLabel = labelID;
			try
			{
				using (Form window = new Form())
				using (CollectionItemList2Control list = new CollectionItemList2Control())
				{
					window.Controls.Add(list);
					window.Show();
					list.Open(new Media("PRINT"));
					// File > Print Labels with the label chosen in the settings.
					pages = PreviewAndExport(list.PrintLabels, "PDF", pdf);
				}
			}
			finally
			{
				Setting.User.SelectedPrintLabel = oldLabel;
			}

			Assert.Equal("Page 1 of 1", pages);
			string text = TextOfPdf(pdf);
			foreach (string title in titles)
				Assert.Contains(title, text);
		}

		[Fact]
		public void AReportOfTheLibraryIsViewedAndExportedAsRichText()
		{
			AddBook("Parable of the Sower", "PS-1993");
			string rtf = Path.Combine(folder, "recent.rtf");

			string pages;
			using (ReportListForm form = new ReportListForm(new Media("ALL")))
			{
				form.Show();
				ListBox reports = FormDriver.Find<ListBox>(form, "reportListBox");
				reports.SelectedIndex = Enumerable.Range(0, reports.Items.Count)
					.Single(i => reports.GetItemText(reports.Items[i]) == "Most Recently Changed Items");
				pages = PreviewAndExport(() => FormDriver.Invoke(form, "reportListBox_DoubleClick", form, EventArgs.Empty), "RTF", rtf);
			}

			Assert.Equal("Page 1 of 1", pages);
			string text = File.ReadAllText(rtf);
			Assert.Contains("Most Recently Changed Items", text);
			Assert.Contains("Parable of the Sower", text);
		}

		[Fact]
		public void ANewReportThatCannotBeSavedSaysSo()
		{
			// The wizard lets a title of spaces through; the template refuses a blank name.
			using (FormDriver driver = new FormDriver(dialog => DialogResult.OK))
			using (Report report = new Report(true, "   ", "", true, null, false, 11, 8.5f, new DataDynamics.ActiveReports.Document.Margins(), 0, "SELECT * FROM Setting"))
			{
				report.SaveToDatabase(Template.TemplateTypes.Report);
				Assert.Equal("The report could not be saved for the following reason:\r\nName: Field cannot be blank.", driver.Seen.Single().TrimEnd());
			}
		}

		/// <summary>
		/// Runs the command that opens the report viewer; in the viewer, reads the page count
		/// and clicks Export, answers the export dialog with the format and file, and closes the
		/// viewer. Returns the viewer's page text, e.g. "Page 1 of 2".
		/// </summary>
		private static string PreviewAndExport(Action command, string format, string fileName)
		{
			string pages = null;
			using (FormDriver driver = new FormDriver(viewer =>
				{
					ToolStrip toolbar = FormDriver.AllControls(viewer).OfType<ToolStrip>().Single();
					pages = toolbar.Items.OfType<ToolStripLabel>().Select(i => i.Text).Single(t => t.StartsWith("Page"));
					toolbar.Items.OfType<ToolStripButton>().Single(b => b.Text == "Export").PerformClick();
					viewer.Close();
				},
				export =>
				{
					FormDriver.Find<RadioButton>(export, format.ToLower() == "pdf" ? "pdfRadioButton" : "rtfRadioButton").Checked = true;
					FormDriver.Find<TextBox>(export, "filenameTextBox").Text = fileName;
					FormDriver.Click(export, "OKButton");
				}))
			{
				command();
				Assert.Equal(0, driver.Pending);
			}
			return pages;
		}

		/// <summary>
		/// Adds a book as the program adds an item that it did not open in an editor (the import
		/// does the same): an import object through CollectionItemFactory, then Save.
		/// </summary>
		internal static int AddBook(string title, string code)
		{
			StringList errors = new StringList();
			using (CollectionItemImportObject values = new CollectionItemImportObject())
			{
				values.Add("TITLE", title);
				values.Add("CODE", code);
				CollectionItem item = CollectionItemFactory.New(new Media("PRINT"), values, ref errors);
				item.Save(ref errors);
				Assert.Equal("", errors.Text);
				int id = item.ID;
				item.Dispose();
				return id;
			}
		}

		/// <summary>
		/// The text that the PDF's pages show: the strings of its text operators.
		/// </summary>
		internal static string TextOfPdf(string fileName)
		{
			string pdf = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(fileName));
			Assert.StartsWith("%PDF-", pdf);
			return string.Join("\n", Regex.Matches(pdf, @"\(((?:\\.|[^\\)])*)\) Tj").Cast<Match>()
				.Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1")));
		}
	}
}
