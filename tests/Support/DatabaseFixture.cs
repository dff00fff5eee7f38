/*
 * The tests' database: one SQL Server stand-in (stubs/SqlServer) per test run, on a free loopback
 * port with a fresh data folder, holding the LE database as the program brings it up to date.
 *
 * Use:
 *   [Collection(DatabaseCollection.Name)]
 *   public class LoanTests
 *   {
 *       public LoanTests(DatabaseFixture database) { database.Reset(); }  // Reset only where a test needs a clean copy
 *       [Fact] public void ...() { using (Artist artist = new Artist(id)) ... }  // LE's own classes reach the database
 *   }
 *
 * Once per run the fixture starts the stand-in, attaches 003_LE/db/LE_Data.sql (version 1.00.01)
 * as the database LE, points LE's Setting.Database at it (Server "127.0.0.1,PORT", login sa), runs
 * the program's own DatabaseUpdate from the version the database holds, and backs the result up.
 *   UpdateSucceeded, UpdateErrors  what RunUpdates returned, and its ListOfErrors as the update left it
 *   Reset()                        brings back the database as the update left it (RESTORE of the backup)
 * Plain SQL for a check goes through the program's own DataObject.OpenQuery. The server stops
 * when the run ends. LE's personal folder is $HOME, which Mono reads at start-up: run the tests
 * with HOME set to a scratch folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace LE.Tests
{
	[CollectionDefinition(Name)]
	public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
	{
		public const string Name = "Database";
	}

	public sealed class DatabaseFixture : IDisposable
	{
		private const string PASSWORD = "Test-Run-1";

		private readonly Process server;
		private readonly string dataFolder;
		private readonly string backupFile;

		public bool UpdateSucceeded { get; private set; }
		public List<string> UpdateErrors { get; private set; }

		public DatabaseFixture()
		{
			string root = FindRoot();
			dataFolder = Path.Combine(Path.GetTempPath(), "le-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dataFolder);
			backupFile = Path.Combine(dataFolder, "LE_updated.bak");

			server = Process.Start(new ProcessStartInfo("dotnet")
			{
				Arguments = "\"" + Path.Combine(root, "stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll") + "\" --port 0 --data \"" + Path.Combine(dataFolder, "data") + "\" --sa-password " + PASSWORD,
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			});
			server.ErrorDataReceived += (sender, e) => { };
			server.BeginErrorReadLine();
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => Stop();
			try
			{
				Build(root);
			}
			catch
			{
				Stop();
				throw;
			}
		}

		private void Build(string root)
		{
			string line = server.StandardOutput.ReadLine() ?? "";
			Match port = Regex.Match(line, @"127\.0\.0\.1:(\d+)");
			if (!port.Success)
				throw new InvalidOperationException("The SQL Server stand-in did not start: " + line);

			Setting.Database.Server = "127.0.0.1," + port.Groups[1].Value;
			Setting.Database.UseWindowsAuthentication = false;
			Setting.Database.UseUserInstance = false;
			Setting.Database.UserName = "sa";
			Setting.Database.Password = PASSWORD;

			RunOnMaster("CREATE DATABASE LE ON (FILENAME = '" + Path.Combine(root, "003_LE/db/LE_Data.sql") + "') FOR ATTACH");

			DatabaseUpdate update = new DatabaseUpdate();
			UpdateSucceeded = update.RunUpdates(Helper.GetDatabaseVersion());
			UpdateErrors = new List<string>();
			for (int i = 0; i < update.ListOfErrors.Count(); i++)
				UpdateErrors.Add(update.ListOfErrors[i]);

			RunOnMaster("BACKUP DATABASE LE TO DISK = '" + backupFile + "'");
		}

		/// <summary>
		/// Brings back the database as the update left it.
		/// </summary>
		public void Reset()
		{
			SqlConnection.ClearAllPools();
			RunOnMaster("RESTORE DATABASE LE FROM DISK = '" + backupFile + "'");
		}

		private void RunOnMaster(string sql)
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Setting.Database.ConnectionString);
			builder.InitialCatalog = "master";
			builder.Pooling = false;
			using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
			using (SqlCommand command = new SqlCommand(sql, connection))
			{
				connection.Open();
				command.ExecuteNonQuery();
			}
		}

		private static string FindRoot()
		{
			string folder = Path.GetDirectoryName(typeof(DatabaseFixture).Assembly.Location);
			while (folder != null && !File.Exists(Path.Combine(folder, "003_LE/db/LE_Data.sql")))
				folder = Path.GetDirectoryName(folder);
			if (folder == null)
				throw new InvalidOperationException("003_LE/db/LE_Data.sql not found above " + typeof(DatabaseFixture).Assembly.Location);
			return folder;
		}

		private void Stop()
		{
			try
			{
				if (!server.HasExited)
					server.Kill();
			}
			catch (InvalidOperationException)
			{
			}
		}

		public void Dispose()
		{
			SqlConnection.ClearAllPools();
			Stop();
			server.WaitForExit(5000);
			try { Directory.Delete(dataFolder, true); } catch (IOException) { }
		}
	}
}
