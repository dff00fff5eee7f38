/*
 * Probes the machine for a SQL Server Express instance named LIBRARYEXPRESS, tests it and prepares
 * the machine for the library application. The registry probes read both the native and the
 * Wow6432Node view of HKLM and succeed if either one matches, while the service probes ask the
 * Windows service manager about that instance's service. Each database method builds a
 * DatabaseConnection, opens a SqlConnection from its string and runs a single batch. Failure is
 * reported by returning false with the exception text in the ref string, so callers must check the
 * bool before trusting that text. The remaining helpers handle folders, shortcuts, ACLs and a
 * reversible string cipher.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Diagnostics;
using Microsoft.Win32;
using IWshRuntimeLibrary;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;

namespace SQLSetup
{
    /// <summary>
    /// Holds no state; every member is static except IsDefaultServiceInstalled, which can only be
    /// called through an instance.
    /// </summary>
    class Helper
    {
        /// <summary>
        /// Root under HKLM whose subkeys are scanned for instance keys; the 64 variant is the
        /// Wow6432Node path, the 32-bit registry view on 64-bit Windows.
        /// </summary>
        public const string REGISTRY_SQLSVRROOT = @"Software\Microsoft\Microsoft SQL Server\";
        public const string REGISTRY_SQLSVRROOT64 = @"Software\Wow6432Node\Microsoft\Microsoft SQL Server\";

        /// <summary>
        /// Key whose values are instance names; the instance counts as present when a value named
        /// REGISTRY_LIBEXPINSTANCENAME exists here.
        /// </summary>
        public const string REGISTRY_LIBEXPINSTANCE = @"Software\Microsoft\Microsoft SQL Server\Instance Names\SQL";
        public const string REGISTRY_LIBEXPINSTANCE64 = @"Software\Wow6432Node\Microsoft\Microsoft SQL Server\Instance Names\SQL";
        public const string REGISTRY_LIBEXPINSTANCENAME = "LIBRARYEXPRESS";

        /// <summary>
        /// Prefixes matched with StartsWith, so "MSSQL10.X" and "MSSQL.1" qualify, but
        /// "MSSQL10_50.X" matches neither because its character after MSSQL10 is an underscore.
        /// </summary>
        public const string REGISTRY_OLDINSTANCENAME = "MSSQL.";
        public const string REGISTRY_INSTANCENAME = "MSSQL10.";
        /// <summary>
        /// Relative path joined to an instance subkey name, giving for example "MSSQL10.X\Setup\",
        /// where the Edition value is read.
        /// </summary>
        private const string REGISTRY_SETUP = @"\Setup\";
        private const string REGISTRY_EDITION = "Edition";
        private const string REGISTRY_EXPRESSEDITION = "Express Edition";

        /// <summary>
        /// Any exception, such as from a malformed path, becomes false, so false means either
        /// absent or unreadable.
        /// </summary>
        public static bool DoesFileExist(string fileName)
        {
            try
            {
                return File.Exists(fileName);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public static bool DoesFolderExist(string directoryPath)
        {
            try
            {
                return Directory.Exists(directoryPath);
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// CreateDirectory also builds missing parent folders and does nothing for an existing
        /// folder, so true means the folder exists afterwards.
        /// </summary>
        public static bool CreateFolder(string directoryPath)
        {
            try
            {
                Directory.CreateDirectory(directoryPath);
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Process.Start opens the file with its associated program; any failure, such as no
        /// association or a missing file, yields false.
        /// </summary>
        public static bool OpenFile(string fileName)
        {
            try
            {
                Process.Start(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a .lnk named text inside the destination folder; for destination D and text T the
        /// file is D\T.lnk.
        /// </summary>
        public static bool CreateShortcut(string sourceFile, string destination, string text)
        {
            try
            {
                WshShell wshShell = new WshShellClass();
                IWshRuntimeLibrary.IWshShortcut shortcut;
                // The extension must be .lnk for WshShell to return an IWshShortcut that the cast
                // accepts.
                shortcut = (IWshRuntimeLibrary.IWshShortcut)wshShell.CreateShortcut(destination + @"\" + text + ".lnk");
                shortcut.TargetPath = sourceFile;
                shortcut.Arguments = string.Empty;
                // Nothing is written to disk until Save; any COM or IO error there is caught and
                // returns false.
                shortcut.Save();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The 32-bit registry view is tried first and the Wow6432Node view only if that fails;
        /// either match is enough.
        /// </summary>
        public static bool IsExpressInstalled()
        {
            if (IsExpress32Installed() == true) return true;
            if (IsExpress64Installed() == true) return true;

            return false;
        }

        /// <summary>
        /// Scans instance subkeys whose default value is LIBRARYEXPRESS and whose Setup\Edition
        /// equals "Express Edition"; the first full match returns true.
        /// </summary>
        public static bool IsExpress32Installed()
        {
            try
            {
                using (RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(REGISTRY_SQLSVRROOT, false))
                {
                    if (rootKey == null) return false;

                    string[] instanceNames = rootKey.GetSubKeyNames();
                    // A root key with no subkeys has no instances to check.
                    if (instanceNames.Length == 0) return false;

                    foreach (string instanceName in instanceNames)
                    {
                        if (instanceName.StartsWith(REGISTRY_INSTANCENAME) == true ||
                            instanceName.StartsWith(REGISTRY_OLDINSTANCENAME) == true)
                        {
                            // GetValue("") reads the subkey's default value, which must equal the
                            // instance name exactly, case included.
                            string instance;
                            using (RegistryKey nameKey = rootKey.OpenSubKey(instanceName)) instance = (string)nameKey.GetValue("");
                            if (instance == REGISTRY_LIBEXPINSTANCENAME)
                            {
                                // If this Setup key is missing, instanceKey is null and the next
                                // line throws; the catch then ends the whole scan with false.
                                using (RegistryKey instanceKey = rootKey.OpenSubKey(instanceName + REGISTRY_SETUP, false))
                                {
                                    if ((string)instanceKey.GetValue(REGISTRY_EDITION) == REGISTRY_EXPRESSEDITION) return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any registry exception, including access denied, is treated as not installed.
                return false;
            }

            return false;
        }

        /// <summary>
        /// Same scan as IsExpress32Installed, but rooted at the Wow6432Node path.
        /// </summary>
        public static bool IsExpress64Installed()
        {
            try
            {
                using (RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(REGISTRY_SQLSVRROOT64, false))
                {
                    if (rootKey == null) return false;

                    string[] instanceNames = rootKey.GetSubKeyNames();
                    if (instanceNames.Length == 0) return false;

                    foreach (string instanceName in instanceNames)
                    {
                        if (instanceName.StartsWith(REGISTRY_INSTANCENAME) == true ||
                            instanceName.StartsWith(REGISTRY_OLDINSTANCENAME) == true)
                        {
                            string instance;
                            using (RegistryKey nameKey = rootKey.OpenSubKey(instanceName)) instance = (string)nameKey.GetValue("");
                            if (instance == REGISTRY_LIBEXPINSTANCENAME)
                            {
                                using (RegistryKey instanceKey = rootKey.OpenSubKey(instanceName + REGISTRY_SETUP, false))
                                {
                                    if ((string)instanceKey.GetValue(REGISTRY_EDITION) == REGISTRY_EXPRESSEDITION) return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// True when either registry view lists the instance; unlike IsExpressInstalled, the
        /// edition is not checked.
        /// </summary>
        public static bool IsDefaultInstanceInstalled()
        {
            if (IsDefault32InstanceInstalled() == true) return true;
            if (IsDefault64InstanceInstalled() == true) return true;

            return false;
        }

        public static bool IsDefault32InstanceInstalled()
        {
            try
            {
                using (RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(REGISTRY_LIBEXPINSTANCE, false))
                {
                    if (rootKey == null) return false;
                    // Only the presence of the value is tested; its data is never read.
                    if (rootKey.GetValue(REGISTRY_LIBEXPINSTANCENAME) != null) return true;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public static bool IsDefault64InstanceInstalled()
        {
            try
            {
                using (RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(REGISTRY_LIBEXPINSTANCE64, false))
                {
                    if (rootKey == null) return false;
                    if (rootKey.GetValue(REGISTRY_LIBEXPINSTANCENAME) != null) return true;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a controller for the named-instance service, whose name follows the
        /// MSSQL$InstanceName form; details is written only on the failure path.
        /// </summary>
        public bool IsDefaultServiceInstalled(ref string details)
        {
            using (ServiceController sqlSvrController = new ServiceController("MSSQL$LIBRARYEXPRESS"))
            try
            {
                string status = sqlSvrController.ServiceName;
                return true;
            }
            catch (System.Exception ex)
            {
                details = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reading Status queries the service manager; for a missing service that read throws
        /// InvalidOperationException, which lands in details.
        /// </summary>
        public static bool IsDefaultServiceRunning(ref string details)
        {
            using (ServiceController sqlSvrController = new ServiceController("MSSQL$LIBRARYEXPRESS"))
            try
            {
                if (sqlSvrController.Status == ServiceControllerStatus.Running) return true;
                else
                {
                    // For example, a stopped service yields "The status of the default SQL
                    // instance is 'Stopped'." and false.
                    details = string.Format("The status of the default SQL instance is '{0}'.", sqlSvrController.Status.ToString());
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                details = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Proves that the sa login can connect to the local named instance (".\" means this
        /// machine) and query the server catalog.
        /// </summary>
        public static bool ConnectToDefaultInstanceWithAdminLogin(ref string summary)
        {
            DatabaseConnection databaseConnection = new DatabaseConnection(@".\LIBRARYEXPRESS", false, "sa", "<SA_PASSWORD>");

            SqlConnection sqlConnection = null;
            SqlCommand sqlCommand = null;
            SqlDataReader dataReader = null;
            try
            {
                sqlConnection = new SqlConnection(databaseConnection.GetConnectionString());

                // Lists SQL-authenticated logins (type 'S'); the rows only prove that the query is
                // allowed and are never inspected.
                sqlCommand = new SqlCommand("SELECT name, type FROM sys.server_principals WHERE type='S'", sqlConnection);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Connection.Open();

                dataReader = sqlCommand.ExecuteReader();
                // The result of Read is ignored, so an empty result still returns true; summary is
                // untouched on success.
                dataReader.Read();
                if (dataReader != null) dataReader.Dispose();

                return true;

            }
            catch (System.Exception ex)
            {
                summary = ex.Message;
                return false;
            }
            finally
            {
                // The finally block disposes the command and connection on both paths; disposing
                // the connection also closes it.
                if (sqlCommand != null) sqlCommand.Dispose();
                if (sqlConnection != null) sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Same check as the sa version, but authenticating as LELogin, so true shows that this
        /// login exists and has its expected password.
        /// </summary>
        public static bool ConnectToDefaultInstanceWithDefaultLogin(ref string summary)
        {
            DatabaseConnection databaseConnection = new DatabaseConnection(@".\LIBRARYEXPRESS", false, "LELogin", "<LOGIN_PASSWORD>");

            SqlConnection sqlConnection = null;
            SqlCommand sqlCommand = null;
            SqlDataReader dataReader = null;
            try
            {
                sqlConnection = new SqlConnection(databaseConnection.GetConnectionString());

                sqlCommand = new SqlCommand("SELECT name, type FROM sys.server_principals WHERE type='S'", sqlConnection);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Connection.Open();

                dataReader = sqlCommand.ExecuteReader();
                dataReader.Read();
                if (dataReader != null) dataReader.Dispose();

                return true;

            }
            catch (System.Exception ex)
            {
                summary = ex.Message;
                return false;
            }
            finally
            {
                if (sqlCommand != null) sqlCommand.Dispose();
                if (sqlConnection != null) sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs sp_helpdb on LE and, on success, sets summary to "name(created) - status" from the
        /// first result set.
        /// </summary>
        public static bool GetDefaultInstanceInfoDbWithAdminLogin(ref string summary)
        {
            DatabaseConnection databaseConnection = new DatabaseConnection(@".\LIBRARYEXPRESS", false, "sa", "<SA_PASSWORD>");

            SqlConnection sqlConnection = null;
            SqlCommand sqlCommand = null;
            SqlDataReader dataReader = null;
            try
            {
                sqlConnection = new SqlConnection(databaseConnection.GetConnectionString());

                sqlCommand = new SqlCommand("exec sp_helpdb LE", sqlConnection);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Connection.Open();

                dataReader = sqlCommand.ExecuteReader();
                dataReader.Read();
                // The reader matches column names case-insensitively when no exact match exists,
                // so "Name" finds sp_helpdb's lowercase "name"; with no row, the indexer throws
                // and the catch returns false.
                summary = dataReader["Name"].ToString() + "(" + dataReader["Created"].ToString() + ") - " + dataReader["Status"].ToString();
                if (dataReader != null) dataReader.Dispose();
                return true;

            }
            catch (System.Exception ex)
            {
                summary = ex.Message;
                return false;
            }
            finally
            {
                if (sqlCommand != null) sqlCommand.Dispose();
                if (sqlConnection != null) sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// USE LE switches database inside the same batch, so success shows that LELogin can enter
        /// LE and read Setting; summary receives the first row's Name.
        /// </summary>
        public static bool ConnectToDefaultInstanceDbWithDefaultLogin(ref string summary)
        {
            DatabaseConnection databaseConnection = new DatabaseConnection(@".\LIBRARYEXPRESS", false, "LELogin", "<LOGIN_PASSWORD>");

            SqlConnection sqlConnection = null;
            SqlCommand sqlCommand = null;
            SqlDataReader dataReader = null;
            try
            {
                sqlConnection = new SqlConnection(databaseConnection.GetConnectionString());
                sqlCommand = new SqlCommand("USE LE SELECT Name FROM Setting", sqlConnection);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Connection.Open();
                dataReader = sqlCommand.ExecuteReader();
                dataReader.Read();
                // An empty Setting table leaves no current row, so this throws and the method
                // returns false with that message.
                summary = dataReader[0].ToString();
                if (dataReader != null) dataReader.Dispose();

                return true;
            }
            catch (System.Exception ex)
            {
                summary = ex.Message;
                return false;
            }
            finally
            {
                if (sqlCommand != null) sqlCommand.Dispose();
                if (sqlConnection != null) sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Same test as ConnectToDefaultInstanceDbWithDefaultLogin, but the caller chooses the
        /// server and credentials; a null databaseConnection throws inside the try and returns
        /// false.
        /// </summary>
        public static bool ConnectToCustomInstanceDb(DatabaseConnection databaseConnection, ref string summary)
        {
            SqlConnection sqlConnection = null;
            SqlCommand sqlCommand = null;
            SqlDataReader dataReader = null;
            try
            {
                sqlConnection = new SqlConnection(databaseConnection.GetConnectionString());
                sqlCommand = new SqlCommand("USE LE SELECT Name FROM Setting", sqlConnection);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Connection.Open();
                dataReader = sqlCommand.ExecuteReader();
                dataReader.Read();
                summary = dataReader[0].ToString();
                if (dataReader != null) dataReader.Dispose();
                return true;
            }
            catch (System.Exception ex)
            {
                summary = ex.Message;
                return false;
            }
            finally
            {
                if (sqlCommand != null) sqlCommand.Dispose();
                if (sqlConnection != null) sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Checks that LELogin can create, write to and drop a table in LE by running the whole
        /// round trip as one batch.
        /// </summary>
        public static bool RunCrudOnDefaultInstanceDbWithDefaultLogin(ref string summary)
        {
            DatabaseConnection databaseConnection = new DatabaseConnection(@".\LIBRARYEXPRESS", false, "LELogin", "<LOGIN_PASSWORD>");

            SqlConnection sqlConnection = null;
            SqlCommand sqlCommand = null;
            try
            {
                // NOCOUNT stops row-count messages; the IF EXISTS block drops any LE_TEMP left
                // behind so the CREATE that follows does not fail on a duplicate name.
                const string sqlStatements = @" SET NOCOUNT ON USE LE IF EXISTS (
	SELECT
		1
	FROM 
		INFORMATION_SCHEMA.TABLES
	WHERE
		TABLE_NAME 	= 'LE_TEMP'
	    	AND TABLE_SCHEMA	= 'dbo'
	    	AND TABLE_TYPE	= 'BASE TABLE'
) BEGIN
	USE LE
	DROP TABLE dbo.LE_TEMP
END

USE LE

CREATE TABLE dbo.LE_TEMP (
	Number smallint IDENTITY(1, 1) PRIMARY KEY
)

INSERT INTO dbo.LE_TEMP DEFAULT VALUES

USE LE

DROP TABLE dbo.LE_TEMP";

                sqlConnection = new SqlConnection(databaseConnection.GetConnectionString());
                sqlCommand = new SqlCommand(sqlStatements, sqlConnection);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Connection.Open();
                // ExecuteNonQuery returns only after the whole batch finishes, and a SQL error in
                // any statement throws into the catch.
                sqlCommand.ExecuteNonQuery();

                return true;
            }
            catch (System.Exception ex)
            {
                summary = ex.Message;
                return false;
            }
            finally
            {
                if (sqlCommand != null) sqlCommand.Dispose();
                if (sqlConnection != null) sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Creates the 'Default Admin.' role with every flag set to 1 and then a 'LE Admin' user in
        /// that role, using two batches on one open connection.
        /// </summary>
        public static bool CreateDefaultLogin(ref string summary)
        {
            DatabaseConnection databaseConnection = new DatabaseConnection(@".\LIBRARYEXPRESS", false, "LELogin", "<LOGIN_PASSWORD>");

            SqlConnection sqlConnection = null;
            SqlCommand sqlCommand = null;
            try
            {
                const string sqlRoleStatement = @" USE LE 
INSERT INTO MembershipRole(Name, Description, IsInteractive, HasExpiryDate, IsJoiningFeePayable,
						IsRenewalRequired, IsRenewalFeePayable, AllowBrowse, AllowEdit,
						AllowReview, AllowAddNew, AllowPrint, AllowManageLoans,
						AllowManageAllLoans, AllowManageAccounts, AllowManageAllAccounts, AllowEditLogin,
						AllowEditPersonal, AllowEditMembership, AllowEditSettings, AllowViewAllCollections)
VALUES ('Default Admin.', 'Default Admin. User Role', 
		1, 1, 1,
		1, 1, 1, 1, 
		1, 1, 1, 1,
		1, 1, 1, 1,
		1, 1, 1, 1)

SELECT SCOPE_IDENTITY()";

                sqlConnection = new SqlConnection(databaseConnection.GetConnectionString());
                sqlCommand = new SqlCommand(sqlRoleStatement, sqlConnection);
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Connection.Open();
                // The batch ends with SELECT SCOPE_IDENTITY(), so the scalar is the new role's ID,
                // a numeric value whose ToString such as "3" parses as an int.
                object scalar = sqlCommand.ExecuteScalar();
                int roleID = -1;
                // An ID that does not parse, or is below 1, returns false with summary unchanged;
                // the role row from the first batch stays, since no transaction spans both
                // batches.
                if (int.TryParse(scalar.ToString(), out roleID) == false) return false;
                if (roleID < 1) return false;

                // The parameter is added only after the first batch, which has none, and it is
                // sent with the next CommandText.
                sqlCommand.Parameters.Add(new SqlParameter("@ROLEID", roleID));
                
                // Looks up the ID of the 'Active' MEMBERSHIPSTATUS code; if no row matches,
                // @StatusID stays NULL and that NULL is inserted.
                sqlCommand.CommandText = @" USE LE 
DECLARE @StatusID int
SELECT @StatusID = ID FROM Code WHERE Type = 'MEMBERSHIPSTATUS' AND Description = 'Active';
INSERT INTO [User](IsActive, LastName, LoginName, Password, MembershipRoleID, MembershipRenewalChargeID, StatusID)
VALUES (1, 'Default Admin. Login', 'LE Admin', '', @ROLEID, -1, @StatusID)

SELECT SCOPE_IDENTITY()";
                                
                // The trailing SELECT of the second batch is discarded; only an error would change
                // the result. Each call adds a new role and user.
                sqlCommand.ExecuteNonQuery();

                return true;
            }
            catch (System.Exception ex)
            {
                summary = ex.Message;
                return false;
            }
            finally
            {
                if (sqlCommand != null) sqlCommand.Dispose();
                if (sqlConnection != null) sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Reads the folder's current ACL, adds Full Control for the account and writes it back, so
        /// existing rules are kept.
        /// </summary>
        public static bool AddAccessForAccountOnFileObject(string filepath, NTAccount account)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(filepath);
                DirectorySecurity directorySecurity = directoryInfo.GetAccessControl();
                // Two rules are added, one inheriting to subfolders (ContainerInherit) and one to
                // files (ObjectInherit); with PropagationFlags.None both also apply to the folder
                // itself.
                directorySecurity.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
                directorySecurity.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
                directoryInfo.SetAccessControl(directorySecurity);
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// RemoveAccessRuleAll drops every Allow rule for the account, whatever its rights, not
        /// just Full Control.
        /// </summary>
        public static bool RemoveAccessForAccountOnFileObject(string filepath, NTAccount account)
        {
            try
            {
                FileSecurity fileSecurity = File.GetAccessControl(filepath);
                fileSecurity.RemoveAccessRuleAll(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(filepath, fileSecurity);
                return true;
            }
            catch
            {
                return false;
            }
        }
		
	/// <summary>
	/// Encrypts with Rijndael using a key and IV derived from a fixed passphrase and returns
	/// Base64; DecryptString reverses it only if both keep the same passphrase, salt and derivation
	/// order.
	/// </summary>
	public static string EncryptString(string InputText)
        {
            // Empty input maps to empty output, matching the empty check in DecryptString.
            if (InputText == String.Empty) return "";

            string password = "ENCRYPTION_KEY_PLACEHOLDER";
            // Declare our crypto properties
            RijndaelManaged aesProvider = new RijndaelManaged();

            // Convert the Input Text & Password to a byte array
            byte[] textBytes = UnicodeEncoding.Unicode.GetBytes(InputText);
            // The salt is the ASCII text of the passphrase's length; a 10-character passphrase,
            // for example, gives the two bytes of "10".
            byte[] saltBytes = ASCIIEncoding.ASCII.GetBytes(password.Length.ToString());

            // Password is converted to a Key/IV combination using the Salt
            PasswordDeriveBytes pwBytes = new PasswordDeriveBytes(password, saltBytes);

            // Create the Stream and Encryptor, then Encrypt
            ICryptoTransform transform = aesProvider.CreateEncryptor(pwBytes.GetBytes(32), pwBytes.GetBytes(16));
            MemoryStream memStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memStream, transform, CryptoStreamMode.Write);
            cryptoStream.Write(textBytes, 0, textBytes.Length);
            // FlushFinalBlock writes the padded last block; without it the output would lack its
            // final block. For example, "abc" is 6 UTF-16 bytes, padded to one 16-byte block,
            // giving 24 Base64 characters.
            cryptoStream.FlushFinalBlock();

            // Cleanup Streams & generate base64 string
            byte[] bytearrayEncryptedText = memStream.ToArray();
            memStream.Close();
            cryptoStream.Close();

            return Convert.ToBase64String(bytearrayEncryptedText);
        }

        /// <summary>
        /// Base64-decodes, then decrypts with the same key and IV that EncryptString derives;
        /// malformed Base64 or a wrong key throws to the caller, since nothing here catches it.
        /// </summary>
        public static string DecryptString(string InputText)
        {
            if (InputText == String.Empty) return "";

            string password = "ENCRYPTION_KEY_PLACEHOLDER";

            // Declare our crypto properties
            RijndaelManaged AES = new RijndaelManaged();

            // Convert the Input Text & Password to a byte array
            byte[] textBytes = Convert.FromBase64String(InputText);
            byte[] saltBytes = ASCIIEncoding.ASCII.GetBytes(password.Length.ToString());

            // Password is converted to a Key/IV combination using the Salt
            PasswordDeriveBytes pwBytes = new PasswordDeriveBytes(password, saltBytes);

            // Create the Stream and Decryptor, then Decrypt
            ICryptoTransform transform = AES.CreateDecryptor(pwBytes.GetBytes(32), pwBytes.GetBytes(16));
            MemoryStream memStream = new MemoryStream(textBytes);
            CryptoStream cryptoStream = new CryptoStream(memStream, transform, CryptoStreamMode.Read);

            // The ciphertext length is an upper bound for the plaintext, because padding only ever
            // adds bytes.
            byte[] convertedBytes = new byte[textBytes.Length];
            int decryptedByteCount = cryptoStream.Read(convertedBytes, 0, convertedBytes.Length);

            // Cleanup Streams & return the decrypted text
            memStream.Close();
            cryptoStream.Close();

            // Only decryptedByteCount bytes are decoded as UTF-16, so the unused tail of the
            // buffer is not turned into text.
            return Encoding.Unicode.GetString(convertedBytes, 0, decryptedByteCount);
        }
    }

}
