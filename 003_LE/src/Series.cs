/*
 * Loads, validates, saves and removes one series record through named stored procedures, and
 * offers static helpers to find or create a series by name and to count its volumes. Each
 * constructor ends in Open, which fills this object's fields from the row for IDOfSeries, so the
 * ID must be known first. A new series is inserted at once with placeholder text and its media
 * type, and Save later overwrites that row with the edited fields. Helper calls use a short-lived
 * DataObject that is disposed in a finally block, so this object's own loaded data is left alone.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Represents a series.
	/// </summary>
	public class Series : DataObject
	{
		/// <summary>
		/// Message.
		/// </summary>
		public const string QUERY_REMOVESERIES = "Would you like to remove this series?";

		/// <summary>
		/// Error message.
		/// </summary>
		public const string ERROR_CANTDELETESERIES = "This item cannot be removed because it is associated with entries in your database.";

		/// <summary>
		/// The ID of the series.
		/// </summary>
		private int IDOfSeries;

		/// <summary>
		/// The media type of the series.
		/// </summary>
		private Media mediaTypeOfSeries;

		/// <summary>
		/// Gets the ID.
		/// </summary>
		public int ID
		{
			get
			{
				return IDOfSeries;
			}
		}

		/// <summary>
		/// Gets or sets the media type.
		/// </summary>
		public Media MediaTypeOfSeries
		{
			get
			{
				return mediaTypeOfSeries;
			}

			set
			{
				mediaTypeOfSeries = value;
			}
		}

		/// <summary>
		/// The text for a new series.
		/// </summary>
		private string TEXT_NEWSERIES = "New series...";

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="mediaType">The media type of the series.</param>
		public Series(Media mediaType)
		{
			// A null media type throws before anything reaches the database, because New needs
			// mediaTypeOfSeries.ID to insert the row.
			if(mediaType == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
				throw e;
			}

			mediaTypeOfSeries = mediaType;

			// Create a new series
			NewlyCreated = true;
			// The row is inserted before Open runs; if New gives back -1, Open throws
			// InvalidOperationException rather than loading an empty record.
			IDOfSeries = New();
			Open();
		}

		/// <summary>
		/// Constructor.
		/// <param name="ID">The ID of the series.</param>
		/// </summary>
		public Series(int ID)
		{
			NewlyCreated = false;
			IDOfSeries = ID;
			Open();
		}

		/// <summary>
		/// Constructor.
		/// <param name="name">The name of the series.</param>
		/// </summary>
		public Series(string name)
		{
			// Only an exactly empty name is rejected here; a name of spaces goes on to the lookup.
			if(name == string.Empty)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "name");
				throw e;
			}

			// Get the ID of the object
			int ID = -1;
			DataObject d = new DataObject();
			try
			{
				d.AddParameter("@Name", name.ToString());
				d.AddParameter("@ID", -1, ParameterDirection.Output);
				// The output parameter fills ID; when no series has this name, ID keeps its
				// starting -1.
				d.Open("Series_GetByName", ref ID);
			}
			finally
			{
				d.Dispose();
			}

			// For example, a lookup that yields 7 loads series 7, while a result of -1 or 0 leaves
			// the object unloaded with ID -1, which GetOrAddSeries reads as not found.
			if(ID > 0)
			{
				NewlyCreated = false;
				IDOfSeries = ID;
				Open();
			}
			else
			{
				IDOfSeries = -1;
			}
		}

		/// <summary>
		/// Updates the current object with data.
		/// </summary>
		/// <returns>If the open operation is successful.</returns>
		public override bool Open()
		{
			// Guards the by-name constructor's not-found case, where there is no row to read.
			if(IDOfSeries == -1)
			{
				InvalidOperationException e = Log.InvalidOperationException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "IDOfSeries");
				throw e;
			}

			AddParameter("@ID", IDOfSeries);
			Open("Series_GetByID");
			return true;
		}

		/// <summary>
		/// Determines if the object has valid content that can be saved.
		/// </summary>
		/// <param name="errorList">A list of errors OUT.</param>
		/// <returns>If the object is valid for a save.</returns>
		public override bool Validate(ref StringList errorList)
		{
			// The list is cleared so it holds only this call's messages, and both checks always
			// run, so a blank name and a bad volume count are both reported at once.
			errorList.Clear();

			// Default to data being valid
			bool valid = true;

			// Verify name field
			bool nameValid = GetFieldAsString("Name").Trim().Length != 0;
			
			if(!nameValid)
			{
				errorList.Add("Name: Field cannot be blank.");
				valid = false;
			}

			// Verify no. of volumns
			bool noOfVolumesValid = Helper.IsValidInt(GetFieldAsInt("NoOfVolumes"));

			// The volume count passes only if Helper.IsValidInt accepts the value read from the
			// NoOfVolumes field.
			if(!noOfVolumesValid)
			{
				errorList.Add("Number of volumes in series: Field must have a valid value.");
				valid = false;
			}

			// Stores the result in the inherited isValidated flag as well as returning it.
			isValidated = valid;
			return valid;
		}


		/// <summary>
		/// Saves the data member's content to the database.
		/// </summary>
		/// <param name="errorList">A list of errors.</param>
		/// <returns>If the operation was successful.</returns>
		public override bool Save(ref StringList errorList)
		{
			// Validate the record
			if(!Validate(ref errorList))
				return false;

			// Save the fields out
			DataObject data = new DataObject();
			try
			{
				// Every value is read from this object's loaded fields, so the media type saved is
				// the MediaTypeID field, not the mediaTypeOfSeries reference.
				data.AddParameter("@ID", IDOfSeries);
				data.AddParameter("@Name", GetFieldAsString("Name"));
				data.AddParameter("@MediaTypeID", GetFieldAsInt("MediaTypeID"));
				data.AddParameter("@NoOfVolumes", GetFieldAsInt("NoOfVolumes"));
				data.AddParameter("@Notes", GetFieldAsString("Notes"));

				// Execute
				return data.Execute("Series_UpdateByID");
			}
			finally
			{
				data.Dispose();
			}
		}
		
		/// <summary>
		/// Adds a new Series.
		/// </summary>
		/// <returns>The ID of the new series.</returns>
		public override int New()
		{
			// Add a new record to the database.
			DataObject d = new DataObject();
			try
			{
				// The row starts with placeholder text as its name, which the caller is expected
				// to replace before saving.
				d.AddParameter("@Name", TEXT_NEWSERIES);
				d.AddParameter("@MediaTypeID", mediaTypeOfSeries.ID);
				d.AddParameter("@ID", -1, ParameterDirection.Output);

				int seriesID = -1;
				// The stored procedure's output parameter gives the new ID; a failed call gives
				// -1, which makes the constructor's Open throw.
				if(d.Open("Series_Add", ref seriesID))
					return seriesID;
				else
					return -1;
			}
			finally
			{
				d.Dispose();
			}
		}

		/// <summary>
		/// Removes this entire record from the database.
		/// </summary>
		/// <returns>If the operation is successful.</returns>
		public override bool Remove()
		{
			int totalCount = 0;
			DataObject check = new DataObject();

			try
			{
				// First do a check to determine how many items are attached to this group.
				check.AddParameter("@SeriesID", ID, ParameterDirection.Input);
				check.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				// Counts collection items that point at this series through the output parameter.
				check.Open("CollectionItem_GetCountBySeriesID", ref totalCount);
				
				// A series still in use is never deleted; the caller gets false with nothing
				// removed.
				if(totalCount > 0)
				{
					return false;
				}
			}
			finally
			{
				check.Dispose();
			}

			// Remove the record from the database.
			DataObject d = new DataObject();
			try
			{
				d.AddParameter("@ID", IDOfSeries);
				return d.Execute("Series_RemoveByID");
			}
			finally
			{
				d.Dispose();
			}
		}

		/// <summary>
		/// Gets or adds a series usign this name.  If the series name is blank, no series ID is returned.
		/// </summary>
		/// <param name="name">The name of the series.</param>
		/// <param name="mediaType">The media type of the series.</param>
		/// <returns>The ID of the series.</returns>
		public static int GetOrAddSeries(string name, Media mediaType)
		{
			// A blank name never yields a series.
			if(name == string.Empty)
				return -1;

			// Get the ID of the series if it exists.
			Series series = new Series(name);

			// If no series was found 
			if(series.ID == -1)
			{
				// Only add a series when a valid name has been entered.
				if(name != string.Empty)
				{
					// Add the series
					series = new Series(mediaType);
					// The constructor has already inserted a placeholder row, so this sets the
					// real name on it and Save writes it over that row.
					series.SetFieldValue("Name", name);
					StringList errors = new StringList();
					// Save runs Validate first, so a name made only of spaces fails here and
					// returns -1.
					if(series.Save(ref errors))
						return series.ID;
					else
					{
						series.Remove();
						return -1;
					}
				}
				else
				{
					return -1;
				}
			}
			else
			{
				return series.ID;
			}
		}

		/// <summary>
		/// Gets the number of volumns in a series.
		/// </summary>
		/// <param name="seriesID">The series ID.</param>
		/// <returns>The count of volumns.</returns>
		public static int GetCountVolumes(int seriesID)
		{
			DataObject d = new DataObject();
			try
			{
				d.AddParameter("@ID", seriesID);
				int noOfVolumns = -1;

				if(d.Open("Series_GetCountOfVolumesByID"))
				{
					noOfVolumns = d.GetFieldAsInt("NoOfVolumes");
					// A count of zero is reported as -1 too, so callers can't tell an empty series
					// from a failed lookup.
					if(noOfVolumns > 0)
						return noOfVolumns;
					else
						return -1;
				}
				else
				{
					return -1;
				}
			}
			finally
			{
				d.Dispose();
			}
		}
	}
}
