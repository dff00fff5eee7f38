using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SQLSetup;
using Xunit;

namespace LE.Tests
{
    // The database setup of 004_SQLSetup, run through the steps of its start (SQLSetup.Program) from its setup
    // media folder, as on a fresh machine: the instance the installer stand-in makes keeps its data in a new
    // folder (XDG_DATA_HOME), and build.sh gives the test run a new Mono machine registry (MONO_REGISTRY_PATH).
    // The files setup writes to the common application data folder are put back as they were.
    public class SqlSetupTests : IDisposable
    {
        private const string INSTANCE = "LIBRARYEXPRESS";
        private static readonly string[] applicationFiles = { "DatabaseConfig.xml", "SQLSetup.DBInstall", "LE_Data.MDF", "LE_Log.LDF" };

        private readonly string root;
        private readonly string media;
        private readonly string temp;
        private readonly string applicationFolder;
        private readonly string oldDirectory;
        private readonly string oldDataHome;
        private readonly bool hadApplicationFolder;
        private readonly Dictionary<string, byte[]> oldFiles = new Dictionary<string, byte[]>();

        public SqlSetupTests()
        {
            root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "004_SQLSetup/bin/Debug/SQLSetup.exe")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            media = Path.Combine(root, "004_SQLSetup/bin/Debug");
            temp = Path.Combine(Path.GetTempPath(), "sqlsetup-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);

            oldDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = media;
            oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", temp);

            applicationFolder = new InstallInstancePage().GetApplicationFolder().Replace('\\', '/');
            hadApplicationFolder = Directory.Exists(applicationFolder);
            foreach (string file in applicationFiles)
                if (File.Exists(Path.Combine(applicationFolder, file)))
                    oldFiles[file] = File.ReadAllBytes(Path.Combine(applicationFolder, file));
        }

        public void Dispose()
        {
            foreach (string file in applicationFiles)
            {
                if (oldFiles.ContainsKey(file))
                    File.WriteAllBytes(Path.Combine(applicationFolder, file), oldFiles[file]);
                else if (File.Exists(Path.Combine(applicationFolder, file)))
                    File.Delete(Path.Combine(applicationFolder, file));
            }
            if (!hadApplicationFolder && Directory.Exists(applicationFolder) && Directory.GetFileSystemEntries(applicationFolder).Length == 0)
                Directory.Delete(applicationFolder);
            Environment.CurrentDirectory = oldDirectory;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
            Directory.Delete(temp, true);
        }

        [Fact]
        public void DefaultSetupInstallsTheInstanceAttachesTheDatabaseAndWritesTheConnectionFile()
        {
            InstallInstancePage page = new InstallInstancePage();
            string summary = string.Empty;
            try
            {
                Assert.True(Program.SetupDefault(page, ref summary), summary + Environment.NewLine + page.Output);
                // Setup's checks log in as sa and as LELogin; only the query of Setting.Name, a column of a later update, fails.
                Assert.Equal(1, Regex.Matches(page.Output, "FAILED").Count);

                using (DataSet config = new DataSet())
                {
                    config.ReadXml(Path.Combine(applicationFolder, "DatabaseConfig.xml"));
                    Assert.Equal(@".\LIBRARYEXPRESS", config.Tables["Database"].Rows[0]["Server"]);
                    Assert.Equal("LELogin", config.Tables["Database"].Rows[0]["UserName"]);
                }

                // LE reads that file, and its login reaches the attached base database (version 1.00.01) by the instance's name.
                DatabaseConfig databaseConfig = new DatabaseConfig();
                Assert.True(databaseConfig.Open());
                using (SqlConnection connection = new SqlConnection(databaseConfig.ConnectionString))
                using (SqlCommand command = new SqlCommand("SELECT BuildVersion FROM Setting", connection))
                {
                    connection.Open();
                    Assert.Equal(1, Convert.ToInt32(command.ExecuteScalar()));
                }
            }
            finally
            {
                Uninstall();
            }
        }

