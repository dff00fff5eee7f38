using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LE.Tests
{
	// The connection dialog that the start opens when a machine has no connection file.
	[Collection(DatabaseCollection.Name)]
	public class ConnectionTests
	{
		private static readonly FieldInfo database = typeof(Setting).GetField("database", BindingFlags.Static | BindingFlags.NonPublic);

		public ConnectionTests(DatabaseFixture fixture)
		{
		}

		[Fact]
		public void OnANewMachineTheConnectionDialogSavesAnAlternativeServerThatTheNextStartReads()
		{
			// The connection file is machine-wide: it is put back as it was, and so is the global connection.
			string connectionFile = Helper.GetCommonSettingsFolder() + "\\DatabaseConfig.xml";
			byte[] oldConnectionFile = File.Exists(connectionFile) ? File.ReadAllBytes(connectionFile) : null;
			DatabaseConfig testConnection = Setting.Database;
			try
			{
				// A new machine: no connection file, so the global connection holds the defaults.
				File.Delete(connectionFile);
				database.SetValue(null, null);
				Assert.NotEqual(testConnection.Server, Setting.Database.Server);

				StringList errors = new StringList();
				using (new FormDriver(dialog =>
				{
					FormDriver.Set<RadioButton>(dialog, "connectToCustomRadioButton", radio => radio.Checked = true);
					FormDriver.Click(dialog, "nextButton");
					FormDriver.Find<ComboBox>(dialog, "serverComboBox").Text = testConnection.Server;
					FormDriver.Set<RadioButton>(dialog, "SQLAuthenticationRadioButton", radio => radio.Checked = true);
					FormDriver.Type(dialog, "usernameTextBox", testConnection.UserName);
					FormDriver.Type(dialog, "passwordTextBox", testConnection.Password);
					FormDriver.Click(dialog, "nextButton");
				}))
				using (DatabaseConnectionForm form = new DatabaseConnectionForm(ref errors))
					Assert.Equal(DialogResult.OK, form.ShowDialog());
				Assert.Equal("", errors.Text);

				// The next start reads the file into the global connection, which reaches the test database.
				database.SetValue(null, null);
				Assert.True(DatabaseConfig.DoesConnectionFileExist());
				Assert.Equal(testConnection.Server, Setting.Database.Server);
				Assert.False(Setting.Database.UseWindowsAuthentication);
				Assert.True(Setting.Database.TestDbConnection(ref errors), errors.Text);
				DataTable setting = DataObject.OpenQuery("SELECT MajorVersion FROM Setting", ref errors);
				Assert.Equal("", errors.Text);
				Assert.Equal(1, setting.Rows.Count);
			}
			finally
			{
				database.SetValue(null, testConnection);
				if (oldConnectionFile != null)
					File.WriteAllBytes(connectionFile, oldConnectionFile);
				else
					File.Delete(connectionFile);
			}
		}
	}
}
