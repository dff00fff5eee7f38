/*
 * Lets a data object load extra data for one row on a background thread, one row at a time.
 * DoAsyncFetch marks the row in fetchingForRowIndex and starts a thread that runs the virtual
 * Fetch. A subclass's Fetch does the work, resets the index to -1 and calls FetchComplete, which
 * raises the event on that thread.
 */
using System;
using System.Threading;

namespace LE
{
	/// <summary>
	/// Data object that can fetch additional row data on a background thread
	/// </summary>
	public class AsyncDataObject : DataObject
	{
		//
		// DELEGATES and EVENTS
		//

		public delegate void OnAsyncFetchCompleteDelegate();

		public event OnAsyncFetchCompleteDelegate OnAsyncFetchCompleteEvent;

		//
		// VARS
		//

		private Thread thread;
		/// <summary>
		/// A value of -1 means idle; any other value is the row being fetched and blocks new
		/// requests.
		/// </summary>
		protected int fetchingForRowIndex = -1;

		//
		// PROPERTIES
		//

		protected bool IsBusyFetching
		{
			get { return this.fetchingForRowIndex != -1; }
		}

		//
		// METHODS
		//

		//------------------------------------------------------------------------------
		public AsyncDataObject()
		{
		}
		//------------------------------------------------------------------------------
		protected bool DoAsyncFetch(int rowIndex)
		{
			if (this.fetchingForRowIndex != -1)
				return false;

			if (rowIndex < 0 || rowIndex >= this.Count)
				return false;

			this.fetchingForRowIndex = rowIndex;

			this.thread = new Thread(new ThreadStart(Fetch));
			this.thread.Start();

			return true;
		}
		//------------------------------------------------------------------------------
		public virtual void Fetch()
		{
		}
		//------------------------------------------------------------------------------
		public void FetchComplete()
		{
			if (OnAsyncFetchCompleteEvent != null)
				OnAsyncFetchCompleteEvent();
		}
	}
}
