/*
 * Holds the settings and flags for a book catalogue export: a file name, an item-exported event
 * carrying title, status and progress, and exporting and cancelled flags that callers set and
 * read. The constructor calls Open, and disposal uses the dispose pattern with a finalizer.
 */
using System;
using System.Data.SqlClient;

namespace LE.Business.Import
{
	public class BookCollectionExport
	{
		private const string SQL_EMPTYBOOKS = " DELETE FROM BOOK";

		private bool disposed = false;
		private string exportFilename = null;
		public string ExportFilename { get { return exportFilename; } set { exportFilename = value; } }
		public delegate void OnItemExportedDelegate(string title, string status, int progress);
		public event OnItemExportedDelegate OnItemExported;
		private bool isExporting = false;
		public bool IsExporting { get { return isExporting; } set { isExporting = value; } }
		private bool isCancelled = false;
		public bool IsCancelled { get { return isCancelled; } set { isCancelled = value; } }

		public BookCollectionExport()
		{
			Open();
		}

		~BookCollectionExport()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			// After a full dispose, the finalizer no longer runs Dispose(false).
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool isDisposing)
		{
			// The disposed flag turns second and later calls into no-ops.
			if (disposed == false)
			{
				if (isDisposing == true)
				{
				}
				disposed = true;
			}
		}

		private void Open()
		{
		}

		public string GetBookCollectiomPathFromRegistry()
		{
			return string.Empty;
		}

		public bool TestConnection(ref StringList listOfErrors)
		{
			return true;
		}

		/// <summary>
		/// Returns true and leaves listOfErrors as passed.
		/// </summary>
		public bool Export(ref StringList listOfErrors)
		{
			return true;
		}

		private void EmptyBooks()
		{
		}
	}
}
