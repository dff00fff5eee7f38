/*
 * Stand-in for the VBZOOMC Z39.50 client, a COM wrapper of the ZOOM API whose arguments are all
 * passed by ref as object. Only the members Z3950WebSource calls are here; the Z39.50 work is done
 * by the ZOOM C API of YAZ (Debian's libyaz5): a connection to host and port, options such as
 * databaseName and preferredRecordSyntax, a search with a PQF query, and records read as MARCXML.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace VBZOOMC
{
	public class ZoomFactoryClass
	{
		private const int QUERYTYPE_PQF = 0;

		/// <summary>
		/// The query type for Prefix Query Format.
		/// </summary>
		public int Z_PQF
		{
			get { return QUERYTYPE_PQF; }
		}

		/// <summary>
		/// Connects to the Z39.50 server at the first search, so that the options set before it
		/// (password, timeout) apply to the connection; a failure to connect is reported by that
		/// search's result set.
		/// </summary>
		public ZoomConnection CreateZoomConnection(ref object host, ref object port)
		{
			return new ZoomConnection(Convert.ToString(host), Convert.ToInt32(port));
		}

		public ZoomQuery CreateZoomQuery(ref object query, ref object queryType)
		{
			if (Convert.ToInt32(queryType) != QUERYTYPE_PQF)
				throw new ArgumentException("Only PQF queries are supported.", "queryType");
			return new ZoomQuery(Convert.ToString(query));
		}
	}

	public class ZoomQuery
	{
		internal IntPtr Handle;

		internal ZoomQuery(string pqf)
		{
			lock (Yaz.Sync)
			{
				Handle = Yaz.ZOOM_query_create();
				if (Yaz.ZOOM_query_prefix(Handle, pqf) != 0)
					throw new ArgumentException("Invalid PQF query: " + pqf);
			}
		}

		~ZoomQuery()
		{
			lock (Yaz.Sync)
				Yaz.ZOOM_query_destroy(Handle);
		}
	}

	public class ZoomConnection
	{
		internal IntPtr Handle;
		private string host;
		private int port;
		private bool connected;

		internal ZoomConnection(string host, int port)
		{
			this.host = host;
			this.port = port;
			lock (Yaz.Sync)
				Handle = Yaz.ZOOM_connection_create(IntPtr.Zero);
		}

		~ZoomConnection()
		{
			lock (Yaz.Sync)
				Yaz.ZOOM_connection_destroy(Handle);
		}

		public void SetOption(ref object key, ref object value)
		{
			lock (Yaz.Sync)
				Yaz.ZOOM_connection_option_set(Handle, Convert.ToString(key), Convert.ToString(value));
		}

		/// <summary>
		/// Runs the search; a connection or search error is kept in the result set's ErrorMessage.
		/// </summary>
		public ZoomResultSet Search(ref object query)
		{
			ZoomQuery zoomQuery = (ZoomQuery)query;
			lock (Yaz.Sync)
			{
				if (!connected)
					Yaz.ZOOM_connection_connect(Handle, host, port);
				connected = true;
				// YAZ clears a timeout when the search starts, so the connection's error is taken first.
				string connectError = Yaz.GetError(Handle);
				IntPtr resultSet = Yaz.ZOOM_connection_search(Handle, zoomQuery.Handle);
				return new ZoomResultSet(this, resultSet, connectError ?? Yaz.GetError(Handle));
			}
		}
	}

	public class ZoomResultSet
	{
		private const string RECORDTYPE = "xml; charset=marc8,utf-8";

		private ZoomConnection connection;
		private IntPtr handle;
		private string errorMessage;

		internal ZoomResultSet(ZoomConnection connection, IntPtr handle, string errorMessage)
		{
			this.connection = connection;
			this.handle = handle;
			this.errorMessage = errorMessage;
		}

		~ZoomResultSet()
		{
			lock (Yaz.Sync)
				Yaz.ZOOM_resultset_destroy(handle);
		}

		/// <summary>
		/// The server's or the connection's error message, or null when the search succeeded; while
		/// it is set, GetSize and GetRecord throw.
		/// </summary>
		public object ErrorMessage
		{
			get { return errorMessage; }
		}

		public int GetSize()
		{
			if (errorMessage != null)
				throw new InvalidOperationException(errorMessage);
			lock (Yaz.Sync)
				return (int)Yaz.ZOOM_resultset_size(handle);
		}

		/// <summary>
		/// The record at a position counted from zero, fetched from the server as needed.
		/// </summary>
		public ZoomRecord GetRecord(ref object index)
		{
			if (errorMessage != null)
				throw new InvalidOperationException(errorMessage);
			lock (Yaz.Sync)
			{
				IntPtr record = Yaz.ZOOM_resultset_record(handle, (UIntPtr)Convert.ToUInt32(index));
				if (record == IntPtr.Zero)
				{
					errorMessage = Yaz.GetError(connection.Handle);
					throw new InvalidOperationException(errorMessage ?? "The record is not available.");
				}

				IntPtr message;
				IntPtr addinfo;
				IntPtr diagset;
				if (Yaz.ZOOM_record_error(record, out message, out addinfo, out diagset) != 0)
					throw new InvalidOperationException(Yaz.Describe(message, addinfo));

				int length;
				IntPtr data = Yaz.ZOOM_record_get(record, RECORDTYPE, out length);
				if (data == IntPtr.Zero)
					throw new InvalidOperationException("The record has no XML form.");
				byte[] bytes = new byte[length];
				Marshal.Copy(data, bytes, 0, length);
				return new ZoomRecord(Encoding.UTF8.GetString(bytes));
			}
		}
	}

	public class ZoomRecord
	{
		private ZoomXMLData xmlData;

		internal ZoomRecord(string xml)
		{
			xmlData = new ZoomXMLData(xml);
		}

		/// <summary>
		/// The record as MARCXML.
		/// </summary>
		public ZoomXMLData XMLData
		{
			get { return xmlData; }
		}
	}

	public class ZoomXMLData
	{
		private string text;

		internal ZoomXMLData(string text)
		{
			this.text = text;
		}

		public string xml
		{
			get { return text; }
		}
	}
}
