/*
 * Loads all series of one media type into this object through Series_ListByMediaType, keeping the
 * media type so the same query can be run again. The media type must be set before loading, and
 * Refresh rebuilds the query parameter from it. Removing one entry delegates to Series, which
 * refuses when collection items still use that series.
 */
using System;

namespace LE
{
	/// <summary>
	/// Represents a list of series, e.g. all series for one media type.
	/// </summary>
	public class SeriesList : DataObject
	{
		/// <summary>
		/// The media type to research on.
		/// </summary>
		private Media typeOfMedia;

		/// <summary>
		/// Gets or set the media type.
		/// </summary>
		public Media MediaType
		{
			get
			{
				return typeOfMedia;
			}

			set
			{
				typeOfMedia = value;
			}
		}

		/// <summary>
		/// Constructor.
		/// <param name="media">The media type of the series.</param>
		/// </summary>
		public SeriesList(Media media)
		{
			if(media == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "media");
				throw e;
			}

			typeOfMedia = media;
			Open();
		}

		/// <summary>
		/// Opens the object, retrieves data and updates the current object.
		/// </summary>
		/// <returns>If the operation is successful.</returns>
		public override bool Open()
		{
			// Go to the database and find out data.
			ClearParameters();
			AddParameter("@MediaTypeID", typeOfMedia.ID);
			// Runs the query with the media type ID parameter just added, passing "Name" as the
			// second argument.
			Open("Series_ListByMediaType", "Name");

			return true;
		}

		/// <summary>
		/// Refreshes the open data based on existing parameters.
		/// </summary>
		/// <returns>If the refresh is successful.</returns>
		public override bool Refresh()
		{
			// Parameters are cleared first so the media type ID is not added twice, and it is read
			// afresh, so a MediaType changed through the setter takes effect on refresh.
			ClearParameters();
			AddParameter("@MediaTypeID", typeOfMedia.ID);
			return base.Refresh();
		}

		/// <summary>
		/// Removes the selected series.
		/// </summary>
		/// <param name="ID">The ID of the series.</param>
		/// <returns>If the operation was successful.</returns>
		public bool Remove(int ID)
		{
			// Remove the series
			using(Series s = new Series(ID))
			{
				// Loads the series by ID and returns its Remove result, which is false while
				// collection items still reference it; the using block disposes it either way.
				return s.Remove();
			}
		}
	}
}
