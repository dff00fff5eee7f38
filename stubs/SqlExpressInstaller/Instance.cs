/*
 * Stand-in for an installed SQL Server Express instance and its service: the registry entries by
 * which SQL setup finds the instance, and the running instance itself, which is the SQL Server
 * stand-in (stubs/SqlServer, run with dotnet) on a free loopback port, with the SQL Browser's
 * answer on UDP 127.0.0.1:1434 that tells a client of ".\NAME" that port.
 * The registry entries are SQL Server's: HKLM\Software\Microsoft\Microsoft SQL Server\MSSQL10.NAME
 * (default value NAME, Setup\Edition, Setup\SQLDataRoot, and the port in
 * MSSQLServer\SuperSocketNetLib\Tcp\IPAll\TcpDynamicPorts), the value NAME of ...\Instance
 * Names\SQL, and the service key HKLM\SYSTEM\CurrentControlSet\Services\MSSQL$NAME, where the
 * running instance keeps its process id (ProcessId) while it runs. Mono keeps its registry in
 * folders named in lower case, where Windows keeps a key name's case, and SQL setup matches the
 * instance key's name by case: so the instance key's folder also gets a link under its own name.
 * The data (the stand-in's data folder DATA, the log Log/ERRORLOG and the sa password) is kept in
 * the SQLDataRoot folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace SqlExpressInstaller
{
	/// <summary>
	/// An instance: its registry entries, and its run as a service.
	/// </summary>
	public static class Instance
	{
		private const string REGISTRY_SQLSVRROOT = @"Software\Microsoft\Microsoft SQL Server\";
		private const string REGISTRY_INSTANCENAMES = REGISTRY_SQLSVRROOT + @"Instance Names\SQL";
		public const string REGISTRY_SERVICES = @"SYSTEM\CurrentControlSet\Services\";
		private const string REGISTRY_PROCESSID = "ProcessId";
		private const int BROWSER_PORT = 1434;
		private const int SIGTERM = 15;
		private const int SIGKILL = 9;

		[DllImport("libc")]
		private static extern int setsid();

		[DllImport("libc")]
		private static extern int kill(int pid, int signal);

		[DllImport("libc")]
		private static extern int symlink(string target, string linkPath);

		[DllImport("libc")]
		private static extern int unlink(string path);

		public static string IdOf(string instance)
		{
			return "MSSQL10." + instance;
		}

		private static string ServiceOf(string instance)
		{
			return REGISTRY_SERVICES + "MSSQL$" + instance;
		}

		public static bool IsInstalled(string instance)
		{
			using (RegistryKey names = Registry.LocalMachine.OpenSubKey(REGISTRY_INSTANCENAMES, false))
				return names != null && names.GetValue(instance) != null;
		}

		public static string DataRoot(string instance)
		{
			using (RegistryKey setup = Registry.LocalMachine.OpenSubKey(REGISTRY_SQLSVRROOT + IdOf(instance) + @"\Setup", false))
				return setup == null ? null : (string)setup.GetValue("SQLDataRoot");
		}

		/// <summary>
		/// The folder in which Mono keeps a key of HKLM: MONO_REGISTRY_PATH, or "registry" beside the
		/// folder of its machine.config.
		/// </summary>
		private static string MonoFolderOf(string key)
		{
			string store = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
			if (string.IsNullOrEmpty(store))
				store = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(RuntimeEnvironment.SystemConfigurationFile)), "registry");
			return Path.Combine(Path.Combine(store, "LocalMachine"), key.TrimEnd('\\').Replace('\\', '/').ToLowerInvariant());
		}

		public static void Register(string instance, string dataRoot, string program)
		{
			string id = IdOf(instance);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REGISTRY_SQLSVRROOT + id))
				key.SetValue("", instance);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REGISTRY_SQLSVRROOT + id + @"\Setup"))
			{
				key.SetValue("Edition", "Express Edition");
				key.SetValue("SQLDataRoot", dataRoot);
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REGISTRY_INSTANCENAMES))
				key.SetValue(instance, id);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServiceOf(instance)))
			{
				key.SetValue("DisplayName", "SQL Server (" + instance + ")");
				key.SetValue("ImagePath", "\"" + program + "\" -s" + instance);
			}

			string folder = MonoFolderOf(REGISTRY_SQLSVRROOT + id);
			string link = Path.Combine(Path.GetDirectoryName(folder), id);
			if (Directory.Exists(folder) && !Directory.Exists(link))
				symlink(Path.GetFileName(folder), link);
		}

		public static void Unregister(string instance)
		{
			string id = IdOf(instance);
			string folder = MonoFolderOf(REGISTRY_SQLSVRROOT + id);
			unlink(Path.Combine(Path.GetDirectoryName(folder), id));
			Registry.LocalMachine.DeleteSubKeyTree(REGISTRY_SQLSVRROOT + id, false);
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(REGISTRY_INSTANCENAMES, true))
				if (key != null)
					key.DeleteValue(instance, false);
			Registry.LocalMachine.DeleteSubKeyTree(ServiceOf(instance), false);
		}

		public static bool IsRunning(string instance)
		{
			using (RegistryKey service = Registry.LocalMachine.OpenSubKey(ServiceOf(instance), false))
				return service != null && IsRunning(service);
		}

		/// <summary>
		/// True while the process whose id the service key holds lives.
		/// </summary>
		public static bool IsRunning(RegistryKey service)
		{
			object id = service.GetValue(REGISTRY_PROCESSID);
			if (id == null)
				return false;
			try
			{
				return !Process.GetProcessById(Convert.ToInt32(id)).HasExited;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		/// <summary>
		/// Ends the running instance with the SQL Server stand-in it started (its process group).
		/// </summary>
		public static void Stop(string instance)
		{
			int id;
			using (RegistryKey service = Registry.LocalMachine.OpenSubKey(ServiceOf(instance), true))
			{
				if (service == null || !IsRunning(service))
					return;
				id = Convert.ToInt32(service.GetValue(REGISTRY_PROCESSID));
				service.DeleteValue(REGISTRY_PROCESSID, false);
			}
			kill(-id, SIGTERM);
			for (int waited = 0; waited < 5000 && kill(id, 0) == 0; waited += 100)
				Thread.Sleep(100);
			kill(-id, SIGKILL);
		}

		/// <summary>
		/// The SQL Server stand-in's program, from the first folder above this program that holds
		/// stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll; null when there is none.
		/// </summary>
		public static string FindSqlServer()
		{
			for (string folder = Path.GetDirectoryName(typeof(Instance).Assembly.Location); folder != null; folder = Path.GetDirectoryName(folder))
			{
				string program = Path.Combine(folder, "stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll");
				if (File.Exists(program))
					return program;
			}
			return null;
		}

		/// <summary>
		/// Runs the instance as its service does, until the SQL Server stand-in ends.
		/// </summary>
		public static int Run(string instance)
		{
			setsid();
			string dataRoot = DataRoot(instance);
			string program = FindSqlServer();
			if (dataRoot == null || program == null)
				return Setup.EXIT_NOTFOUND;
			Directory.CreateDirectory(Path.Combine(dataRoot, "Log"));
			StreamWriter log = new StreamWriter(Path.Combine(dataRoot, "Log/ERRORLOG"), true);
			log.AutoFlush = true;

			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			string saPassword = File.ReadAllText(Path.Combine(dataRoot, "sa-password"));
			ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + program + "\" --port " + port + " --data \"" + Path.Combine(dataRoot, "DATA") + "\" --sa-password \"" + saPassword.Replace("\"", "\\\"") + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardInput = start.RedirectStandardOutput = start.RedirectStandardError = true;
			Process server = new Process();
			server.StartInfo = start;
			server.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) lock (log) log.WriteLine(e.Data); };
			server.ErrorDataReceived += delegate(object sender, DataReceivedEventArgs e) { if (e.Data != null) lock (log) log.WriteLine(e.Data); };
			server.Start();
			server.BeginOutputReadLine();
			server.BeginErrorReadLine();

			if (!WaitForPort(server, port))
			{
				lock (log) log.WriteLine("The SQL Server stand-in did not answer on 127.0.0.1," + port + ".");
				if (!server.HasExited)
					server.Kill();
				return Setup.EXIT_STARTFAILED;
			}

			using (RegistryKey tcp = Registry.LocalMachine.CreateSubKey(REGISTRY_SQLSVRROOT + IdOf(instance) + @"\MSSQLServer\SuperSocketNetLib\Tcp\IPAll"))
				tcp.SetValue("TcpDynamicPorts", port.ToString());
			using (RegistryKey service = Registry.LocalMachine.CreateSubKey(ServiceOf(instance)))
				service.SetValue(REGISTRY_PROCESSID, Process.GetCurrentProcess().Id);

			Thread browser = new Thread(delegate() { Browse(instance, port, log); });
			browser.IsBackground = true;
			browser.Start();

			server.WaitForExit();
			using (RegistryKey service = Registry.LocalMachine.OpenSubKey(ServiceOf(instance), true))
				if (service != null)
					service.DeleteValue(REGISTRY_PROCESSID, false);
			return Setup.EXIT_SUCCESS;
		}

		private static bool WaitForPort(Process server, int port)
		{
			for (int waited = 0; waited < 30000 && !server.HasExited; waited += 100)
			{
				try
				{
					using (TcpClient client = new TcpClient())
					{
						client.Connect(IPAddress.Loopback, port);
						return true;
					}
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			return false;
		}

		/// <summary>
		/// The SQL Browser's answer for this instance: to a request for the instance by name (a
		/// byte 4, then the name), a byte 5, the length of the text (two bytes, low first) and the
		/// text "ServerName;HOST;InstanceName;NAME;IsClustered;No;Version;V;tcp;PORT;;".
		/// </summary>
		private static void Browse(string instance, int port, StreamWriter log)
		{
			UdpClient udp;
			try
			{
				udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, BROWSER_PORT));
			}
			catch (SocketException ex)
			{
				lock (log) log.WriteLine("SQL Browser: UDP port " + BROWSER_PORT + " is taken (" + ex.Message + "); .\\" + instance + " is reached only as 127.0.0.1," + port + ".");
				return;
			}
			byte[] text = Encoding.ASCII.GetBytes("ServerName;" + Environment.MachineName + ";InstanceName;" + instance + ";IsClustered;No;Version;10.0.1600.22;tcp;" + port + ";;");
			byte[] answer = new byte[text.Length + 3];
			answer[0] = 5;
			answer[1] = (byte)(text.Length & 0xFF);
			answer[2] = (byte)(text.Length >> 8);
			text.CopyTo(answer, 3);
			while (true)
			{
				IPEndPoint client = null;
				byte[] request = udp.Receive(ref client);
				if (request.Length < 2 || request[0] != 4)
					continue;
				string name = Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0');
				if (name.Equals(instance, StringComparison.OrdinalIgnoreCase))
					udp.Send(answer, answer.Length, client);
			}
		}
	}
}
