/*
 * Stand-in for the Windows Script Host object model (IWshRuntimeLibrary, WScript.Shell), which
 * 004_SQLSetup's Helper.CreateShortcut uses to write a shortcut. Only the members that Helper
 * calls are here. Windows' binary .lnk format is not written: Save writes a plain text shortcut
 * in the freedesktop .desktop style at the path given, naming the target and its arguments.
 */
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
	/// <summary>
	/// The shell object; CreateShortcut returns an IWshShortcut for the path given, and nothing is
	/// written until its Save.
	/// </summary>
	public interface WshShell
	{
		object CreateShortcut(string PathLink);
	}

	/// <summary>
	/// A shortcut file: its target, the target's arguments and the path it is saved to.
	/// </summary>
	public interface IWshShortcut
	{
		string TargetPath { get; set; }
		string Arguments { get; set; }
		void Save();
	}

	public class WshShellClass : WshShell
	{
		public object CreateShortcut(string PathLink)
		{
			return new Shortcut(PathLink);
		}

		/// <summary>
		/// Written as a [Desktop Entry] text file, named after the shortcut file without its
		/// extension.
		/// </summary>
		private class Shortcut : IWshShortcut
		{
			private string fullName;
			private string targetPath = string.Empty;
			private string arguments = string.Empty;

			public Shortcut(string fullName)
			{
				this.fullName = fullName;
			}

			public string TargetPath
			{
				get { return targetPath; }
				set { targetPath = value; }
			}

			public string Arguments
			{
				get { return arguments; }
				set { arguments = value; }
			}

			public void Save()
			{
				string exec = "\"" + targetPath.Replace("\"", "\\\"") + "\"";
				if (arguments.Length > 0)
					exec += " " + arguments;

				StringBuilder text = new StringBuilder();
				text.Append("[Desktop Entry]\n");
				text.Append("Type=Application\n");
				text.Append("Name=" + Path.GetFileNameWithoutExtension(fullName.Replace('\\', '/')) + "\n");
				text.Append("Exec=" + exec + "\n");
				File.WriteAllText(fullName, text.ToString());
			}
		}
	}
}
