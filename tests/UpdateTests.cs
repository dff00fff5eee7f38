using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// Help > Check for Updates (mainForm.ShowAppUpdate) shows AppUpdateForm, which reads the update
	// server's version file (the web host stand-in's, or DATA/version.txt when present). LE is 1.0.30.
	[Collection(DatabaseCollection.Name)]
	public class UpdateTests : IClassFixture<WebHostFixture>
	{
		private readonly WebHostFixture web;

		public UpdateTests(WebHostFixture web)
		{
			this.web = web;
			File.Delete(Path.Combine(web.Data, "version.txt"));
		}

		[Fact]
		public void TheUpdateCheckSaysANewerVersionExistsWithItsChangesAndDownloadPage()
		{
			(string message, string changes, bool canDownload) = ShowAppUpdate();

			Assert.StartsWith("Version 1.00.31 of ", message);
			Assert.EndsWith("you are using version 1.00.30. It brings these changes:", message);
			Assert.Equal("The newest version of the program, as the update server of this stand-in announces it.", changes.Trim());
			Assert.True(canDownload);
		}

		[Theory]
		[InlineData("10030\nhttp://www.product-site.example/buy.html\n", "You are using the latest version of ")]
		[InlineData("<html>Not found</html>\n", "Unable to check for updates.")]
		public void TheUpdateCheckSaysWhenThisVersionIsTheLatestOrTheServerCannotBeRead(string versionFile, string message)
		{
			File.WriteAllText(Path.Combine(web.Data, "version.txt"), versionFile);

			(string shown, string changes, bool canDownload) = ShowAppUpdate();

			Assert.StartsWith(message, shown);
			Assert.False(canDownload);
		}

		/// <summary>
		/// Shows the update dialog as the Check for Updates command does and, once it has checked, reads
		/// its message, the changes it lists and whether it offers the download, and closes it.
		/// </summary>
		private static (string, string, bool) ShowAppUpdate()
		{
			(string, string, bool) shown = (null, null, false);
			Func<Form, DialogResult?> answer = dialog =>
			{
				string message = FormDriver.Get<Label>(dialog, "messageLabel").Text;
				if (message == "Checking for updates...")
					return null;
				shown = (message, FormDriver.Get<TextBox>(dialog, "changesTextBox").Text, FormDriver.Get<Button>(dialog, "downloadButton").Enabled);
				return DialogResult.Cancel;
			};
			using (new FormDriver(answer))
			using (AppUpdateForm form = new AppUpdateForm())
				form.ShowDialog();
			return shown;
		}
	}
}
