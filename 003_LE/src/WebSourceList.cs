/*
 * Loads the web sources for one media type through the DataObject base, passing the media type's
 * ID as @MediaTypeID and ordering rows by Name. The constructor opens at once, so a new instance
 * is already filled. A null media type throws before anything is loaded.
 */
using System;
using System.Collections.Generic;
using LE;

namespace LE
{
	/// <summary>
	/// List of websources pertaining to a media type
	/// </summary>
	public class WebSourceList : DataObject
	{
		#region Private Data
		private Media typeOfMedia;
		#endregion

		#region Properties
		public Media MediaType
		{
			get { return typeOfMedia; }
			set { typeOfMedia = value; }
		}

		#endregion

		#region Constructor
		public WebSourceList(Media media)
		{
			if (media == null)
			{
				System.ArgumentNullException exception = Log.ArgumentNullException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "media");
				throw exception;
			}

			typeOfMedia = media;
			Open();
		}
		#endregion

		#region Open
		/// <summary>
		/// This method will fill the webSourceDataSet with rows. Each row represents a 
		/// website containing information about the type of media specified when the
		/// class was instantiated. This could be a movie, book, music etc.
		/// </summary>																		 
		public override bool Open()
		{
			// Open does not clear Parameters first; only Refresh does.
			AddParameter("@MediaTypeID", typeOfMedia.ID);

			Open("WebSource_ListByMediaType", "Name");

			return true;
		}
		#endregion

		#region Refresh
		/// <summary>
		/// The refresh method will call its base class method
		/// </summary>
		public override bool Refresh()
		{
			// Clearing first stops @MediaTypeID from being added twice and picks up a MediaType
			// changed since opening.
			Parameters.Clear();
			AddParameter("@MediaTypeID", typeOfMedia.ID);
			return base.Refresh();
		}
		#endregion

		#region Remove
		/// <summary>
		/// This method will create a websource object and then call the
		/// remove method for the object
		/// </summary>
		public bool Remove(int ID)
		{
			// Each removal builds a WebSource for that ID and disposes it once Remove returns.
			using (WebSource websource = new WebSource(ID))
			{
				return websource.Remove();
			}
		}
		#endregion

		#region UpdateEnabledState
		/// <summary>
		/// Update the is enabled state of the web source
		/// </summary>
		public bool UpdateEnabledState(int ID, bool isEnabled)
		{
			// Save fills saveMessages, but only the success flag reaches the caller.
			StringList saveMessages = new StringList();
			using (WebSource objWebSource = new WebSource(ID))
			{
				objWebSource.SetFieldValue("IsEnabled", isEnabled);
				return objWebSource.Save(ref saveMessages);
			}

		}
		#endregion
	}
}
