/*
 * Sends diagnostic text through System.Diagnostics.Debug to an AppLog.txt file in the personal
 * settings folder, set up once by the static constructor. Every writer goes through
 * WriteToDebugFile, which picks the lines to print, adds a divider and flushes. The exception
 * helpers build an exception from type, method and property names, log it, and return it so
 * callers can log and throw in one expression.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Data.SqlClient;

namespace LE
{
	public class Log
	{
		
		#region Constructors
		/// <summary>
		/// Runs once, before the first use of Log. Deleting the old file gives each session a fresh
		/// log. Clearing Listeners first sends Debug output only to this file. Any failure, such as
		/// a locked file, is swallowed and leaves logging off.
		/// </summary>
		static Log()
		{
			string path = Helper.GetPersonalSettingsFolder() + "\\AppLog.txt";
			try
			{
				if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
				Debug.Listeners.Clear();
				Debug.Listeners.Add(new TextWriterTraceListener(path));
				Debug.WriteLine("Library Express");
				Debug.WriteLine ("Session begun at " + DateTime.Now.ToString() + " on " + System.Environment.MachineName);
				Debug.WriteLine ("#---------------------------------------------------------------#");
				Debug.WriteLine ("");
			}
			catch {}	
		}

		/// <summary>
		/// Debug.Listeners is shared by the whole process, so this empties it entirely, not just
		/// the file listener added above.
		/// </summary>
		~Log()
		{
            Debug.Listeners.Clear();
		}
		#endregion

		#region Private Methods
		private static void WriteToDebugFile(string logMessage, string exceptionMessage)
		{
			try
			{
				// Example: ("", "Boom") writes Boom; ("Bad", "Bad") or ("Bad", "") writes Bad
				// once; ("Bad", "Boom") writes Bad and Boom on two lines.
				if (logMessage == string.Empty ) Debug.WriteLine(exceptionMessage);
				else
					if ((logMessage == exceptionMessage) || (exceptionMessage == string.Empty))
						Debug.WriteLine (logMessage);
					else
						Debug.WriteLine (logMessage + "\r\n" + exceptionMessage);
				AddDivider();
				// Flushing after every entry puts each message in the file as soon as it is
				// logged.
				Debug.Flush();
			}
			catch {}
		}


		public static void AddDivider()
		{
			Debug.WriteLine ("\t\t\t#--------------------------#\t\t\t");
			Debug.WriteLine ("");
		}
		#endregion

		#region AddMessage
		/// <summary>
		/// The compiler removes calls to this method, with their argument evaluation, from callers
		/// built without DEBUG. Empty messages are never written.
		/// </summary>
		[Conditional("DEBUG")]
		public static void AddMessage(string message)
		{
			if (message != string.Empty) 
				WriteToDebugFile(message, "");
		}
		#endregion

		#region AddException
		[Conditional("DEBUG")]
		public static void AddException(string logMessage, Exception e)
		{
			WriteToDebugFile(logMessage, e.Message);
		}
		#endregion

		#region ArgumentException
    	/// <summary>
    	/// ArgumentException(message).Message equals message, so the equality branch in
    	/// WriteToDebugFile writes it only once.
    	/// </summary>
    	public static ArgumentException ArgumentException(string logMessage)
		{
			ArgumentException e = new ArgumentException(logMessage);

			WriteToDebugFile(logMessage, e.Message);
			return e;
		}
		#endregion

		#region ArgumentNullException
		/// <summary>
		/// Builds "Type : Method : property", with "&lt;static&gt;" when className is null. This
		/// constructor takes the string as the parameter name, so only e.Message is logged: the
		/// framework's null-value text followed by that name.
		/// </summary>
		public static ArgumentNullException ArgumentNullException(Type className, MethodBase methodName, string propertyName)
		{
			string comp = "<static>";
			string meth = "";
			if (className != null) comp = className.ToString();
			meth = methodName.Name.ToString();
			string logMessage = comp + " : " + meth + " : " + propertyName;
			ArgumentNullException e = new ArgumentNullException(logMessage);
			WriteToDebugFile("", e.Message);

			return e;
		}
		#endregion

		#region InvalidOperationException
		public static InvalidOperationException InvalidOperationException(Type className, MethodBase methodName, string propertyName)
		{
			string comp = className.ToString();
			string meth = methodName.Name.ToString();
			string logMessage = comp + " : " + meth + " : " + propertyName;
			InvalidOperationException e = new InvalidOperationException(logMessage);
			WriteToDebugFile(logMessage, e.Message);

			return e;
		}
		#endregion

		#region ArgumentOutOfRangeException
		/// <summary>
		/// The string becomes the parameter name, so Message differs from logMessage and both are
		/// written on separate lines.
		/// </summary>
		public static ArgumentOutOfRangeException ArgumentOutOfRangeException(Type className, MethodBase methodName, string propertyName)
		{
			string comp = "";
			string meth = "";
			if (className != null) comp = className.ToString();
			if (methodName != null) meth = methodName.Name.ToString();
			string logMessage = comp + " : " + meth + " : " + propertyName;
			ArgumentOutOfRangeException e = new ArgumentOutOfRangeException(logMessage);
			WriteToDebugFile(logMessage, e.Message);
			return e;
		}
		#endregion

		#region SqlException
		/// <summary>
		/// Logs the message and stack trace, then returns the same instance so a catch block can
		/// write throw Log.SqlException(ex).
		/// </summary>
		public static SqlException SqlException(SqlException exception)
		{
			WriteToDebugFile("", exception.Message + "\r\n\r\n" + exception.StackTrace);
			return exception;
		}
		#endregion


	}
}
