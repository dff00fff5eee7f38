/*
 * The start of the database setup: shows the install page in a window and runs its steps in
 * order; with /Custom it first asks for a server, a login and a folder, and sets the database up
 * there. When the steps end, the page's output and the result go to the console, the custom path
 * also shows the result in a message, and the exit code is 0 when setup succeeded, else 1.
 */
using System;
using System.Windows.Forms;

namespace SQLSetup
{
    /// <summary>
    /// Runs the database setup.
    /// </summary>
    public static class Program
    {
        private const string SWITCH_CUSTOM = "/Custom";

        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();

            bool custom = args.Length > 0 && string.Equals(args[0], SWITCH_CUSTOM, StringComparison.OrdinalIgnoreCase);
            DatabaseConnection customConnection = null;
            string customFolder = null;
            if (custom)
            {
                using (DatabaseConnectionForm connectionForm = new DatabaseConnectionForm())
                {
                    if (connectionForm.ShowDialog() != DialogResult.OK)
                        return 1;
                    customConnection = connectionForm.DatabaseConnection;
                    customFolder = connectionForm.PathOfDestinationFolder;
                }
            }

            bool done = false;
            using (Form window = new Form())
            {
                InstallInstancePage page = new InstallInstancePage();
                window.Text = InstallInstancePage.TEXT_HEADER;
                window.ClientSize = page.Size;
                window.FormBorderStyle = FormBorderStyle.FixedDialog;
                window.Controls.Add(page);
                window.Shown += delegate
                {
                    string summary = string.Empty;
                    page.EnableTimer(true);
                    done = custom ? SetupCustom(page, customConnection, customFolder, ref summary) : SetupDefault(page, ref summary);
                    page.EnableTimer(false);

                    string result = done ? InstallInstancePage.SUCCESS_INSTALLED : summary;
                    Console.WriteLine(page.Output);
                    Console.WriteLine(result);
                    if (custom)
                        MessageBox.Show(result, window.Text, MessageBoxButtons.OK, done ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                    window.Close();
                };
                Application.Run(window);
            }
            return done ? 0 : 1;
        }

        /// <summary>
        /// Installs the instance (whose installer step also writes the connection file and the
        /// marker), copies the database files to the application folder, attaches them and creates
        /// the application's login, sets the file permissions and verifies the install.
        /// </summary>
        public static bool SetupDefault(InstallInstancePage page, ref string summary)
        {
            int exitCode = 0;
            page.CreateApplicationFolder();
            if (!page.RunInstaller(ref summary, false, ref exitCode))
                return false;
            if (!page.CopyDatabaseFilesToFolder(page.GetApplicationFolder(), ref summary))
                return false;
            if (!page.CreateLoginForDefaultInstall(ref summary))
                return false;
            page.SetFilePermissions();
            return page.VerifyDefaultInstall(ref summary);
        }

        /// <summary>
        /// Copies the database files to the folder chosen, attaches them on the server chosen and
        /// writes the connection file for that server and login.
        /// </summary>
        public static bool SetupCustom(InstallInstancePage page, DatabaseConnection connection, string folder, ref string summary)
        {
            if (!page.CopyDatabaseFilesToFolder(folder, ref summary))
                return false;
            if (!page.AttachDb(connection, folder, ref summary))
                return false;
            page.WriteCustomConfigFile(connection);
            return true;
        }
    }
}
