using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Xunit;

namespace LE.Tests
{
	/// <summary>
	/// The printer stand-in (stubs/Printer): its start script adds the CUPS queue LE-Printer when it is missing
	/// (and starts CUPS' scheduler), as .ci/run and start.sh do; the queue's device keeps each job as a file.
	/// </summary>
	public sealed class PrinterFixture
	{
		public string Folder { get; private set; }

		public PrinterFixture()
		{
			Run("bash", "\"" + Path.Combine(FindRoot(), "stubs/Printer/start.sh") + "\"");
			string device = Run("lpstat", "-v LE-Printer");
			Match folder = Regex.Match(device, @"le-printer:(\S+)");
			if (!folder.Success)
				throw new InvalidOperationException("The printer stand-in is not there (bash stubs/Printer/start.sh, as root): " + device);
			Folder = folder.Groups[1].Value;
		}

		public string[] Jobs()
		{
			return Directory.GetFiles(Folder, "*.prn");
		}

		/// <summary>
		/// The PostScript of the job that the printer got after the jobs given, once it is complete.
		/// </summary>
		public string WaitForJob(string[] before)
		{
			for (int i = 0; i < 200; i++)
			{
				string job = Jobs().Except(before).FirstOrDefault();
				string text = job != null ? File.ReadAllText(job) : "";
				if (text.TrimEnd().EndsWith("%%EOF"))
					return text;
				Thread.Sleep(50);
			}
			throw new TimeoutException("The printer got no job in " + Folder);
		}

		private static string Run(string program, string arguments)
		{
			using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
			{
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}

		internal static string FindRoot()
		{
			string folder = Path.GetDirectoryName(typeof(PrinterFixture).Assembly.Location);
			while (folder != null && !Directory.Exists(Path.Combine(folder, "stubs/Printer")))
				folder = Path.GetDirectoryName(folder);
			return folder;
		}
	}

	// Printing and the report library on the printer stand-in, through the
	// catalogue list's print commands, the report list and its wizard, and the print and movie editors' Print command.
	[Collection(DatabaseCollection.Name)]
	public class PrintTests : IDisposable, IClassFixture<PrinterFixture>
	{
		private readonly PrinterFixture printer;
		private readonly string designerFolder = Path.Combine(Path.GetTempPath(), "le-designer-" + Guid.NewGuid().ToString("N"));

		public PrintTests(DatabaseFixture database, PrinterFixture printer)
		{
			this.printer = printer;
			database.Reset();
			ProgramState.Ensure();
		}

		public void Dispose()
		{
			if (Directory.Exists(designerFolder))
				Directory.Delete(designerFolder, true);
		}

		[Fact]
		public void FilePrintSendsTheListToThePrinter()
		{
			ReportTests.AddBook("Kindred", "OB-1979");
			string[] before = printer.Jobs();

			using (Form window = new Form())
			using (CollectionItemList2Control list = new CollectionItemList2Control())
			using (FormDriver driver = new FormDriver())
			{
				window.Controls.Add(list);
				window.Show();
				list.Open(new Media("PRINT"));
				list.Print();
				Assert.Empty(driver.Seen);
			}

			string job = printer.WaitForJob(before);
			Assert.StartsWith("%!PS", job);
			Assert.Contains("%%Pages: 1", job);
			// The page shows the library's name, and the list's item under its column's caption.
			string text = string.Concat(Regex.Matches(job, @"\(((?:\\.|[^\\)])*)\)").Cast<Match>().Select(shown => shown.Groups[1].Value));
			Assert.Contains(Setting.Global.Name, text);
			Assert.Contains("Title", text);
			Assert.Contains("Kindred", text);
		}

		[Fact]
		public void FilePrintPreviewShowsTheListInTheViewer()
		{
			ReportTests.AddBook("Kindred", "OB-1979");
			string pages = null;

			using (Form window = new Form())
			using (CollectionItemList2Control list = new CollectionItemList2Control())
			using (FormDriver driver = new FormDriver(viewer => { pages = PagesOf(viewer); viewer.Close(); }))
			{
				window.Controls.Add(list);
				window.Show();
				list.Open(new Media("PRINT"));
				list.PrintPreview();
				Assert.Equal(0, driver.Pending);
			}
			Assert.Equal("Page 1 of 1", pages);
		}

