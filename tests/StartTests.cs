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
			Timer answer = new Timer();
			answer.Interval = 200;
			answer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form.Modal)
					{
						dialogs.Add(form.GetType().Name);
						form.DialogResult = DialogResult.OK;
						break;
					}
			};

			try
			{
				Setting.Database.Save();
				Setting.Global.SetDbInitialized();
				answer.Start();
				using (mainForm main = new mainForm())
				{
					answer.Stop();
					main.Show();
					Application.DoEvents();

					Assert.Equal(new[] { "ReminderForm" }, dialogs);
					Assert.True(License.IsRegistered());
					CollectionItemList2Control list = (CollectionItemList2Control)main.Controls.Find("collectionItemList2Control", true)[0];
					Assert.True(list.Visible);
					Assert.NotNull(list.CollectionView.Data);
					Assert.Equal(0, list.CollectionView.CountOfItems);

					main.Close();
				}
			}
			finally
			{
				answer.Dispose();
				if (oldConnectionFile != null)
					File.WriteAllBytes(connectionFile, oldConnectionFile);
				else
					File.Delete(connectionFile);
			}
		}
	}
}
