/*
 * The program's connection to its database, kept in DatabaseConfig.xml in the common application
 * data folder, the file that SQL setup writes: a DataSet named DatabaseConfig with one Database
 * row holding Server, UserName, Password (encrypted), UseWindowsAuthentication and
 * UseUserInstance. A new object holds the default server and login until Open reads the file,
 * and Save writes the object back in the same format. ConnectionString opens the LE database, or
 * attaches its data file when a user instance is used. TestDbConnection proves that this
 * connection can read the Setting table. The checks of the default instance read SQL Server's
 * registry entries and ask the service manager about its service (under Mono, Mono's registry and
 * the service stand-in of stubs/SqlExpressInstaller).
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.IO;
using System.ServiceProcess;
using System.Text;
using Microsoft.Win32;

namespace LE
{
	/// <summary>
	/// The database connection settings.
	/// </summary>
	public class DatabaseConfig : IDisposable
	{
		#region Constants

		private const string FILE_DATABASECONFIG = "DatabaseConfig.xml";
		private const string FILE_DATABASE = "LE_Data.MDF";
		private const string NAME_DATABASE = "LE";
		private const string SCHEMA_DATABASECONFIG = "DatabaseConfig";
		private const string TABLE_DATABASE = "Database";

		private const string DEFAULT_SERVER = ".\\LIBRARYEXPRESS";
		private const string DEFAULT_USERNAME = "LELogin";
		private const string DEFAULT_SERVICE = "MSSQL$LIBRARYEXPRESS";

		private const string REGISTRY_SQLSVRROOT = @"Software\Microsoft\Microsoft SQL Server\";
		private const string REGISTRY_SQLSVRROOT64 = @"Software\Wow6432Node\Microsoft\Microsoft SQL Server\";
		private const string REGISTRY_INSTANCENAME = "MSSQL10.";
		private const string REGISTRY_OLDINSTANCENAME = "MSSQL.";
		private const string REGISTRY_LIBEXPINSTANCENAME = "LIBRARYEXPRESS";
		private const string REGISTRY_EDITION = "Edition";
		private const string REGISTRY_EXPRESSEDITION = "Express Edition";

		private const string QUERY_TESTCONNECTION = "SELECT MajorVersion FROM Setting";
		private const string QUERY_SCHEMA = "SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS ORDER BY TABLE_NAME, ORDINAL_POSITION";
		private const string QUERY_DATABASEFILES = "SELECT name, filename FROM sysfiles";

		#endregion

		#region Variables

		private string server;
		private string userName;
		private string password;
		private bool useWindowsAuthentication;
		private bool useUserInstance;

		#endregion

		#region Properties

		public string Server
		{
			get { return server; }
			set { server = value; }
		}

		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		/// <summary>
		/// Plain text in memory; only the file holds it encrypted.
		/// </summary>
		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		public bool UseWindowsAuthentication
		{
			get { return useWindowsAuthentication; }
			set { useWindowsAuthentication = value; }
		}

		public bool UseUserInstance
		{
			get { return useUserInstance; }
			set { useUserInstance = value; }
		}

		/// <summary>
		/// For server 127.0.0.1,1500 and login LELogin this gives "data source=127.0.0.1,1500;initial
		/// catalog=LE;User ID=LELogin;Password=...".
		/// </summary>
		public string ConnectionString
		{
			get
			{
				string database = "initial catalog=" + NAME_DATABASE + ";";
				if (useUserInstance)
					database = "AttachDbFilename=" + GetPathOfDatabaseFile() + ";User Instance=true;";

				string credentials;
				if (useWindowsAuthentication)
					credentials = "integrated security=SSPI;";
				else
					credentials = new SqlConnectionStringBuilder { UserID = userName, Password = password }.ConnectionString;

				return "data source=" + server + ";" + database + credentials;
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Starts with the default server and login; Open replaces them with the file's.
		/// </summary>
		public DatabaseConfig()
		{
			server = DEFAULT_SERVER;
			userName = DEFAULT_USERNAME;
			password = Helper.DecryptString("vH2doBBO+7IjUrzxelABbF==");
			useWindowsAuthentication = false;
			useUserInstance = false;
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		#endregion

		#region File

		private static string GetPathOfConnectionFile()
		{
			return Helper.GetCommonSettingsFolder() + "\\" + FILE_DATABASECONFIG;
		}

		private static string GetPathOfDatabaseFile()
		{
			return Helper.GetCommonSettingsFolder() + "\\" + FILE_DATABASE;
		}

		public static bool DoesConnectionFileExist()
		{
			return Helper.DoesFileExist(GetPathOfConnectionFile());
		}

		/// <summary>
		/// Reads the connection file. Returns false, leaving the values as they were, when the file is
		/// missing or holds no row.
		/// </summary>
		public bool Open()
		{
			if (!DoesConnectionFileExist())
				return false;

			using (DataSet config = new DataSet(SCHEMA_DATABASECONFIG))
			{
				config.Locale = System.Globalization.CultureInfo.InvariantCulture;
				config.ReadXml(GetPathOfConnectionFile());

				if (config.Tables[TABLE_DATABASE] == null || config.Tables[TABLE_DATABASE].Rows.Count == 0)
					return false;

				DataRow row = config.Tables[TABLE_DATABASE].Rows[0];
				server = GetText(row, "Server");
				userName = GetText(row, "UserName");
				password = Helper.DecryptString(GetText(row, "Password"));
				useWindowsAuthentication = GetText(row, "UseWindowsAuthentication").ToLower() == "true";
				useUserInstance = GetText(row, "UseUserInstance").ToLower() == "true";
			}
			return true;
		}

		private static string GetText(DataRow row, string column)
		{
			if (!row.Table.Columns.Contains(column) || row.IsNull(column))
				return string.Empty;
			return row[column].ToString();
		}

		/// <summary>
		/// Writes the values to the connection file, in the format SQL setup writes.
		/// </summary>
		public bool Save()
		{
			if (!Helper.DoesCommonSettingsFolderExist())
				Helper.CreateCommonSettingsFolder();

			using (DataSet config = new DataSet(SCHEMA_DATABASECONFIG))
			{
				config.Locale = System.Globalization.CultureInfo.InvariantCulture;

				config.Tables.Add(TABLE_DATABASE);
				config.Tables[0].Columns.Add("Server", typeof(string));
				config.Tables[0].Columns.Add("UserName", typeof(string));
				config.Tables[0].Columns.Add("Password", typeof(string));
				config.Tables[0].Columns.Add("UseWindowsAuthentication", typeof(bool));
				config.Tables[0].Columns.Add("UseUserInstance", typeof(bool));

				DataRow row = config.Tables[0].NewRow();
				row["Server"] = server;
				row["UseWindowsAuthentication"] = useWindowsAuthentication;
				if (!useWindowsAuthentication)
				{
					row["UserName"] = userName;
					row["Password"] = Helper.EncryptString(password);
				}
				row["UseUserInstance"] = useUserInstance;
				config.Tables[0].Rows.Add(row);

				config.WriteXml(GetPathOfConnectionFile());
			}
			return true;
		}

		#endregion

		#region Connection

		/// <summary>
		/// Connects with this connection and reads the Setting table. On failure the error is added to
		/// errorList and false is returned.
		/// </summary>
		public bool TestDbConnection(ref StringList errorList)
		{
			try
			{
				using (SqlConnection connection = new SqlConnection(ConnectionString))
				using (SqlCommand command = new SqlCommand(QUERY_TESTCONNECTION, connection))
				{
					connection.Open();
					command.ExecuteScalar();
				}
				return true;
			}
			catch (Exception ex)
			{
				errorList.Add(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// The server name and version of the global connection, or the error met.
		/// </summary>
		public string GetServerInfo()
		{
			try
			{
				using (SqlConnection connection = new SqlConnection(ConnectionString))
				{
					connection.Open();
					return "Server: " + server + Environment.NewLine + "Version: " + connection.ServerVersion;
				}
			}
			catch (Exception ex)
			{
				return "Server: " + server + Environment.NewLine + ex.Message;
			}
		}

		/// <summary>
		/// The database name and schema version.
		/// </summary>
		public string GetDbInfo()
		{
			return "Database: " + NAME_DATABASE + Environment.NewLine +
				"Version: " + Helper.GetFormattedAppVersion(Helper.GetDatabaseVersion());
		}

		/// <summary>
		/// The files of the database, one a line, or the error met.
		/// </summary>
		public string GetDbFilepathInfo()
		{
			StringList errorList = new StringList();
			DataTable files = DataObject.OpenQuery(QUERY_DATABASEFILES, ref errorList);
			if (files == null)
				return errorList.Text;

			StringBuilder text = new StringBuilder();
			foreach (DataRow row in files.Rows)
				text.Append(row["name"].ToString().Trim() + ": " + row["filename"].ToString().Trim() + Environment.NewLine);
			files.Dispose();
			return text.ToString();
		}

		/// <summary>
		/// The tables and columns of the database as an HTML page, for report writers.
		/// </summary>
		public static string GetDbSchema()
		{
			StringList errorList = new StringList();
			DataTable columns = DataObject.OpenQuery(QUERY_SCHEMA, ref errorList);
			if (columns == null)
				return "<html><body><p>" + System.Web.HttpUtility.HtmlEncode(errorList.Text) + "</p></body></html>";

			StringBuilder html = new StringBuilder();
			html.Append("<html><head><title>Database schema</title></head><body>");
			string table = null;
			foreach (DataRow row in columns.Rows)
			{
				if (row["TABLE_NAME"].ToString() != table)
				{
					if (table != null)
						html.Append("</table>");
					table = row["TABLE_NAME"].ToString();
					html.Append("<h3>" + System.Web.HttpUtility.HtmlEncode(table) + "</h3><table border=\"1\" cellpadding=\"2\">");
				}
				html.Append("<tr><td>" + System.Web.HttpUtility.HtmlEncode(row["COLUMN_NAME"].ToString()) +
					"</td><td>" + System.Web.HttpUtility.HtmlEncode(row["DATA_TYPE"].ToString()) + "</td></tr>");
			}
			if (table != null)
				html.Append("</table>");
			html.Append("</body></html>");
			columns.Dispose();
			return html.ToString();
		}

		/// <summary>
		/// Lists the SQL Server instances that answer on the network, as server\instance names. The
		/// list is empty where the system offers no enumeration.
		/// </summary>
		public static void EnumSQLInstances(ref string[] serverList)
		{
			try
			{
				DataTable sources = SqlDataSourceEnumerator.Instance.GetDataSources();
				serverList = new string[sources.Rows.Count];
				for (int i = 0; i < sources.Rows.Count; i++)
				{
					string name = sources.Rows[i]["ServerName"].ToString();
					string instance = sources.Rows[i]["InstanceName"].ToString();
					serverList[i] = (instance == string.Empty) ? name : name + "\\" + instance;
				}
			}
			catch (Exception)
			{
				serverList = new string[0];
			}
		}

		#endregion

		#region Server and service

		/// <summary>
		/// True when the default Express instance is in the registry.
		/// </summary>
		public static bool IsExpressInstalled()
		{
			return IsExpressInstalled(REGISTRY_SQLSVRROOT) || IsExpressInstalled(REGISTRY_SQLSVRROOT64);
		}

		private static bool IsExpressInstalled(string rootPath)
		{
			try
			{
				using (RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(rootPath, false))
				{
					if (rootKey == null) return false;

					foreach (string instanceName in rootKey.GetSubKeyNames())
					{
						if (!instanceName.StartsWith(REGISTRY_INSTANCENAME) && !instanceName.StartsWith(REGISTRY_OLDINSTANCENAME))
							continue;

						using (RegistryKey instanceKey = rootKey.OpenSubKey(instanceName, false))
						{
							if ((string)instanceKey.GetValue("") != REGISTRY_LIBEXPINSTANCENAME)
								continue;
						}
						using (RegistryKey setupKey = rootKey.OpenSubKey(instanceName + "\\Setup\\", false))
						{
							if (setupKey != null && (string)setupKey.GetValue(REGISTRY_EDITION) == REGISTRY_EXPRESSEDITION)
								return true;
						}
					}
				}
			}
			catch (Exception)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Whether the default instance's service exists. details receives the reason on false.
		/// </summary>
		public bool IsDefaultServiceInstalled(ref string details)
		{
			try
			{
				using (ServiceController controller = new ServiceController(DEFAULT_SERVICE))
				{
					string name = controller.ServiceName;
					ServiceControllerStatus status = controller.Status;
					return true;
				}
			}
			catch (Exception ex)
			{
				details = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Whether the default instance's service runs.
		/// </summary>
		public bool IsDefaultServiceRunning(ref string details)
		{
			try
			{
				using (ServiceController controller = new ServiceController(DEFAULT_SERVICE))
				{
					if (controller.Status == ServiceControllerStatus.Running)
						return true;
					details = string.Format("The status of the default SQL instance is '{0}'.", controller.Status.ToString());
					return false;
				}
			}
			catch (Exception ex)
			{
				details = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Starts the default instance's service and waits up to 30 seconds for it to run.
		/// </summary>
		public bool RestartService(ref string details)
		{
			try
			{
				using (ServiceController controller = new ServiceController(DEFAULT_SERVICE))
				{
					if (controller.Status != ServiceControllerStatus.Running)
					{
						controller.Start();
						controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
					}
					return true;
				}
			}
			catch (Exception ex)
			{
				details = ex.Message;
				return false;
			}
		}

		#endregion
	}
}