		/// <summary>
		/// File > Print Labels with no label layout chosen yet runs the label wizard: its layout is saved as a
		/// label template and chosen, and the labels of the list are shown.
		/// </summary>
		[Fact]
		public void PrintLabelsWithoutALayoutMakesOneWithTheLabelWizard()
		{
			ReportTests.AddBook("Dawn", "OB-1987");
			int oldLabel = Setting.User.SelectedPrintLabel;
			Setting.User.SelectedPrintLabel = 0;
			string pages = null;
			try
			{
				using (Form window = new Form())
				using (CollectionItemList2Control list = new CollectionItemList2Control())
				using (FormDriver driver = new FormDriver(wizard =>
					{
						FormDriver.Find<Control>(wizard, "nameOfReportTextBox").Text = "Spine labels";
						FormDriver.Click(wizard, "nextButton");
						FormDriver.Find<NumericUpDown>(wizard, "labelsPerRowUpDown").Value = 3;
						FormDriver.Find<NumericUpDown>(wizard, "heightPerLabelUpDown").Value = 1;
						FormDriver.Click(wizard, "nextButton");
						GridEX fields = FormDriver.Get<GridEX>(FormDriver.Find<CollectionItemFieldListControl>(wizard, "collectionItemFieldListControl"), "fieldListGrid");
						fields.GetRows().Single(row => ((DatabaseField)row.DataRow).Name == "Title").IsChecked = true;
						FormDriver.Click(wizard, "nextButton");
						CloseIfRefused(wizard);
					},
					viewer => { pages = PagesOf(viewer); viewer.Close(); }))
				{
					window.Controls.Add(list);
					window.Show();
					list.Open(new Media("PRINT"));
					WithDesigner(list.PrintLabels);
					Assert.Equal(0, driver.Pending);
				}

				Assert.Equal("Page 1 of 1", pages);
				using (Template label = new Template(Setting.User.SelectedPrintLabel))
				{
					Assert.Equal("Spine labels", label.GetFieldAsString("Name"));
					Assert.Equal("LABEL", label.GetFieldAsString("Type"));
					Assert.Contains("Title", label.GetFieldAsString("Layout"));
				}
			}
			finally
			{
				Setting.User.SelectedPrintLabel = oldLabel;
			}
		}

		[Fact]
		public void EditReportsListsTheStoredReports()
		{
			Assert.True(Helper.IsPrinterInstalled());
			using (ReportListForm form = new ReportListForm(Setting.GlobalMediaType))
			{
				form.Show();
				Assert.Equal(Templates().Where(row => (string)row["Type"] == "REPORT").Select(row => (string)row["Name"]).OrderBy(name => name),
					Names(form).OrderBy(name => name));
			}
		}

		/// <summary>
		/// Add in the report list: the wizard refuses a query that does not run, previews the rows of one that
		/// does, and saves the report, which the list then shows.
		/// </summary>
		[Fact]
		public void TheCustomReportWizardChecksThePreviewsAndSavesItsQuery()
		{
			ReportTests.AddBook("Wild Seed", "OB-1980");
			string rows = null;

			using (ReportListForm form = new ReportListForm(new Media("ALL")))
			using (FormDriver driver = new FormDriver(wizard =>
				{
					FormDriver.Find<Control>(wizard, "nameOfReportTextBox").Text = "Titles and codes";
					FormDriver.Click(wizard, "nextButton");
					FormDriver.Click(wizard, "nextButton");
					TextBox query = FormDriver.Find<TextBox>(wizard, "queryTextBox");
					query.Text = "SELECT Title FROM NoSuchTable";
					FormDriver.Click(wizard, "nextButton");
					query.Text = "SELECT Title, Code FROM dbo.CollectionItem";
					FormDriver.Invoke(wizard, "viewPreviewLinkLabel_Click", wizard, EventArgs.Empty);
					FormDriver.Click(wizard, "nextButton");
					CloseIfRefused(wizard);
				},
				FormDriver.Answer(DialogResult.OK),
				preview => { rows = FormDriver.Find<Label>(preview, "countOfRowsLabel").Text; preview.Close(); }))
			{
				form.Show();
				WithDesigner(() => FormDriver.Click(form, "addButton"));
				Assert.Equal(0, driver.Pending);
				Assert.Equal(3, driver.Seen.Count);
				Assert.Equal("1 row(s)", rows);
				Assert.Contains("Titles and codes", Names(form));
			}

			DataRow saved = Templates().Single(row => (string)row["Name"] == "Titles and codes");
			Assert.Equal("REPORT", (string)saved["Type"]);
			Assert.Contains("SELECT Title, Code FROM dbo.CollectionItem", (string)saved["Layout"]);
		}

