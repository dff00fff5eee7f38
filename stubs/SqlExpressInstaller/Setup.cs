/*
 * Stand-in for the SQL Server 2008 Express installer, SQLEXPR_x86_ENU.exe, that SQL setup runs
 * silently. It takes the installer's command line: /NAME=value or /NAME, names in any case.
 *   /q /action=Install /features=SQL /SecurityMode=SQL /SAPWD=P /instancename=N [/hideconsole]
 *      [/enableranu=0] [/sqlsvcaccount=A] [/AddCurrentUserAsSqlAdmin] [/skiprules=R] [/TCPENABLED=1]
 *   /q /action=Uninstall /features=SQL /instancename=N
 * Install registers instance N in the registry as SQL Server keeps it there (Mono's registry here,
 * see Instance.cs) and starts it: the SQL Server stand-in on a free loopback port, with a SQL
 * Browser answer on UDP 1434 so that ".\N" finds that port. The instance's data goes under the
 * installing user's local application data folder. Uninstall stops the instance and removes it
 * with its data. Started with -sN, as the instance's service does, it runs instance N.
 * The exit codes are Windows error codes that fit in a Linux exit status (the installer's own
 * codes do not): 0 done, 87 the command line is wrong, 183 the instance is already installed,
 * 2 the instance (or the SQL Server stand-in to run it) is not there, 1 the instance did not start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace SqlExpressInstaller
{
	/// <summary>
	/// The installer's command line and its two actions.
	/// </summary>
	public static class Setup
	{
		public const int EXIT_SUCCESS = 0;
		public const int EXIT_STARTFAILED = 1;
		public const int EXIT_NOTFOUND = 2;
		public const int EXIT_INVALIDPARAMETER = 87;
		public const int EXIT_ALREADYINSTALLED = 183;

		private static readonly string[] installSettings = { "Q", "HIDECONSOLE", "ACTION", "FEATURES", "SECURITYMODE", "SAPWD", "INSTANCENAME", "ENABLERANU", "SQLSVCACCOUNT", "ADDCURRENTUSERASSQLADMIN", "SKIPRULES", "TCPENABLED" };
		private static readonly string[] uninstallSettings = { "Q", "HIDECONSOLE", "ACTION", "FEATURES", "INSTANCENAME" };

		public static int Main(string[] args)
		{
			if (args.Length == 1 && args[0].StartsWith("-s"))
				return Instance.Run(args[0].Substring(2));

			Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string arg in args)
			{
				if (!arg.StartsWith("/"))
					return Fail(EXIT_INVALIDPARAMETER, "The command line argument '" + arg + "' is not a setting.");
				int equals = arg.IndexOf('=');
				settings[equals < 0 ? arg.Substring(1) : arg.Substring(1, equals - 1)] = equals < 0 ? "" : arg.Substring(equals + 1).Trim('"');
			}

			string action = Get(settings, "ACTION");
			bool install = action.Equals("Install", StringComparison.OrdinalIgnoreCase);
			if (!install && !action.Equals("Uninstall", StringComparison.OrdinalIgnoreCase))
				return Fail(EXIT_INVALIDPARAMETER, "The setting ACTION must be Install or Uninstall.");
			foreach (string name in settings.Keys)
				if (Array.IndexOf(install ? installSettings : uninstallSettings, name.ToUpperInvariant()) < 0)
					return Fail(EXIT_INVALIDPARAMETER, "The setting '" + name + "' is not allowed when ACTION is " + action + ".");
			if (!settings.ContainsKey("Q"))
				return Fail(EXIT_INVALIDPARAMETER, "This installer runs in quiet mode only: give /Q.");
			if (Array.IndexOf(Get(settings, "FEATURES").ToUpperInvariant().Split(','), "SQL") < 0)
				return Fail(EXIT_INVALIDPARAMETER, "The setting FEATURES must name SQL.");
			string instance = Get(settings, "INSTANCENAME");
			if (instance.Length == 0 || instance.Length > 16 || !System.Text.RegularExpressions.Regex.IsMatch(instance, "^[A-Za-z_][A-Za-z0-9_$]*$"))
				return Fail(EXIT_INVALIDPARAMETER, "The instance name '" + instance + "' is not valid.");
			instance = instance.ToUpperInvariant();

			if (!install)
				return Uninstall(instance);

			if (!Get(settings, "SECURITYMODE").Equals("SQL", StringComparison.OrdinalIgnoreCase))
				return Fail(EXIT_INVALIDPARAMETER, "This instance takes SQL logins only: give /SECURITYMODE=SQL.");
			if (Get(settings, "SAPWD").Length == 0)
				return Fail(EXIT_INVALIDPARAMETER, "The setting SAPWD is required when SECURITYMODE is SQL.");
			return Install(instance, Get(settings, "SAPWD"));
		}

		private static string Get(Dictionary<string, string> settings, string name)
		{
			string value;
			return settings.TryGetValue(name, out value) ? value : string.Empty;
		}

		private static int Fail(int exitCode, string message)
		{
			Console.Error.WriteLine(message);
			return exitCode;
		}

		/// <summary>
		/// Registers the instance with its data folder and sa password, and starts it: success once it
		/// runs.
		/// </summary>
		private static int Install(string instance, string saPassword)
		{
			if (Instance.IsInstalled(instance))
				return Fail(EXIT_ALREADYINSTALLED, "The instance name '" + instance + "' is already in use.");
			if (Instance.FindSqlServer() == null)
				return Fail(EXIT_NOTFOUND, "The SQL Server stand-in (stubs/SqlServer) is not built.");

			string root = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft SQL Server"), Instance.IdOf(instance));
			Directory.CreateDirectory(Path.Combine(root, "MSSQL"));
			File.WriteAllText(Path.Combine(root, "MSSQL/sa-password"), saPassword);
			Instance.Register(instance, Path.Combine(root, "MSSQL"), typeof(Setup).Assembly.Location);

			ProcessStartInfo service = new ProcessStartInfo(typeof(Setup).Assembly.Location, "-s" + instance);
			service.UseShellExecute = false;
			service.RedirectStandardInput = service.RedirectStandardOutput = service.RedirectStandardError = true;
			Process process = Process.Start(service);
			for (int waited = 0; waited < 60000; waited += 100)
			{
				if (Instance.IsRunning(instance))
					return EXIT_SUCCESS;
				if (process.HasExited)
					break;
				Thread.Sleep(100);
			}
			return Fail(EXIT_STARTFAILED, "The instance " + instance + " did not start; see " + Path.Combine(root, "MSSQL/Log/ERRORLOG") + ".");
		}

		/// <summary>
		/// Stops the instance and removes its registration and its folder.
		/// </summary>
		private static int Uninstall(string instance)
		{
			if (!Instance.IsInstalled(instance))
				return Fail(EXIT_NOTFOUND, "The instance " + instance + " is not installed.");
			Instance.Stop(instance);
			string dataRoot = Instance.DataRoot(instance);
			Instance.Unregister(instance);
			if (dataRoot != null && Directory.Exists(Path.GetDirectoryName(dataRoot)))
				Directory.Delete(Path.GetDirectoryName(dataRoot), true);
			return EXIT_SUCCESS;
		}
	}
}
