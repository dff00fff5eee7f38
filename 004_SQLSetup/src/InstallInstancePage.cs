/*
 * A WinForms user control that runs the database setup steps one call at a time and records each
 * step in a read-only multiline text box, which callers read back through Output. RunInstaller
 * finds and silently runs the engine installer. On success it writes the connection config file
 * and an install marker file into the application folder under CommonApplicationData. Later calls
 * copy the MDF/LDF files, attach them as database LE, create LELogin and give it a server role,
 * set file permissions, and verify the result. Each bool step reports failure by returning false
 * and writing a message into its ref summary. The shared state is the log text box and the
 * application folder path, which each method rebuilds from the same CommonApplicationData plus
 * folder-name string.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Security.Principal;

namespace SQLSetup
{
    public partial class InstallInstancePage : UserControl
    {
        //New text
        public const string TEXT_HEADER = "Installing database engine...";
        public const string SUCCESS_INSTALLED = "Database has been successfully setup.";
        /// <summary>
        /// The ERROR_ constants that contain {0} are string.Format templates. RunInstaller fills
        /// {0} with an exception message or with GetErrorTextForCode's text, and the database and
        /// login steps fill it with the exception message.
        /// </summary>
        public const string ERROR_INSTALLFAILED = "Database setup has failed: '{0}'.";
        public const string ERROR_FAILEDTOCREATEDB = "Failed to create application database: '{0}'";
        public const string ERROR_FAILEDTOCREATELOGIN = "Failed to create application login: '{0}'.";
        public const string ERROR_FAILEDTOASSIGNLOGINROLE = "Failed to assign role to application login: '{0}'.";
        public const string ERROR_SQLALREADYINSTALLED = "A copy of the database engine is already installed on this machine.";
        public const string ERROR_SQLSETUPFILEMISSING = "Setup file for database engine missing.";
        public const string ERROR_DATABASEFILEMISSING = "database file missing.";

        /// <summary>
        /// Returns everything logged so far by AddOutput, one entry per line, so a caller can show
        /// or save the full log after any step.
        /// </summary>
        public string Output
        {
            get { return outputTextBox.Text; }
        }

        /// <summary>
        /// InitializeComponent must run first, because it creates the text box, progress bar and
        /// timer that every other method uses. Open has an empty body, so construction only builds
        /// the controls.
        /// </summary>
        public InstallInstancePage()
        {
            this.InitializeComponent();
            Open();
        }

        /// <summary>
        /// Fires every 5000 ms (the timer's designer Interval), but only while EnableTimer(true) is
        /// in effect. It forces a repaint and processes queued window messages so the page can
        /// redraw while a long setup step runs.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            this.Invalidate();
            System.Windows.Forms.Application.DoEvents();
        }

        private void Open()
        {

        }

        /// <summary>
        /// Switching the timer on starts the periodic repaint in timer_Tick, and switching it off
        /// stops it. Calling it twice with the same value has no further effect.
        /// </summary>
        public void EnableTimer(bool state)
        {
            if (state == true)
            {
                this.timer.Enabled = true;
            }
            else
            {
                this.timer.Enabled = false;
            }
        }

        /// <summary>
        /// Each call reassigns the whole Text with the new entry and a CRLF appended. The box
        /// therefore always ends with a line break, and each call rebuilds the full contents.
        /// </summary>
        private void AddOutput(string text)
        {
            this.outputTextBox.Text += text + "\r\n";
        }

        /// <summary>
        /// Returns true only when the installer process exits with 0, 1641 or 3010 and
        /// Helper.IsExpressInstalled then reports true. exitCode is assigned only after the process
        /// exits, so on the early returns it keeps the caller's value. summary is set on every path
        /// except the one where Start returns false.
        /// </summary>
        public bool RunInstaller(ref string summary, bool disableNetworking, ref int exitCode)
        {
            AddOutput("-- Running installer... --");
            AddOutput("This step will take several minutes.");

            //Sanity check: Ensure that SQL is not already installed
            if (Helper.IsExpressInstalled())
            {
                // This check runs before any file search or process start, so an existing
                // installation leaves nothing changed except the log.
                summary = ERROR_SQLALREADYINSTALLED;
                AddOutput("CANCELLED: SQL EXPRESS is already installed.");
                return false;
            }

            System.Threading.Thread.Sleep(500);

            this.progressBar.Enabled = true;
            System.Windows.Forms.Application.DoEvents();

            // The installer is searched for in four places, and each place is tried only if the
            // previous one failed. The order is CurrentDirectory\LE.SqlExpress.2008,
            // CurrentDirectory itself, the temp folder's LE.SqlExpress.2008 subfolder, and finally
            // any temp subfolder whose name starts with VSD.
            string installFilePath = System.Environment.CurrentDirectory + "\\LE.SqlExpress.2008\\SQLEXPR_x86_ENU.exe";

            //Check the embedded setup files get placed in the current working directory by visual studio installer...
            if (Helper.DoesFileExist(installFilePath) == false)
            {
                //Alt 1: The ClickOnce/Windows Installer process places the files in the current working directory
                installFilePath = Environment.CurrentDirectory + "\\SQLEXPR_x86_ENU.exe";
            }

            // Path.GetTempPath returns a path that ends with a separator. That is why the VSD
            // probe below can append subDirInfo.Name straight after it.
            if (Helper.DoesFileExist(installFilePath) == false)
            {
                //Alt 1: The ClickOnce/Windows Installer process places the files in the windows temp folder...
                installFilePath = Path.GetTempPath() + "\\LE.SqlExpress.2008\\SQLEXPR_x86_ENU.exe";
            }

            if (Helper.DoesFileExist(installFilePath) == false)
            {
                //The install file is not in the expected place.... possibly in a vsd install folder under temp/appdata, try to find it...
                DirectoryInfo dirInfo = new DirectoryInfo(Path.GetTempPath());
                string dirToFind = "VSD";
                // The "VSD*" pattern matches only direct subfolders of temp whose names start with
                // VSD, and the loop stops at the first one that holds the installer. If none holds
                // it, installFilePath keeps the last candidate probed, or the earlier value if no
                // VSD folder exists. That is the path the failure message below reports.
                foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories(dirToFind + "*"))
                {
                    //Found a VSD folder, is the folder.... is it a directory...?
                    installFilePath = Path.GetTempPath() + subDirInfo.Name + "\\LE.SqlExpress.2008\\SQLEXPR_x86_ENU.exe";
                    if (Helper.DoesFileExist(installFilePath))
                    {
                        break;
                    }
                }
            }

            // Reached with the last candidate path tried, so the log shows where the final probe
            // looked, not every location.
            if (Helper.DoesFileExist(installFilePath) == false)
            {
                this.progressBar.Enabled = false;
                summary = ERROR_SQLSETUPFILEMISSING;
                AddOutput("FAILED: SQL EXPRESS install file cannot be located.'" + installFilePath + "'");
                return false;
            }

            AddOutput("Install file location: '" + installFilePath + "'");

            //Create process instance
            Process p = null;

            // The finally block turns the progress bar off and disposes the process on every exit,
            // including the returns inside the try and the catch.
            try
            {
                //Start process
                this.progressBar.Enabled = true;

                p = new Process();

                //Set options
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = installFilePath;

                //Parameters...
                string installArguments = "/q /hideconsole /action=Install /features=SQL /SecurityMode=SQL /SAPWD=<SA_PASSWORD> /instancename=LIBRARYEXPRESS /enableranu=0 /sqlsvcaccount=\"@ACCOUNT\" /AddCurrentUserAsSqlAdmin /skiprules=RebootRequiredCheck";
                // The instancename in the arguments must stay in step with the ".\\LIBRARYEXPRESS"
                // server name used by CreateLoginForDefaultInstall and WriteConfigFile, or later
                // connections will target an instance that was never created. TCP is turned on
                // only when networking is not disabled, and "@ACCOUNT" is a token replaced below.
                if (!disableNetworking)
                {
                    installArguments += " /TCPENABLED=\"1\"";
                }

                //Determine localised System account name...
                string strSystemProfile = GetLocalisedNetworkServiceAccountName();
                // The service account name is read from the NetworkService SID, so it matches the
                // OS language. If the lookup fails, the helper returns an empty string and the
                // literal SYSTEM account name is put in its place. Either value lands inside the
                // quotes that already surround @ACCOUNT.
                if (strSystemProfile != string.Empty)
                {
                    installArguments = installArguments.Replace("@ACCOUNT", strSystemProfile);
                }
                else
                {
                    //Default to SYSTEM...
                    installArguments = installArguments.Replace("@ACCOUNT", @"NT AUTHORITY\SYSTEM");
                }

                startInfo.Arguments = installArguments;

                //Reqd.
                startInfo.RedirectStandardOutput = true;
                // Redirecting standard streams needs UseShellExecute set to false.
                // BeginOutputReadLine and BeginErrorReadLine below throw unless output and error
                // are redirected, so these settings and those calls must change together.
                startInfo.RedirectStandardInput = true;
                startInfo.RedirectStandardError = true;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;

                p.StartInfo = startInfo;

                this.progressBar.Enabled = false;

                AddOutput("-- SQL Express installer --");

                // If Start reports false, control falls through to the final return false with
                // summary and exitCode left unchanged.
                if (p.Start())
                {
                    // Reading both redirected streams asynchronously keeps the child's pipes
                    // drained, so the installer is not stalled writing to a full buffer while this
                    // method waits for it to exit.
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();
                    //Busy loop waiting for the process to exit... (generally the exit code indicates the failure...)
                    do
                    {
                    }
                    while (!p.HasExited);

                    //Display process exited code...
                    exitCode = p.ExitCode;

                    //Report installer exit code:
                    //0: The SQL Server 2008 R2 command-line parameters syntax check completed successfully.
                    //3010: The SQL Server 2008 R2 command-line parameters syntax check completed successfully, a restart is required.
                    //1641: The SQL Server 2008 R2 command-line parameters syntax check completed successfully, an unattended restart is required.
                    if (exitCode == 0 || exitCode == 1641 || exitCode == 3010)
                    {
                        // Even after a success exit code, the installation check runs again. A
                        // 3010 or 1641 exit, which the comment above describes as success with a
                        // restart required, still counts as success here. The config file is
                        // written before the marker file. If either write throws, the catch below
                        // turns the result into false with the exception text.
                        if (Helper.IsExpressInstalled() == true)
                        {
                            //The installer completed but does the instance exist? hopefully...
                            summary = SUCCESS_INSTALLED;

                            //Write a custom config file for SQL
                            WriteConfigFile();

                            //Write the install marker file
                            WriteInstallFile();

                            //Should exist if the process completes successfully...
                            AddOutput("SQL Express install succeeded.");

                            return true;
                        }
                        else
                        {
                            //The instance is not there, report a failure...
                            AddOutput("FAILED: SQL Express installer reported succeess but instance cannot be located.");
                            // This is the one failure path that clears summary instead of filling
                            // it, so the caller gets an empty message and must read Output for the
                            // reason.
                            summary = string.Empty;
                            return false;
                        }
                    }
                    else
                    {
                        // For example, exit code 50222 gives "Database setup has failed:
                        // 'InvalidPlatformOSServicePacks'.". An unmapped code such as 1234 gives
                        // "Database setup has failed: 'Unknown(Code: 1234)'.".
                        summary = string.Format(ERROR_INSTALLFAILED, GetErrorTextForCode(exitCode));
                        AddOutput("FAILED: SQL Express install failed: " + GetErrorTextForCode(exitCode));
                        return false;
                    }
                }

                // Reached only when p.Start() returned false.
                return false;
            }
            catch (Exception ex)
            {
                // Covers failures while starting the process, reading its exit code, or writing
                // the config and marker files after a successful install.
                summary = string.Format(ERROR_INSTALLFAILED, ex.Message);
                AddOutput("FAILED: SQL Express install failed: " + ex.Message);
                return false;
            }
            finally
            {
                this.progressBar.Enabled = false;
                if (p != null)
                {
                    p.Dispose();
                }
            }
        }

        /// <summary>
        /// Finds LE_Data.MDF and copies it together with LE_Log.LDF into destinationFilepath,
        /// overwriting existing copies. The LDF is assumed to sit next to the MDF that was found,
        /// so a missing LDF makes File.Copy throw, and the method returns false with the exception
        /// text. destinationFilepath must already exist, or File.Copy throws.
        /// </summary>
        public bool CopyDatabaseFilesToFolder(string destinationFilepath, ref string summary)
        {
            AddOutput("-- Copy database files to application folder --");

            try
            {
                string sourceFullFilePathName = Environment.CurrentDirectory + "\\LE.SqlExpress.2008\\LE_Data.MDF";

                if (Helper.DoesFileExist(sourceFullFilePathName) == false)
                {
                    //Alt 1: The ClickOnce/VisualStudio installer process places the databse files in the current working directory
                    sourceFullFilePathName = Environment.CurrentDirectory + "\\LE_Data.MDF";
                }

                if (Helper.DoesFileExist(sourceFullFilePathName) == false)
                {
                    //Alt 3: The databse file is not in the expected place.... possibly in a vsd install folder under temp, try to find it...
                    DirectoryInfo dirInfo = new DirectoryInfo(Path.GetTempPath());
                    string dirToFind = "VSD";
                    // This is the same VSD* search as in RunInstaller. When no VSD folder holds
                    // the file, the candidate left over from the loop fails the next check, and
                    // the system directory is tried last.
                    foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories(dirToFind + "*"))
                    {
                        //Found a VSD folder, is the folder is a directory...?
                        sourceFullFilePathName = Path.GetTempPath() + subDirInfo.Name + "\\LE.SqlExpress.2008\\LE_Data.MDF";
                        if (Helper.DoesFileExist(sourceFullFilePathName))
                        {
                            break;
                        }
                    }
                }

                // The system directory is the last location tried. It is probed only after the VSD
                // search has failed.
                if (Helper.DoesFileExist(sourceFullFilePathName) == false)
                {
                    //Alt 4: The database file is in the windows folder...
                    sourceFullFilePathName = System.Environment.SystemDirectory + "\\LE_Data.MDF";
                }

                if (Helper.DoesFileExist(sourceFullFilePathName) == false)
                {
                    summary = ERROR_DATABASEFILEMISSING;
                    AddOutput("FAILED: Cannot locate database file(s) in temporary location.");
                    return false;
                }

                // workingDir comes from the MDF that was actually found, so both copies read from
                // that one folder. For example, a hit in temp\VSD12\LE.SqlExpress.2008 copies both
                // files from there.
                string sourceFilepath = String.Empty;
                string workingDir = Path.GetDirectoryName(sourceFullFilePathName);

                //MDF Data file
                sourceFilepath = workingDir + "\\LE_Data.MDF";
                System.IO.File.Copy(sourceFilepath, destinationFilepath + "\\LE_Data.MDF", true);

                //LDF Database log file
                sourceFilepath = workingDir + "\\LE_Log.LDF";
                System.IO.File.Copy(sourceFilepath, destinationFilepath + "\\LE_Log.LDF", true);

                // This check only writes to the log. A missing copied MDF still ends with "Done."
                // and a return value of true.
                if (Helper.DoesFileExist(destinationFilepath + "\\LE_Data.MDF") == false)
                {
                    AddOutput("FAILED: Could not locate database file(s) copied to application folder.");
                }

                AddOutput("Done.");
            }
            catch (Exception ex)
            {
                summary = ex.Message;
                AddOutput("FAILED: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Attaches from the same CommonApplicationData folder that GetApplicationFolder returns,
        /// so files copied there by CopyDatabaseFilesToFolder can be attached.
        /// </summary>
        public bool AttachDb(DatabaseConnection databaseConnection, ref string summary)
        {
            return AttachDb(databaseConnection, Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express", ref summary);
        }

        /// <summary>
        /// Opens a connection from the supplied settings and attaches the MDF and LDF in filepath
        /// as database LE. It then turns AUTO_CLOSE off, which can only succeed after the attach,
        /// so the order of the two statements matters. Attaching when a database named LE already
        /// exists makes the first statement fail, and the method returns false.
        /// </summary>
        public bool AttachDb(DatabaseConnection databaseConnection, string filepath, ref string summary)
        {
            AddOutput("-- Attaching database files to SQL --");
            string strSQL = string.Empty;
            SqlConnection connection = null;
            SqlCommand cmd = null;
            try
            {
                //Connect to SQL Server
                connection = new SqlConnection(databaseConnection.GetConnectionString());
                connection.Open();

                //Run a command
                strSQL = "CREATE DATABASE LE ON (FILENAME = '@MDFFILEPATH'), (FILENAME = '@LDFFILEPATH') FOR ATTACH";
                // Single quotes in the path are doubled so the path stays inside the T-SQL string
                // literal. For example, C:\O'Neil\LE_Data.MDF becomes C:\O''Neil\LE_Data.MDF.
                strSQL = strSQL.Replace("@MDFFILEPATH", (filepath + "\\LE_Data.MDF").Replace("'", "''"));
                strSQL = strSQL.Replace("@LDFFILEPATH", (filepath + "\\LE_Log.LDF").Replace("'", "''"));

                cmd = new SqlCommand(strSQL, connection);
                cmd.ExecuteNonQuery();

                //Update config table
                strSQL = "ALTER DATABASE LE SET AUTO_CLOSE OFF";
                cmd = new SqlCommand(strSQL, connection);
                cmd.ExecuteNonQuery();

                //Close connection
                connection.Close();

                AddOutput("Done.");
            }
            catch (Exception ex)
            {
                summary = string.Format(ERROR_FAILEDTOCREATEDB, ex.Message);
                // strSQL holds the last statement assigned, so the log shows which statement
                // failed. If the connection itself failed to open, strSQL is still empty and the
                // entry reads "FAILED: ''".
                AddOutput("FAILED: '" + strSQL + "'\r\n" + ex.Message);
                return false;
            }
            finally
            {
                // Disposes only the command object held at the end and the connection. Disposing
                // the connection also closes it when an exception skipped the explicit Close.
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Connects as sa to .\LIBRARYEXPRESS, the instance named in RunInstaller's arguments, and
        /// attaches the database from the default application folder first. The attach must come
        /// first because CreateLogin sets the login's default database to LE. If the attach fails,
        /// summary already carries the attach error.
        /// </summary>
        public bool CreateLoginForDefaultInstall(ref string summary)
        {
            DatabaseConnection dbConnection = new DatabaseConnection(".\\LIBRARYEXPRESS", false, "sa", "<SA_PASSWORD>");

            //Attach database via SQL command so we can specify the filepath...
            if (AttachDb(dbConnection, ref summary) == true)
            {
                //Create login so we don't have to use sa in the config file.
                return CreateLoginForDefaultInstall(dbConnection, ref summary);
            }

            return false;
        }

        /// <summary>
        /// Runs CreateLogin and then AssignLoginRole, and stops at the first failure. summary then
        /// holds that step's formatted error. A login created by the first step stays in place if
        /// role assignment fails.
        /// </summary>
        public bool CreateLoginForDefaultInstall(DatabaseConnection databaseConnection, ref string summary)
        {
            //Existing setup....
            if (CreateLogin(databaseConnection, ref summary) == false)
                return false;

            if (AssignLoginRole(databaseConnection, ref summary) == false)
                return false;

            return true;
        }

        /// <summary>
        /// Creates LELogin with LE as its default database, so LE must already be attached. Running
        /// this a second time against the same server fails because the login exists, and it
        /// returns false with ERROR_FAILEDTOCREATELOGIN.
        /// </summary>
        private bool CreateLogin(DatabaseConnection databaseConnection, ref string summary)
        {
            AddOutput("-- Creating login --");

            SqlConnection connection = null;
            SqlCommand cmd = null;

            try
            {
                //Connect to SQL Server
                connection = new SqlConnection(databaseConnection.GetConnectionString());

                //Create login
                string strSQL = "CREATE LOGIN LELogin WITH PASSWORD = '@PASSWORD', DEFAULT_DATABASE = LE";
                // The password placed here is the same literal that WriteConfigFile encrypts into
                // the config file. The two must stay identical, or the application cannot log in
                // with the saved settings.
                strSQL = strSQL.Replace("@PASSWORD", "<LOGIN_PASSWORD>");

                cmd = new SqlCommand(strSQL, connection);
                cmd.CommandType = CommandType.Text;
                // cmd.Connection is the same object as connection, so opening it here and
                // disposing connection in finally act on one connection.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();

                AddOutput("Done.");
            }
            catch (Exception ex)
            {
                summary = string.Format(ERROR_FAILEDTOCREATELOGIN, ex.Message);
                AddOutput("FAILED: " + ex.Message);
                return false;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Adds LELogin to the sysadmin server role. The login must already exist, which is why
        /// CreateLoginForDefaultInstall calls this only after CreateLogin succeeds.
        /// </summary>
        private bool AssignLoginRole(DatabaseConnection databaseConnection, ref string summary)
        {
            AddOutput("-- Assign role to login --");

            SqlConnection connection = null;
            SqlCommand cmd = null;

            try
            {
                //Connect to SQL Server
                connection = new SqlConnection(databaseConnection.GetConnectionString());

                //Assign role to login
                cmd = new SqlCommand("EXEC sp_addsrvrolemember 'LELogin', 'sysadmin'", connection);
                cmd.CommandType = CommandType.Text;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();

                AddOutput("Done.");
            }
            catch (Exception ex)
            {
                summary = string.Format(ERROR_FAILEDTOASSIGNLOGINROLE, ex.Message);
                AddOutput("FAILED: " + ex.Message);
                return false;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Three checks are hard failures that return false: the engine installation, the default
        /// instance, and the running service. The four connection and query checks after them only
        /// log a warning, and the method still returns true. Each helper call can overwrite
        /// summary, so on true it holds whatever the last helper wrote.
        /// </summary>
        public bool VerifyDefaultInstall(ref string summary)
        {
            AddOutput("-- Summary --");

            //Sanity check: Ensure that SQL is already installed
            if (Helper.IsExpressInstalled() == false)
            {
                summary = "SQL Express installation NOT found.";
                AddOutput("FAILED: SQL Express installation NOT found.");
                return false;
            }
            else
            {
                if (Helper.IsDefaultInstanceInstalled() == false)
                {
                    summary = "Default SQL Express installation 'LibraryExpress' NOT found.";
                    AddOutput("INFO: Default SQL Express installation 'LibraryExpress' NOT found.");
                    return false;
                }
                else
                {
                    //Validate the service is running...
                    if (Helper.IsDefaultServiceRunning(ref summary) == false)
                    {
                        // Whatever IsDefaultServiceRunning wrote into summary is kept and
                        // prefixed, so the caller sees the helper's detail after the label.
                        summary = "Default SQL Express service is:" + summary;
                        AddOutput("WARN: " + summary);
                        return false;
                    }
                    else
                    {
                        // These checks do not depend on one another. A failed connect still lets
                        // the following queries run, so one call logs every warning at once.
                        if (Helper.ConnectToDefaultInstanceWithAdminLogin(ref summary) == false)
                        {
                            AddOutput("WARN: Attempt to connect to default SQL Express with admin login FAILED.");
                        }

                        //Get default instance application settings
                        if (Helper.GetDefaultInstanceInfoDbWithAdminLogin(ref summary) == false)
                        {
                            AddOutput("WARN: Attempt to connect default SQL Express with default login FAILED.");
                        }

                        //Validate the default instance can be accessed with the default user account
                        if (Helper.ConnectToDefaultInstanceDbWithDefaultLogin(ref summary) == false)
                        {
                             AddOutput("WARN: Attempt to query default SQL Express database with default login FAILED.");   
                        }

                        //Validate the default instance can be accessed with the default user account
                        if (Helper.RunCrudOnDefaultInstanceDbWithDefaultLogin(ref summary) == false)
                        {
                            AddOutput("WARN: Attempt to run test query on default SQL Express database with default login FAILED.");
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Grants the Guests and NetworkService accounts access to the application folder and four
        /// files in it, and skips any that do not exist. The account names come from well-known
        /// SIDs, so they resolve on any OS language. Errors are only logged, and the method returns
        /// nothing, so a caller can detect failure only through Output.
        /// </summary>
        public void SetFilePermissions()
        {
            AddOutput("-- Adding file permissions to database files --");

            try
            {
                SecurityIdentifier guestsSID = new SecurityIdentifier(WellKnownSidType.BuiltinGuestsSid, null);
                // Translate throws when the SID cannot be mapped to an account. The catch below
                // then logs the failure, and no permissions at all are applied.
                NTAccount guestsAC = (NTAccount)guestsSID.Translate(typeof(NTAccount));

                SecurityIdentifier networkSvcSID = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);
                NTAccount networkSvcAC = (NTAccount)networkSvcSID.Translate(typeof(NTAccount));

                //Folder
                string filePath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express";
                if (Helper.DoesFolderExist(filePath))
                {
                    Helper.AddAccessForAccountOnFileObject(filePath, guestsAC);
                    Helper.AddAccessForAccountOnFileObject(filePath, networkSvcAC);
                }

                //Setup marker file
                filePath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express\\SQLSetup.DBInstall";
                if (Helper.DoesFileExist(filePath))
                {
                    Helper.AddAccessForAccountOnFileObject(filePath, guestsAC);
                    Helper.AddAccessForAccountOnFileObject(filePath, networkSvcAC);
                }

                //MDF Database file
                filePath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express\\LE_Data.MDF";
                if (Helper.DoesFileExist(filePath))
                {
                    Helper.AddAccessForAccountOnFileObject(filePath, guestsAC);
                    Helper.AddAccessForAccountOnFileObject(filePath, networkSvcAC);
                }

                //LDF Database log file
                filePath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express\\LE_Log.LDF";
                if (Helper.DoesFileExist(filePath))
                {
                    Helper.AddAccessForAccountOnFileObject(filePath, guestsAC);
                    Helper.AddAccessForAccountOnFileObject(filePath, networkSvcAC);
                }

                //Config file
                filePath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express\\DatabaseConfig.xml";
                if (Helper.DoesFileExist(filePath))
                {
                    Helper.AddAccessForAccountOnFileObject(filePath, guestsAC);
                    Helper.AddAccessForAccountOnFileObject(filePath, networkSvcAC);
                }
                AddOutput("Done.");
            }
            catch (Exception ex)
            {
                AddOutput("FAILED: " + ex.Message);
            }
        }

        /// <summary>
        /// Maps installer exit codes to short names. For example, 50037 and 50251 both return
        /// "MissingMSXml", and 50222 and 70003 share "InvalidPlatformOSServicePacks". Any other
        /// code, such as 42, returns "Unknown(Code: 42)", so the result is never empty.
        /// </summary>
        private string GetErrorTextForCode(int code)
        {
            switch (code)
            {
                case 50037:
                case 50251:
                    {
                        return "MissingMSXml";
                    }
                case 50198:
                case 50236:
                    {
                        return "InsufficientHardware";
                    }
                case 50222:
                    {
                        return "InvalidPlatformOSServicePacks";
                    }
                case 50247:
                case 50248:
                    {
                        return "InvalidPaltformIE";
                    }
                case 70003:
                    {
                        return "InvalidPlatformOSServicePacks";
                    }
                case 70004:
                    {
                        return "AnotherInstanceRunning";
                    }
                case 70032:
                    {
                        return "BetaComponentsFailure";
                    }
                case 70033:
                    {
                        return "InvalidPlatformArchitecture";
                    }
                default:
                    {
                        return "Unknown(Code: " + code.ToString() + ")";
                    }
            }
        }

        /// <summary>
        /// Creates the application folder if it is missing, then checks again so the log shows
        /// whether it now exists. "Done." is logged in both outcomes.
        /// </summary>
        public void CreateApplicationFolder()
        {
            AddOutput("-- Create Application folder --");

            string folder = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express";

            if (Helper.DoesFolderExist(folder) == false)
            {
                Helper.CreateFolder(folder);
            }

            if (Helper.DoesFolderExist(folder))
            {
                AddOutput("Application folder location: '" + folder + "'");
            }
            else
            {
                AddOutput("FAILED: Application folder cannot be created at: '" + folder + "'");
            }

            AddOutput("Done.");
        }

        /// <summary>
        /// Several methods in this control build the same path inline. Changing the folder here
        /// alone leaves WriteConfigFile, WriteInstallFile, SetFilePermissions, AttachDb and
        /// CreateApplicationFolder using the old location.
        /// </summary>
        public string GetApplicationFolder()
        {
            return Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express";
        }

        /// <summary>
        /// Writes a one-row DataSet as XML: the root element is named after the DataSet and the row
        /// element after the Database table. WriteXml replaces any existing file. The fixed server,
        /// login and encrypted password here must match the instance and login that RunInstaller
        /// and CreateLogin set up.
        /// </summary>
        private void WriteConfigFile()
        {
            //Ensure folder exists...
            string folder = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express";
            if (Helper.DoesFolderExist(folder) == false)
            {
                Helper.CreateFolder(folder);
            }

            //Build filepath
            string filepath = folder + "\\DatabaseConfig.xml";

            using (DataSet dsConfig = new DataSet("DatabaseConfig"))
            {
                dsConfig.Locale = System.Globalization.CultureInfo.InvariantCulture;

                dsConfig.Tables.Add("Database");
                dsConfig.Tables[0].Columns.Add("Server", typeof(string));
                dsConfig.Tables[0].Columns.Add("UserName", typeof(string));
                dsConfig.Tables[0].Columns.Add("Password", typeof(string));
                dsConfig.Tables[0].Columns.Add("UseWindowsAuthentication", typeof(bool)); //Integrated mode
                dsConfig.Tables[0].Columns.Add("UseUserInstance", typeof(bool)); 

                DataRow drNewRow = dsConfig.Tables[0].NewRow();
                drNewRow["Server"] = ".\\LIBRARYEXPRESS";
                drNewRow["UserName"] = "LELogin";
                drNewRow["Password"] = Helper.EncryptString("<LOGIN_PASSWORD>");
                drNewRow["UseWindowsAuthentication"] = false;
                drNewRow["UseUserInstance"] = false;
                dsConfig.Tables[0].Rows.Add(drNewRow);

                dsConfig.WriteXml(filepath);
            }
        }

        /// <summary>
        /// Uses the same schema as WriteConfigFile but fills it from the caller's connection. With
        /// Windows authentication, UserName and Password stay unset in the row, so WriteXml leaves
        /// those elements out of the file.
        /// </summary>
        public void WriteCustomConfigFile(DatabaseConnection dbConnection)
        {
            //Ensure folder exists...
            string folder = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express";
            if (Helper.DoesFolderExist(folder) == false)
            {
                Helper.CreateFolder(folder);
            }

            //Build filepath
            string filepath = folder + "\\DatabaseConfig.xml";

            using (DataSet dsConfig = new DataSet("DatabaseConfig"))
            {
                dsConfig.Locale = System.Globalization.CultureInfo.InvariantCulture;

                dsConfig.Tables.Add("Database");
                dsConfig.Tables[0].Columns.Add("Server", typeof(string));
                dsConfig.Tables[0].Columns.Add("UserName", typeof(string));
                dsConfig.Tables[0].Columns.Add("Password", typeof(string));
                dsConfig.Tables[0].Columns.Add("UseWindowsAuthentication", typeof(bool)); //Integrated mode
                dsConfig.Tables[0].Columns.Add("UseUserInstance", typeof(bool));

                DataRow drNewRow = dsConfig.Tables[0].NewRow();

                drNewRow["Server"] = dbConnection.Server;

                if (dbConnection.UseWindowsAuthentication == true)
                {
                    //Add windows auth
                    drNewRow["UseWindowsAuthentication"] = true;
                }
                else
                {
                    //Add username & password
                    drNewRow["UseWindowsAuthentication"] = false;

                    drNewRow["UserName"] = dbConnection.Username;

                    string encryptPassword = dbConnection.Password;
                    // An empty password is stored as an empty string without encryption. For
                    // example, "" stays "", while any non-empty value goes through
                    // Helper.EncryptString first.
                    if (encryptPassword != string.Empty)
                    {
                        //Encrypt the string...
                        encryptPassword = Helper.EncryptString(encryptPassword);
                    }
                    drNewRow["Password"] = encryptPassword;
                }

                drNewRow["UseUserInstance"] = false;

                dsConfig.Tables[0].Rows.Add(drNewRow);

                dsConfig.WriteXml(filepath);
            }
        }

        /// <summary>
        /// The marker file has no content; only its presence matters. File.Create truncates an
        /// existing file, and disposing the returned stream right away releases the handle so
        /// SetFilePermissions can change the file later.
        /// </summary>
        private void WriteInstallFile()
        {
            //Ensure folder exists...
            string folder = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Library Express";
            if (Helper.DoesFolderExist(folder) == false)
            {
                Helper.CreateFolder(folder);
            }

            //Build filepath
            string filepath = folder + "\\SQLSetup.DBInstall";

            File.Create(filepath).Dispose();
        }

        /// <summary>
        /// Returns the LocalSystem account name in the OS's language, or an empty string if the SID
        /// cannot be translated.
        /// </summary>
        private string GetLocalisedSystemAccountName()
        {
            try
            {
                //This works on localised OS's!
                SecurityIdentifier systemSID = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
                NTAccount systemAC = (NTAccount)systemSID.Translate(typeof(NTAccount));
                return systemAC.Value;
            }
            catch
            {
                return string.Empty;
            }
        }

        private string GetLocalisedNetworkServiceAccountName()
        {
            try
            {
                //This works on localised OS's!
                SecurityIdentifier networkSID = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null);
                NTAccount networkAC = (NTAccount)networkSID.Translate(typeof(NTAccount));
                return networkAC.Value;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
