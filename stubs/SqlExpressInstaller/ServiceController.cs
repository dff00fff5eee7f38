/*
 * Stand-in for the Windows service manager's client, System.ServiceProcess.ServiceController, as
 * SQL setup and LE ask it about the SQL Server instance's service: Mono's ServiceController has no
 * service manager to ask on Linux and throws on every member. Here a service is its key under
 * HKLM\SYSTEM\CurrentControlSet\Services in Mono's registry, where the installer stand-in registers
 * the instance's service, and it is Running while the process that the running instance records
 * there lives (see Instance.cs). Start runs the service key's ImagePath, as the service manager
 * does. Only the members that SQL setup and LE use are here.
 */
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;
using SqlExpressInstaller;

namespace System.ServiceProcess
{
	/// <summary>
	/// The state of a service.
	/// </summary>
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		Running = 4
	}

	/// <summary>
	/// A service on this machine, by name.
	/// </summary>
	public class ServiceController : IDisposable
	{
		private string serviceName;

		public ServiceController(string name)
		{
			serviceName = name;
		}

		/// <summary>
		/// The name; throws InvalidOperationException when there is no such service.
		/// </summary>
		public string ServiceName
		{
			get
			{
				using (RegistryKey service = Open())
					return serviceName;
			}
		}

		public ServiceControllerStatus Status
		{
			get
			{
				using (RegistryKey service = Open())
					return Instance.IsRunning(service) ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
			}
		}

		/// <summary>
		/// Starts the service's program ("PROGRAM" ARGUMENTS) on its own.
		/// </summary>
		public void Start()
		{
			string imagePath;
			using (RegistryKey service = Open())
				imagePath = (string)service.GetValue("ImagePath");
			int end = imagePath.IndexOf('"', 1);
			ProcessStartInfo start = new ProcessStartInfo(imagePath.Substring(1, end - 1), imagePath.Substring(end + 1).Trim());
			start.UseShellExecute = false;
			start.RedirectStandardInput = start.RedirectStandardOutput = start.RedirectStandardError = true;
			Process.Start(start);
		}

		public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
		{
			for (DateTime end = DateTime.Now + timeout; Status != desiredStatus; Thread.Sleep(100))
				if (DateTime.Now > end)
					throw new TimeoutException("Time out has expired and the operation has not been completed.");
		}

		public void Dispose()
		{
		}

		private RegistryKey Open()
		{
			RegistryKey service = Registry.LocalMachine.OpenSubKey(Instance.REGISTRY_SERVICES + serviceName, false);
			if (service == null)
				throw new InvalidOperationException("Service " + serviceName + " was not found on computer '.'.");
			return service;
		}
	}
}
