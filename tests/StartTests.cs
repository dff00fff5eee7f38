using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// The program's start (issue 16): mainForm's own constructor on a fresh database, from the connection file
	// through the connection test, the trial reminder, the login and the machine registration to the main window.
	[Collection(DatabaseCollection.Name)]
	public class StartTests
	{
		public StartTests(DatabaseFixture database)
		{
			database.Reset();
		}

		[Fact]
		public void TheStartOnAFreshDatabaseShowsTheTrialReminderAndOpensTheMainWindowWithAnEmptyCatalogue()
		{
			// The connection file is machine-wide (the common application data folder): it is put back as it was.
			string connectionFile = Helper.GetCommonSettingsFolder() + "\\DatabaseConfig.xml";
			byte[] oldConnectionFile = File.Exists(connectionFile) ? File.ReadAllBytes(connectionFile) : null;

			// The dialogs of the start are answered as a user would, each with OK.
			List<string> dialogs = new List<string>();
			try
			{
				Setting.Database.Save();
				Setting.Global.SetDbInitialized();
				mainForm main;
				using (new FormDriver(form => { dialogs.Add(form.GetType().Name); return DialogResult.OK; }))
					main = new mainForm();
				using (main)
				{
					main.Show();
					Application.DoEvents();

					Assert.Equal(new[] { "ReminderForm" }, dialogs);
					Assert.True(License.IsRegistered());
					CollectionItemList2Control list = FormDriver.Find<CollectionItemList2Control>(main, "collectionItemList2Control");
					Assert.True(list.Visible);
					Assert.NotNull(list.CollectionView.Data);
					Assert.Equal(0, list.CollectionView.CountOfItems);

					main.Close();
				}
			}
			finally
			{
				if (oldConnectionFile != null)
					File.WriteAllBytes(connectionFile, oldConnectionFile);
				else
					File.Delete(connectionFile);
			}
		}
	}
}
