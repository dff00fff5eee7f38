/*
 * Stand-in for the Windows service manager's client, System.ServiceProcess.ServiceController, as
 * SQL setup asks it about the SQL Server instance's service: Mono's ServiceController has no
 * service manager to ask on Linux and throws on every member. Here a service is its key under
 * HKLM\SYSTEM\CurrentControlSet\Services in Mono's registry, where the installer stand-in registers
 * the instance's service, and it is Running while the process that the running instance records
 * there lives (see Instance.cs). Only the members that SQL setup uses are here.
 */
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
	public class ServiceController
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

		private RegistryKey Open()
		{
			RegistryKey service = Registry.LocalMachine.OpenSubKey(Instance.REGISTRY_SERVICES + serviceName, false);
			if (service == null)
				throw new InvalidOperationException("Service " + serviceName + " was not found on computer '.'.");
			return service;
		}
	}
}