		[Fact]
		public void RemoveTakesTheReportOutOfTheLibrary()
		{
			using (ReportListForm form = new ReportListForm(new Media("ALL")))
			using (new FormDriver(FormDriver.Answer(DialogResult.Yes)))
			{
				form.Show();
				ListBox reports = FormDriver.Find<ListBox>(form, "reportListBox");
				reports.SelectedIndex = Names(form).IndexOf("Most Recently Changed Items");
				FormDriver.Click(form, "removeButton");
				Assert.DoesNotContain("Most Recently Changed Items", Names(form));
			}

			Assert.DoesNotContain(Templates(), row => (string)row["Name"] == "Most Recently Changed Items");
		}

		/// <summary>
		/// The print and movie editors' File > Print, past its printer check, prints the item's details page.
		/// </summary>
		[Theory]
		[InlineData(Media.MediaTypes.PRINT, "printDetailsPageForPrintItemCheckBox")]
		[InlineData(Media.MediaTypes.MOVIE, "movieDetailsPageForMovieItemCheckBox")]
		public void TheEditorsPrintCommandPrintsTheDetailsPage(string media, string detailsPage)
		{
			int id = ItemTests.NewItem(media, "Parable of the Talents");
			string[] before = printer.Jobs();

			using (CollectionItemForm editor = new CollectionItemFactory().GetFormForItem(id))
			using (FormDriver driver = new FormDriver(report =>
			{
				FormDriver.Find<CheckBox>(report, detailsPage).Checked = true;
				FormDriver.Find<RadioButton>(report, "printDirectRadioButton").Checked = true;
				FormDriver.Click(report, "printButton");
				report.Close();
			}))
			{
				editor.Show();
				ItemTests.ClickCommand(editor, "Print", true);
				Assert.Equal(0, driver.Pending);
			}

			Assert.StartsWith("%!PS", printer.WaitForJob(before));
		}

		/// <summary>
		/// Runs the command with LE's current folder, where Report.Edit starts the report designer, holding a
		/// designer that a user closes at once without changes.
		/// </summary>
		private void WithDesigner(Action command)
		{
			Directory.CreateDirectory(designerFolder);
			string designer = Path.Combine(designerFolder, "ReportDesigner.exe");
			File.WriteAllText(designer, "#!/bin/sh\nexit 0\n");
			using (Process chmod = Process.Start(new ProcessStartInfo("chmod", "+x " + designer) { UseShellExecute = false }))
				chmod.WaitForExit();
			string oldFolder = Directory.GetCurrentDirectory();
			Directory.SetCurrentDirectory(designerFolder);
			try
			{
				command();
			}
			finally
			{
				Directory.SetCurrentDirectory(oldFolder);
			}
		}

		/// <summary>
		/// A wizard that refused its last page stays open: it is closed so that the test fails on what it showed.
		/// </summary>
		private static void CloseIfRefused(Form wizard)
		{
			if (wizard.DialogResult == DialogResult.None)
				wizard.DialogResult = DialogResult.Cancel;
		}

		private static DataRow[] Templates()
		{
			StringList errors = new StringList();
			DataTable templates = DataObject.OpenQuery("SELECT Name, Type, Layout FROM Template", ref errors);
			Assert.Equal("", errors.Text);
			return templates.Rows.Cast<DataRow>().ToArray();
		}

		private static string PagesOf(Form viewer)
		{
			ToolStrip toolbar = FormDriver.AllControls(viewer).OfType<ToolStrip>().Single();
			return toolbar.Items.OfType<ToolStripLabel>().Select(item => item.Text).Single(text => text.StartsWith("Page"));
		}

		private static System.Collections.Generic.List<string> Names(ReportListForm form)
		{
			ListBox reports = FormDriver.Find<ListBox>(form, "reportListBox");
			return reports.Items.Cast<object>().Select(item => reports.GetItemText(item)).ToList();
		}
	}
}