        [Fact]
        public void LEsStartRestartsTheStoppedDefaultInstanceAndThenReachesItsDatabase()
        {
            InstallInstancePage page = new InstallInstancePage();
            string summary = string.Empty;
            try
            {
                Assert.True(Program.SetupDefault(page, ref summary), summary + Environment.NewLine + page.Output);
                SqlExpressInstaller.Instance.Stop(INSTANCE);

                // LE's connection dialog finds the instance installed. LE's start (mainForm.StartUp), once its connection
                // test has failed: the service is there, stopped, and is started, so that setup's connection file reaches
                // the database.
                Assert.True(DatabaseConfig.IsExpressInstalled());
                DatabaseConfig config = new DatabaseConfig();
                config.Open();
                string details = string.Empty;
                Assert.True(config.IsDefaultServiceInstalled(ref details), details);
                Assert.False(config.IsDefaultServiceRunning(ref details));
                Assert.True(config.RestartService(ref details), details);
                Assert.True(config.IsDefaultServiceRunning(ref details), details);
                StringList errors = new StringList();
                Assert.True(config.TestDbConnection(ref errors), errors.Text);
            }
            finally
            {
                Uninstall();
            }
        }

        private void Uninstall()
        {
            using (Process uninstall = Process.Start(new ProcessStartInfo(Path.Combine(media, "SQLEXPR_x86_ENU.exe"), "/q /action=Uninstall /features=SQL /instancename=" + INSTANCE) { UseShellExecute = false }))
                uninstall.WaitForExit();
            // the next install of the instance listens on another port
            SqlConnection.ClearAllPools();
        }

        [Fact]
        public void CustomSetupWithAWrongPasswordGetsTheSetupErrorAndWithTheRightOneAttachesTheDatabaseForLE()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(root, "stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll") + "\" --port " + port + " --data \"" + Path.Combine(temp, "server") + "\" --sa-password \"sa;password\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process server = Process.Start(start))
            {
                try
                {
                    server.StandardOutput.ReadLine();

                    string folder = Path.Combine(temp, "database");
                    Directory.CreateDirectory(folder);
                    string summary = string.Empty;
                    DatabaseConnection connection;
                    // The /Custom start asks for the server, the login and the folder in its connection form.
                    using (SQLSetup.DatabaseConnectionForm form = new SQLSetup.DatabaseConnectionForm())
                    {
                        form.Show();
                        FormDriver.Find<TextBox>(form, "serverTextBox").Text = "127.0.0.1," + port;
                        FormDriver.Find<RadioButton>(form, "SQLAuthenticationRadioButton").Checked = true;
                        FormDriver.Find<TextBox>(form, "usernameTextBox").Text = "sa";
                        FormDriver.Find<TextBox>(form, "passwordTextBox").Text = "not the sa password";
                        FormDriver.Find<TextBox>(form, "destinationOfFilesTextBox").Text = folder;
                        FormDriver.Click(form, "OKButton");
                        Assert.Equal(DialogResult.OK, form.DialogResult);
                        connection = form.DatabaseConnection;
                        Assert.Equal(folder, form.PathOfDestinationFolder);
                    }

                    Assert.False(Program.SetupCustom(new InstallInstancePage(), connection, folder, ref summary));
                    // Mono's SqlException repeats the server's message after a line break, inside the quotes.
                    string error = string.Format(InstallInstancePage.ERROR_FAILEDTOCREATEDB, "Login failed for user 'sa'.");
                    Assert.StartsWith(error.TrimEnd('\''), summary);

                    // The right password, though it holds the connection string's separator, attaches the database,
                    // and LE reaches it through the connection file that setup writes.
                    connection.Password = "sa;password";
                    Assert.True(Program.SetupCustom(new InstallInstancePage(), connection, folder, ref summary), summary);
                    DatabaseConfig databaseConfig = new DatabaseConfig();
                    Assert.True(databaseConfig.Open());
                    StringList errors = new StringList();
                    Assert.True(databaseConfig.TestDbConnection(ref errors), errors.Text);
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }
    }
}
