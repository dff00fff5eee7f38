/*
 * The tests' outside hosts: the web host stand-in (stubs/WebHost: the store's product service, IMDb,
 * MusicBrainz, FreeDB, the portal, the update check, the questionnaire, cover pictures, and SMTP) and
 * Debian's yaz-ztest (a Z39.50 catalogue), each on a free loopback port with a fresh data folder.
 *
 * Use: take WebHostFixture in a test class (IClassFixture<WebHostFixture>). The hosts start once per
 * run, with the first class that asks for them, and stop when the run ends. Starting them also makes
 * this process reach them as the program would on a machine whose proxy is the web host:
 * WebRequest.DefaultWebProxy is the web host (the code's host names stay as written), and Mono trusts
 * the web host's certificate authority (cert-sync --user, under the test run's HOME). Beside what
 * ProgramState gives, the program's shared folder with its Media folder is made, as its start-up does (here
 * in the fixture's own folder): imported pictures are kept there.
 *   Data          the web host's data folder (mail/, portal/, feedback.txt, version.txt, discs/)
 *   SmtpPort      the web host's SMTP port
 *   ZtestPort     yaz-ztest's port (database "Default")
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LE.Tests
{
	public sealed class WebHostFixture
	{
		private static readonly object sync = new object();
		private static Hosts hosts;

		public string Data { get { return hosts.Data; } }
		public int SmtpPort { get { return hosts.SmtpPort; } }
		public int ZtestPort { get { return hosts.ZtestPort; } }

		public WebHostFixture()
		{
			lock (sync)
				if (hosts == null)
					hosts = new Hosts();
		}

		private sealed class Hosts
		{
			public readonly string Data;
			public readonly int SmtpPort;
			public readonly int ZtestPort;
			private readonly string folder;
			private readonly Process webHost;
			private readonly Process ztest;

			public Hosts()
			{
				folder = Path.Combine(Path.GetTempPath(), "le-web-" + Guid.NewGuid().ToString("N"));
				Data = Path.Combine(folder, "data");
				Directory.CreateDirectory(Data);
				string root = Path.GetDirectoryName(typeof(WebHostFixture).Assembly.Location);
				while (!File.Exists(Path.Combine(root, "stubs/WebHost/WebHost.csproj")))
					root = Path.GetDirectoryName(root);

				int port = FreePort();
				SmtpPort = FreePort();
				ZtestPort = FreePort();
				AppDomain.CurrentDomain.ProcessExit += (sender, e) => Stop();
				AppDomain.CurrentDomain.DomainUnload += (sender, e) => Stop();

				webHost = Start("dotnet", "\"" + Path.Combine(root, "stubs/WebHost/bin/Debug/net10.0/WebHost.dll") + "\" --port " + port + " --smtp-port " + SmtpPort + " --data \"" + Data + "\"");
				string line = webHost.StandardOutput.ReadLine() ?? "";
				if (!line.StartsWith("WebHost:"))
					throw new InvalidOperationException("The web host stand-in did not start: " + line);
				new Thread(() => webHost.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();

				ztest = Start("yaz-ztest", "-l \"" + Path.Combine(folder, "ztest.log") + "\" tcp:127.0.0.1:" + ZtestPort);
				ztest.BeginOutputReadLine();
				WaitForPort(ZtestPort);

				using (Process certSync = Start("cert-sync", "--quiet --user \"" + Path.Combine(Data, "webhost-ca.crt") + "\""))
				{
					certSync.BeginOutputReadLine();
					certSync.WaitForExit();
				}
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
				ProgramState.Ensure();
				Setting.User.PathOfSharedFolder = Path.Combine(folder, "shared");
				Helper.CreateSharedSettingsFolder(Setting.User.PathOfSharedFolder);
			}

			private static Process Start(string program, string arguments)
			{
				Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
				process.ErrorDataReceived += (sender, e) => { };
				process.BeginErrorReadLine();
				return process;
			}

			private static int FreePort()
			{
				TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				int port = ((IPEndPoint)listener.LocalEndpoint).Port;
				listener.Stop();
				return port;
			}

			private static void WaitForPort(int port)
			{
				for (int i = 0; ; i++)
					try
					{
						using (new TcpClient("127.0.0.1", port))
							return;
					}
					catch (SocketException)
					{
						if (i == 100)
							throw;
						Thread.Sleep(50);
					}
			}

			private void Stop()
			{
				foreach (Process process in new[] { webHost, ztest })
					try
					{
						if (process != null && !process.HasExited)
							process.Kill();
					}
					catch (InvalidOperationException)
					{
					}
				try { Directory.Delete(folder, true); } catch (IOException) { }
			}
		}
	}
}
