/*
 * Loads the category scheme for one media type and lets the caller choose whether its codes sort
 * as numbers. The constructor needs a media type and calls Open at once, so the scheme ID is read
 * from the loaded row before any other call. Validate refuses numeric sorting when a database
 * check reports alphanumeric codes, and only an accepted choice is written into the
 * SortCodesAsNumbers field. Save stops if validation fails, otherwise sends the scheme ID and that
 * field to an update procedure.
 */
using System;
using System.Data;
using System.Reflection;

namespace LE
{
	public class CategoryScheme : DataObject
	{
		private int	IDOfCategoryScheme;
		private int	mediaIDOfObject;

		#region properties
		public int	ID
		{
			get
			{
				return IDOfCategoryScheme;
			}
		}
		#endregion

		public CategoryScheme(Media mediaType)
		{
			if(mediaType == null)
            {
                ArgumentNullException e = Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "mediaType");
                throw e;
            }

			NewlyCreated = false;

			mediaIDOfObject = mediaType.ID;
			
			Open();
		}

		#region category scheme functions
		public override bool Open()
		{
			// A media ID of -1 is rejected, since the lookup needs a real media type ID.
			if(mediaIDOfObject == -1)
            {
                InvalidOperationException e = Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "mediaIDOfObject");
                throw e;
            }

			AddParameter("@MediaTypeID",mediaIDOfObject);
			Open("CategoryScheme_GetByMediaTypeID");
			
			// Save later sends this ID, so it must come from the row just loaded.
			IDOfCategoryScheme = GetFieldAsInt("ID");

			return true;
		}
		#endregion

		#region helper functions
		public bool DoesSchemeHaveAlphaNumericCodes()
		{
            // A separate DataObject is used so this object's parameters and loaded row are left
            // alone; it is disposed even if the call throws.
            DataObject d = new DataObject();

            try
            {
                // Only the categories of this scheme's media type are counted.
                d.AddParameter("@MediaTypeID", mediaIDOfObject);
                d.OpenSQLCommand("query", SQL_COUNTOFALPHANUMCODES, string.Empty);
                int result = d.GetFieldAsInt("Count");

                // A result of 0 means no alphanumeric codes; any other value gives true.
                if (result == 0)
                    return false;

                return true;
            }
            finally
            {
                d.Dispose();
            }			
		}

		public bool Validate(ref StringList errorList, bool sortCodeAsNumbers)
		{
			// Cleared first, so the list holds only this call's errors.
			errorList.Clear();

			bool valid = true;

			// Turning numeric sorting off needs no check.
			if(sortCodeAsNumbers == true)
			{
				//if there are any alphanumeric entries in this catgory scheme
				//then the user can not choose to sort numerically
				if(DoesSchemeHaveAlphaNumericCodes() == true)
				{
					errorList.Add("Code: " + ERROR_CANTCHANESORT);
					valid = false;
				}
			}
			
			// A refused choice leaves the field as it was.
			if(valid == true)
				SetFieldValue("SortCodesAsNumbers",sortCodeAsNumbers);

			isValidated = valid;

			return valid;
		}
		#endregion
		#region IDataObject methods

		public override bool Save(ref StringList errorList)
		{
            if (!Validate(ref errorList) == true)
				return false;
			
			DataObject d = new DataObject();

            try
            {

                d.AddParameter("@ID", IDOfCategoryScheme);
                d.AddParameter("@SortCodesAsNumbers", GetFieldAsBool("SortCodesAsNumbers"));

                return d.Execute("CategoryScheme_UpdateByID");
            }
            finally
            {
                d.Dispose();
            }			
		}
		#endregion
		#region text constants
		private const string SQL_COUNTOFALPHANUMCODES = " SELECT Count(ID) AS Count FROM Category WHERE MediaTypeID = @MediaTypeID AND Code LIKE '%[^0-9.]%'";
		private const string ERROR_CANTCHANESORT = "You cannot choose to sort the code field numerically.\nThis is because there are items in this list with alphanumeric characters.";
		#endregion
	}
}
