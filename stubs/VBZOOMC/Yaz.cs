/*
 * Stand-in for the VBZOOMC Z39.50 client: the calls into the ZOOM C API of YAZ (Debian's libyaz5)
 * that the stand-in's classes make. Every call, from any thread, is made under one lock.
 */
using System;
using System.Runtime.InteropServices;

namespace VBZOOMC
{
	internal static class Yaz
	{
		private const string LIBRARY = "libyaz.so.5";

		internal static readonly object Sync = new object();

		[DllImport(LIBRARY)]
		internal static extern IntPtr ZOOM_connection_create(IntPtr options);

		[DllImport(LIBRARY)]
		internal static extern void ZOOM_connection_connect(IntPtr c, string host, int portnum);

		[DllImport(LIBRARY)]
		internal static extern void ZOOM_connection_destroy(IntPtr c);

		[DllImport(LIBRARY)]
		internal static extern void ZOOM_connection_option_set(IntPtr c, string key, string val);

		[DllImport(LIBRARY)]
		internal static extern int ZOOM_connection_error(IntPtr c, out IntPtr cp, out IntPtr addinfo);

		[DllImport(LIBRARY)]
		internal static extern IntPtr ZOOM_connection_search(IntPtr c, IntPtr q);

		[DllImport(LIBRARY)]
		internal static extern IntPtr ZOOM_query_create();

		[DllImport(LIBRARY)]
		internal static extern void ZOOM_query_destroy(IntPtr q);

		[DllImport(LIBRARY)]
		internal static extern int ZOOM_query_prefix(IntPtr q, string str);

		[DllImport(LIBRARY)]
		internal static extern void ZOOM_resultset_destroy(IntPtr r);

		[DllImport(LIBRARY)]
		internal static extern UIntPtr ZOOM_resultset_size(IntPtr r);

		[DllImport(LIBRARY)]
		internal static extern IntPtr ZOOM_resultset_record(IntPtr r, UIntPtr pos);

		[DllImport(LIBRARY)]
		internal static extern IntPtr ZOOM_record_get(IntPtr rec, string type, out int len);

		[DllImport(LIBRARY)]
		internal static extern int ZOOM_record_error(IntPtr rec, out IntPtr msg, out IntPtr addinfo, out IntPtr diagset);

		/// <summary>
		/// The connection's error as "message (additional information)", or null when it has none.
		/// </summary>
		internal static string GetError(IntPtr connection)
		{
			IntPtr message;
			IntPtr addinfo;
			if (ZOOM_connection_error(connection, out message, out addinfo) == 0)
				return null;
			return Describe(message, addinfo);
		}

		internal static string Describe(IntPtr message, IntPtr addinfo)
		{
			string text = Marshal.PtrToStringAnsi(message);
			string extra = addinfo == IntPtr.Zero ? string.Empty : Marshal.PtrToStringAnsi(addinfo);
			return extra.Length > 0 ? text + " (" + extra + ")" : text;
		}
	}
}
