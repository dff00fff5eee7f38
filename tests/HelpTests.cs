using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Help and links: the program's own open calls reach the help viewer (xchm) and the desktop's
	// opener (xdg-open). Each test puts a script of the viewer's or opener's name first on PATH that records what
	// it was given, and runs from LE's output folder, where the help file LE.chm lies, as start.sh does.
	[Collection(DatabaseCollection.Name)]
	public class HelpTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "le-help-" + Guid.NewGuid().ToString("N"));
		private readonly string oldPath = Environment.GetEnvironmentVariable("PATH");
		private readonly string oldFolder = Directory.GetCurrentDirectory();
		private readonly string programFolder;

		public HelpTests(DatabaseFixture database)
		{
			ProgramState.Ensure();
			Directory.CreateDirectory(folder);
			programFolder = Path.Combine(PrinterFixture.FindRoot(), "003_LE/bin/Debug");
			Environment.SetEnvironmentVariable("PATH", folder + ":" + oldPath);
			Directory.SetCurrentDirectory(programFolder);
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(oldFolder);
			Environment.SetEnvironmentVariable("PATH", oldPath);
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Help > Help Contents (the welcome page's help link makes the same call) opens LE.chm through
		/// xdg-open, which finds xchm as the viewer of the file type; a dialog's Help button opens its topic.
		/// </summary>
		[Fact]
		public void TheHelpContentsAndADialogsHelpButtonOpenTheHelpFileInTheViewer()
		{
			string opened = Recorder(folder, "xchm");
			using (Welcome2Form welcome = new Welcome2Form())
			{
				welcome.Show();
				ItemTests.ClickLink(FormDriver.Find<LinkLabel>(welcome, "helpLinkLabel"));
			}
			Assert.Equal(Path.Combine(programFolder, "LE.chm"), WaitForLine(opened));

			File.Delete(opened);
			using (ReportListForm reports = new ReportListForm(Setting.GlobalMediaType))
			{
				reports.Show();
				FormDriver.Click(reports, "helpButton");
			}
			Assert.Equal("file:" + Path.Combine(programFolder, "LE.chm") + "#xchm:/Overview12.html", WaitForLine(opened));
		}

		/// <summary>
		/// The link to the video tutorials (as Help > Video Tutorials) hands the address to the desktop's opener.
		/// </summary>
		[Fact]
		public void ALinkToTheProductSiteIsHandedToTheDesktopsOpener()
		{
			string opener = Recorder(folder, "xdg-open");
			using (Welcome2Form welcome = new Welcome2Form())
			{
				welcome.Show();
				ItemTests.ClickLink(FormDriver.Find<LinkLabel>(welcome, "tutorialsLinkLabel"));
			}
			Assert.Equal(Constants.APP_TUTORIALS, WaitForLine(opener));
		}

		/// <summary>
		/// Help > Support: the e-mail link hands a new message to the support address to the desktop's opener.
		/// </summary>
		[Fact]
		public void TheSupportEmailLinkIsHandedToTheDesktopsOpener()
		{
			string opener = Recorder(folder, "xdg-open");
			using (SupportForm support = new SupportForm())
			{
				support.Show();
				ItemTests.Raise(FormDriver.Find<LinkLabel>(support, "emailLinkLabel"), "OnClick", EventArgs.Empty);
			}
			Assert.Equal("mailto:support@helpdesk.example?subject=Library Express", WaitForLine(opener));
		}

		/// <summary>
		/// Writes a program of this name into the folder that records its arguments; returns its record.
		/// </summary>
		internal static string Recorder(string folder, string name)
		{
			string script = Path.Combine(folder, name);
			string record = script + ".txt";
			File.WriteAllText(script, "#!/bin/sh\necho \"$*\" >> '" + record + "'\n");
			using (Process chmod = Process.Start(new ProcessStartInfo("chmod", "+x " + script) { UseShellExecute = false }))
				chmod.WaitForExit();
			return record;
		}

		/// <summary>
		/// The first line of the record, once the program started by the code under test has written it.
		/// </summary>
		internal static string WaitForLine(string record)
		{
			for (int i = 0; i < 100 && !(File.Exists(record) && new FileInfo(record).Length > 0); i++)
				Thread.Sleep(50);
			Assert.True(File.Exists(record), "The program was not started: " + Path.GetFileNameWithoutExtension(record));
			return File.ReadAllLines(record).First();
		}
	}
}
