/*
 * Loads, checks and updates one catalogue record on top of the DataObject base, which holds the
 * record's fields and runs stored procedures. An instance either opens an existing record or
 * creates a new one in its constructor, and its fields are then read and written through the
 * inherited GetField and SetFieldValue calls. Static helpers answer one-off questions by item ID,
 * each through a short-lived DataObject that is disposed in a finally block. The import path first
 * fixes the field list, then maps each named import property onto a column, turning text into
 * lookup IDs where needed. After that it adds pictures, artist, category, web and track links and
 * extras, gathering problems in the caller's error list instead of throwing. Permission checks and
 * edit locks are thin wrappers over Security and Lock.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// Keeps the record's ID; field storage, Open, New and the GetField/SetFieldValue accessors
	/// come from DataObject, and subclasses may override GetIDOfItem and ToHTML.
	/// </summary>
	public class CollectionItem : DataObject
	{
		#region Constants
		// Text
		public const string QUERY_REMOVEITEM = "Are you sure you want to remove this item?";
		/// <summary>
		/// Message texts for the remove flow: ERROR_CANTDELETEITEM is a header meant to be followed
		/// by one or more of the specific reasons below it.
		/// </summary>
		public const string ERROR_CANTDELETEITEMSIMPLE = "This item cannot be removed it is assoicated with other entries in the database.";
		public const string ERROR_CANTDELETEITEM = "This item cannot be removed because of the following reason(s):";
		public const string ERROR_CANTDELETELOCKED = "The item is currently locked by another user.";
		public const string ERROR_CANTDELETELOANED = "The item is currently marked as on loan to a user.";
		public const string ERROR_CANTDELETEPARENT = "The item is a parent for one or more sub-items.";

		// System
		private const string FILENAME_TEMP = "LE_kpg6br3.jpg";
		#endregion

		#region Member Variables
		/// <summary>
		/// Stays -1 until the constructor assigns either the ID it was given or the one returned by
		/// New().
		/// </summary>
		protected Int32 IDOfItem = -1;
		/// <summary>
		/// Field definitions that UpdateFieldValue looks fields up in; it must be set, either
		/// through the property or by UpdateFromImportObject, before any import value is written.
		/// </summary>
		private DatabaseFieldList databaseFieldList;
		#endregion

		#region Properties
		/// <summary>
		/// Read-only; the ID is fixed at construction.
		/// </summary>
		public Int32 ID
		{
			get
			{
				return IDOfItem;
			}
		}

		/// <summary>
		/// Runs the CollectionItem_GetTitleByID procedure on every read, so the result reflects the
		/// database rather than unsaved field values.
		/// </summary>
		public string Title
		{
			get
			{
				return GetTitle();
			}
		}

		/// <summary>
		/// Reads the loaded IsLoaned field of this instance, while the static IsOnLoan queries the
		/// database by ID.
		/// </summary>
		public bool IsLoaned
		{
			get
			{
				return GetFieldAsBool("IsLoaned");
			}
		}

		/// <summary>
		/// Setter only; UpdateFromImportObject replaces whatever was set here with its own list or
		/// the one it is passed.
		/// </summary>
		public DatabaseFieldList DatabaseFieldList
		{
			set
			{
				databaseFieldList = value;
			}
		}
		#endregion

		/// <summary>
		/// ID -1 means create a new record; any other value is taken as an existing record's key
		/// without checking it.
		/// </summary>
		public CollectionItem(Int32 ID)
		{
			if( ID != -1 )
			{
				NewlyCreated = false;
				IDOfItem = ID;
			}
			else
			{
				NewlyCreated = true;
				// New() provides the key of the freshly created record, and NewlyCreated lets
				// callers tell the two cases apart.
				IDOfItem = New();
			}
			// Called in both branches after IDOfItem is assigned, so Open always works with the
			// final ID.
			Open();
		}

		/// <summary>
		/// Returns the media type's Name column, or an empty string on any failure, including a
		/// query that returns no rows, since Rows[0] then throws and the catch swallows it.
		/// </summary>
		public string GetMediaTypeName()
		{
			try
			{
				string query = "CollectionItem_GetMediaTypeByItemID";
				SqlConnection cn = new SqlConnection(Helper.GetDatabaseConnectionString());
				SqlCommand cmd = new SqlCommand(query, cn);
				cmd.CommandType = CommandType.StoredProcedure;

				// Parameters
				SqlParameter paramID = new SqlParameter("@ID", IDOfItem);
				paramID.Direction = ParameterDirection.Input;
				cmd.Parameters.Add(paramID);

				// Open and populate the data
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				DataSet ds = new DataSet();
				// SqlDataAdapter.Fill opens and closes the connection itself, so the code never
				// opens cn explicitly.
				da.Fill(ds, query);

				// Should only ever find one in the set...
				return ds.Tables[query].Rows[0]["Name"].ToString();
			}
			catch( Exception )
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Checks the loaded field values against the rules in the given list, which hides the
		/// member of the same name. Every failing field adds its own message and the loop keeps
		/// going, so the caller gets all problems at once; the result is false if any field failed.
		/// </summary>
		public bool ValidateCustomRules(ref StringList errorList, DatabaseFieldList databaseFieldList, string mediaType)
		{
			bool success = true;

			// Each field is tested by up to three independent blocks, string/lookup, integer and
			// decimal, according to its DataType and JoinTableName.
			for( int index = 0; index < databaseFieldList.Count; index++ )
			{
				// Skip those that don't apply
				if( databaseFieldList[index].MediaType != "ALL" && databaseFieldList[index].MediaType != mediaType )
					continue;
				// Fields without UseCustomValidation are never checked, whatever their type or
				// range.
				if( !databaseFieldList[index].UseCustomValidation )
					continue;

				// String
				if( (databaseFieldList[index].DataType == Constants.DATATYPE_STRING || databaseFieldList[index].JoinTableName != string.Empty) && !databaseFieldList[index].AllowBlank )
				{
					// Required text and lookup fields: a plain string fails when blank after
					// trimming, and a lookup field, with a non-empty JoinTableName, also fails
					// when it holds -1, the value used for no selection. Read errors are ignored
					// and count as passing.
					string stringData = string.Empty;
					try
					{
						stringData = this.GetFieldAsString(databaseFieldList[index].Name).Trim();
						bool stringDataFailure = false;

						if( databaseFieldList[index].JoinTableName == string.Empty && stringData == string.Empty )
							stringDataFailure = true;
						else if( databaseFieldList[index].JoinTableName != string.Empty && (stringData == string.Empty || stringData == (-1).ToString()) )
							stringDataFailure = true;

						if( stringDataFailure )
						{
							errorList.Add(databaseFieldList[index].CustomName + ": Field cannot be blank.");
							success = false;
						}
					}
					catch( Exception )
					{
					}
				}

				// Integer
				if( databaseFieldList[index].DataType == Constants.DATATYPE_INT && databaseFieldList[index].JoinTableName == string.Empty)
				{
					// Applies only to plain integers; integer lookup IDs are left to the blank
					// check above.
					int intData = 0;
					try
					{
						intData = this.GetFieldAsInt(databaseFieldList[index].Name);
						int min = databaseFieldList[index].MinIntValue;
						int max = databaseFieldList[index].MaxIntValue;

						// Both bounds are inclusive. With MinIntValue 1 and MaxIntValue 10, a
						// value of 0 adds "Name: Field must have a value between 1 and 10." and 10
						// passes.
						if( intData < databaseFieldList[index].MinIntValue || intData > databaseFieldList[index].MaxIntValue )
						{
							errorList.Add(databaseFieldList[index].CustomName + ": " + string.Format("Field must have a value between {0} and {1}.", min, max));
							success = false;
						}
					}
					catch( Exception )
					{
					}
				}

				// Decimal
				if( databaseFieldList[index].DataType == Constants.DATATYPE_DECIMAL )
				{
					// Same inclusive range test for decimals, with no join-table condition, so a
					// decimal field is range-checked even when it is also a lookup.
					decimal decimalData = 0;
					try
					{
						decimalData = this.GetFieldAsDecimal(databaseFieldList[index].Name);
						decimal min = databaseFieldList[index].MinDecimalValue;
						decimal max = databaseFieldList[index].MaxDecimalValue;

						if( decimalData < databaseFieldList[index].MinDecimalValue || decimalData > databaseFieldList[index].MaxDecimalValue )
						{
							errorList.Add(databaseFieldList[index].CustomName + ": " + string.Format("Field must have a value between {0} and {1}.", min, max));
							success = false;
						}
					}
					catch( Exception )
					{
					}
				}
			}
			// True means no rule added an error; errorList may still hold entries from earlier
			// calls, since it is only appended to.
			return success;
		}

		/// <summary>
		/// Same procedure as GetMediaTypeName, but builds a Media from the ID column; any failure,
		/// including an empty result, returns null, so callers must check before use.
		/// </summary>
		public Media GetMediaType()
		{
			try
			{
				string query = "CollectionItem_GetMediaTypeByItemID";
				SqlConnection cn = new SqlConnection(Helper.GetDatabaseConnectionString());
				SqlCommand cmd = new SqlCommand(query, cn);
				cmd.CommandType = CommandType.StoredProcedure;

				// Parameters
				SqlParameter paramID = new SqlParameter("@ID", IDOfItem);
				paramID.Direction = ParameterDirection.Input;
				cmd.Parameters.Add(paramID);

				// Open and populate the data
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				DataSet ds = new DataSet();
				da.Fill(ds, query);
				
				// Should only ever find one in the set...
				int mediaTypeID = Convert.ToInt32(ds.Tables[query].Rows[0]["ID"]);
				return new Media(mediaTypeID);
			}
			catch( Exception )
			{
				return null;
			}
		}

		/// <summary>
		/// The base version ignores IDOfItem and always returns -1; use ID for this object's key.
		/// </summary>
		public virtual Int32 GetIDOfItem()
		{
			return -1;
		}

		/// <summary>
		/// Runs CollectionItem_GetTitleByID with this object's ID through a temporary DataObject,
		/// which is disposed on every path by the finally block.
		/// </summary>
		public string GetTitle()
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", IDOfItem);
				string title = string.Empty;
				if( dataObject.Open("CollectionItem_GetTitleByID") )
				{
					string titleOfItem = dataObject.GetFieldAsString("Title");
					return title = titleOfItem;
				}

				// Reached when Open reports failure, such as when no row matches the ID.
				return string.Empty;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Rejects IDs below 1 before constructing, because an ID of -1 would make the constructor
		/// create a new record instead of reading one.
		/// </summary>
		public static string GetTitle(int collectionItemID)
		{
			if( collectionItemID < 1 )
			{
				ArgumentOutOfRangeException ex = Log.ArgumentOutOfRangeException(typeof(CollectionItem), MethodInfo.GetCurrentMethod(), "collectionItemID");
				throw ex;
			}

			// Builds a full instance, which runs Open, only to run one more title query; the
			// instance is disposed afterwards.
			CollectionItem collectionItem = new CollectionItem(collectionItemID);
			try
			{
				return collectionItem.GetTitle();
			}
			finally
			{
				if( collectionItem != null )
					collectionItem.Dispose();
			}
		}

		/// <summary>
		/// Fills both ref values from one query; if Open fails they keep whatever the caller passed
		/// in.
		/// </summary>
		public static void GetTitleAndCode(int collectionItemID, ref string title, ref string code)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", collectionItemID);
				if( dataObject.Open("CollectionItem_GetTitleByID") )
				{
					title = dataObject.GetFieldAsString("Title");
					code = dataObject.GetFieldAsString("Code");
				}
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Returns the LoanSchemeID column, or -1 when the procedure yields no result.
		/// </summary>
		public static int GetLoanSchemeID(int collectionItemID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", collectionItemID);
				if( dataObject.Open("CollectionItem_GetLoanSchemeByID") )
					return dataObject.GetFieldAsInt("LoanSchemeID");
				return -1;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Queries the database directly, so it can be used without loading the item; false also
		/// covers the case where no result is found.
		/// </summary>
		public static bool IsOnLoan(int collectionItemID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", collectionItemID);
				if( dataObject.Open("CollectionItem_IsLoaned") )
					return dataObject.GetFieldAsBool("IsLoaned");
				return false;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Returns the number of copies available for loan, or -1 when that number is zero or less,
		/// so callers never see 0.
		/// </summary>
		public static int GetCountCopiesAvailableForLoan(int collectionItemID)
		{
			int count = 0;
			DataObject itemCheck = new DataObject();
			try
			{
				itemCheck.AddParameter("@CollectionItemID", collectionItemID);
				// Output parameter; the Open overload that takes ref count is what brings its
				// value back.
				itemCheck.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				itemCheck.Open("Loan_CountOfCopiesAvailableForLoan", ref count);
				if( count > 0 )
					return count;

				// Zero and negative counts both become -1.
				return -1;
			}
			finally
			{
				itemCheck.Dispose();
			}
		}

		public static string GetFormattedCountCopiesAvailableForLoan(int collectionItemID)
		{
			return GetFormattedCountCopiesAvailableForLoan(collectionItemID, true);
		}

		/// <summary>
		/// Because the count is never 0, "No" (text form) and "None" (numeric form) stand for every
		/// non-positive result. Example: 3 copies gives "There are 3 copies of this item available
		/// for loan." or "3".
		/// </summary>
		public static string GetFormattedCountCopiesAvailableForLoan(int collectionItemID, bool formatAsText)
		{
			int count = CollectionItem.GetCountCopiesAvailableForLoan(collectionItemID);
			if( formatAsText == true )
			{
				if( count > 0 )
					return string.Format("There are {0} copies of this item available for loan.", count);
				else
					return "No";
			}
			else
			{
				if( count > 0 )
					return count.ToString();
				else
					return "None";
			}
		}

		/// <summary>
		/// True only when the procedure returns a row with IsCopy set; a failed query reads as "not
		/// a copy".
		/// </summary>
		public static bool IsCopy(int collectionItemID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", collectionItemID);
				if( dataObject.Open("CollectionItem_IsCopy") )
					return dataObject.GetFieldAsBool("IsCopy");
				return false;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Counts items whose parent is this ID; any count above zero makes it a parent copy, and a
		/// failed query gives false.
		/// </summary>
		public static bool IsParentCopy(int collectionItemID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", collectionItemID);
				if( dataObject.Open("CollectionItem_GetCountOfCopyItemsByParentID") )
				{
					if( dataObject.GetFieldAsInt("NoOfItems") > 0 )
						return true;
					return false;
				}
				return false;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Reads the IsSubItem flag; no result is treated as false.
		/// </summary>
		public static bool IsSubItem(int collectionItemID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", collectionItemID);
				if( dataObject.Open("CollectionItem_IsSubItem") )
					return dataObject.GetFieldAsBool("IsSubItem");
				return false;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Returns the ParentID column, or -1 when no row is returned.
		/// </summary>
		public static int GetParentID(int collectionItemID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", collectionItemID);
				if( dataObject.Open("CollectionItem_GetParentByID") )
					return dataObject.GetFieldAsInt("ParentID");
				return -1;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Looks up an item by an arbitrary field name and value passed to the stored procedure;
		/// null or empty field or value returns -1 without querying.
		/// </summary>
		public static int GetItemIDForFieldValue(string field, string value)
		{
			if( (field == null || field == string.Empty) || (value == null || value == string.Empty) )
				return -1;

			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@Field", field);
				dataObject.AddParameter("@Value", value);
				int id = -1;
				if( dataObject.Open("CollectionItem_GetByFieldValue") )
				{
					// An empty result, a missing row or a non-positive ID all give -1, so any
					// positive return is a usable key.
					if( dataObject.Count > 0 )
					{
						id = dataObject.GetFieldAsInt("ID");
						if( id > 0 )
							return id;
						return -1;
					}
					return -1;
				}
				return -1;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Same pattern as GetItemIDForFieldValue, keyed on ISBN; null or empty input returns -1 at
		/// once.
		/// </summary>
		public static int GetItemIDForISBN(string ISBN)
		{
			if( ISBN == null || ISBN == string.Empty )
				return -1;

			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ISBN", ISBN);
				int id = -1;
				if( dataObject.Open("CollectionItem_GetByISBN") )
				{
					if( dataObject.Count > 0 )
					{
						id = dataObject.GetFieldAsInt("ID");
						if( id > 0 )
							return id;
						return -1;
					}
					return -1;
				}
				return -1;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Convenience overload for callers that do not need the orientation.
		/// </summary>
		public string GetFilenameForDefaultPicture()
		{
			Picture.Orientation orientation = Picture.Orientation.Unknown;
			return GetFilenameForDefaultPicture(ref orientation);
		}

		/// <summary>
		/// Finds the item's main picture and returns a path for it, or an empty string when there
		/// is none; orientation is written only when a main picture exists, so otherwise it keeps
		/// the caller's value.
		/// </summary>
		public string GetFilenameForDefaultPicture(ref Picture.Orientation orientation)
		{
			PictureList pictureList = null;
			Picture mainPicture = null;
			string nameOfMainFile = string.Empty;
			try
			{
				pictureList = new PictureList();
				mainPicture = pictureList.GetMainPicture(ID, Picture.PictureTypes.CollectionItem);
				// The name and orientation are copied into locals here, because the finally block
				// disposes the picture before the path is built.
				if( mainPicture != null )
				{
					orientation = mainPicture.OrientationOfPicture;
					nameOfMainFile = mainPicture.NameOfFile;
				}
			}
			finally
			{
				if( pictureList != null )
					pictureList.Dispose();
				if( mainPicture != null )
					mainPicture.Dispose();
			}

			// No main picture, or one with an empty file name, gives an empty path.
			if( nameOfMainFile == string.Empty )
				return string.Empty;

			string fileToOpen = string.Empty;
			// Only names that Helper recognises as files in the media folder get that folder and a
			// backslash prefixed; any other name is returned as stored. Example: "a.jpg" in the
			// media folder becomes MediaFolder + "\a.jpg".
			if( Helper.IsFileInMediaFolder(nameOfMainFile) )
				fileToOpen = Helper.GetMediaFolder() + "\\";
			fileToOpen += nameOfMainFile;
			return fileToOpen;
		}

		/// <summary>
		/// Builds a dimension string: a value below 1 becomes "-", a positive width or depth is
		/// prefixed with "x". Traced: (10, 20, 30) gives "10x20x30"; (10, 0, 30) gives "10-x30";
		/// (0, 0, 0) gives "---".
		/// </summary>
		public string CalculateItemDimensions(int height, int width, int depth)
		{
			// Create the string...
			string dimensions = string.Empty;

			// Height
			if( height < 1 )
				dimensions += "-";
			else
				dimensions += height.ToString();

			// Width
			if( width < 1 )
				dimensions += "-";
			else
				dimensions += "x" + width.ToString();

			// Depth
			if( depth < 1 )
				dimensions += "-";
			else
				dimensions += "x" + depth.ToString();

			return dimensions;
		}

		/// <summary>
		/// The base returns null, so callers must handle null when the object is not a subclass
		/// that overrides this.
		/// </summary>
		public virtual string ToHTML()
		{
			// SPECIAL: Only sub-classes can define a HTML representation of themselves...
			return null;
		}

		/// <summary>
		/// Stores the supplied HTML against this item's ID and returns the result of Execute; an
		/// empty string is rejected with an ArgumentNullException raised through Log.
		/// </summary>
		public bool UpdateHTML(string HTML)
		{
			if( HTML == string.Empty )
			{
				ArgumentNullException ex = Log.ArgumentNullException(GetType(), MethodInfo.GetCurrentMethod(), "HTML");
				throw ex;
			}

			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", this.ID);
				dataObject.AddParameter("@HTML", HTML);
				return dataObject.Execute("CollectionItem_UpdateHTMLByID");
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Copies column values from the template item to itemID one column at a time, with one
		/// read and one write per column. With no template (TemplateItemID -1) nothing is done and
		/// true is returned; the result is always true.
		/// </summary>
		public bool CopyValuesFromTemplate(int itemID, CollectionItemCopyObject collectionItemCopyObject)
		{
			// No template to copy from...
			if( collectionItemCopyObject.TemplateItemID == -1 )
				return true;

			// Copy...
			string tableName = "CollectionItem";
			// The column list is fetched from the table itself, so new CollectionItem columns are
			// copied without any change here.
			StringList columnList = DataObject.GetListOfColumnsForTable(tableName);
			for( int index = 0; index < columnList.Count(); index++ )
			{
				// Besides the two flags in the existing comment, Code and DateOfLastChange are
				// also left alone; IsTemplate and Code are matched case-sensitively, IsLoaned and
				// DateOfLastChange in any case.
				string columnName = columnList[index];
				// Don't copy the 'IsTemplate' or 'IsLoaned' fields...
				if( columnName != "IsTemplate" && columnName.ToUpper() != "ISLOANED" && columnName != "Code" && columnName.ToUpper() != "DATEOFLASTCHANGE" )
				{
					// Get the value...
					object columnValue = DataObject.GetColumnValue(tableName, columnName, collectionItemCopyObject.TemplateItemID);
					// ... and set it back on our object
					DataObject.SetColumnValue(tableName, columnName, columnValue, itemID);
				}
			}
			return true;
		}

		/// <summary>
		/// Overload that lets the full method load field definitions for mediaType itself.
		/// </summary>
		public bool UpdateFromImportObject(CollectionItemImportObject importObject, Int32 IDOfItem, Media mediaType, ref StringList listOfErrors)
		{
			return UpdateFromImportObject(importObject, IDOfItem, mediaType, null, ref listOfErrors);
		}

		/// <summary>
		/// The IDOfItem parameter hides the field; the field takes its value, so pictures, checks
		/// and new links all belong to that item; callers pass this item's own ID.
		/// Values are written through SetFieldValue on this object, bad values go to listOfErrors,
		/// and the method returns true once it finishes.
		/// </summary>
		public bool UpdateFromImportObject(CollectionItemImportObject importObject, Int32 IDOfItem, Media mediaType, DatabaseFieldList databaseFieldList, ref StringList listOfErrors)
		{
			// The only hard failure up front; problems with individual values are reported through
			// listOfErrors.
			if( importObject == null )
			{
				ArgumentNullException ex = Log.ArgumentNullException(GetType(), MethodInfo.GetCurrentMethod(), "importObject");
				throw ex;
			}
			this.IDOfItem = IDOfItem;

			// Find details about the database fields we're going to import
			if( databaseFieldList == null )
			{
				// Loading or assigning the field list must come before the property loop, because
				// UpdateFieldValue looks every field up in it.
				this.databaseFieldList = new DatabaseFieldList();
				this.databaseFieldList.FillByMediaType(mediaType);
			}
			else
				this.databaseFieldList = databaseFieldList;

			// Collection ID is always updated...
			if( importObject.CollectionItemID != -1 )
				SetFieldValue("COLLECTIONID", importObject.CollectionItemID);

			// Media type shared by all media
			Media allMediaType = new Media("ALL");

			// Each import property is matched by exact upper-case name; names not listed below are
			// ignored. TITLE is always overwritten, while every other field overwrites an existing
			// value only when OverwriteFields is set.
			foreach( CollectionItemImportProperty property in importObject.ListOfProperties )
			{
				if( property.Name == "TITLE" )
					UpdateFieldValue("TITLE", property, true, ref listOfErrors);
				
				if( property.Name == "SUBTITLE" )
					UpdateFieldValue("SUBTITLE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "CODE" )
					UpdateFieldValue("CODE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "STATUSID" )
				{
					// Lookup fields skip blank text, then replace property.Value with the ID from
					// GetOrAddCode, which finds or creates the code, so the import object's
					// property now holds an ID string, not the text.
					if( property.Value.Trim() != string.Empty )
					{
						// Status, country, language, currency, vendor and location codes are
						// created under the shared "ALL" media type; the other lookups are scoped
						// to the item's own mediaType.
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Status, property.Value, allMediaType).ToString();
						UpdateFieldValue("STATUSID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "ASIN" )
					UpdateFieldValue("ASIN", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "BARCODE" )
					UpdateFieldValue("BARCODE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ISBN" )
					UpdateFieldValue("ISBN", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "IMDBID" )
					UpdateFieldValue("IMDBID", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "FREEDBID" )
					UpdateFieldValue("FREEDBID", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "MUSICBRAINZID" )
					UpdateFieldValue("MUSICBRAINZID", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "LCCN" )
					UpdateFieldValue("LCCN", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "DISCNO" )
					UpdateFieldValue("DISCNO", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "DEWEY" )
					UpdateFieldValue("DEWEY", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "LCC" )
					UpdateFieldValue("LCC", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "SERIESID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						// Series, publishers and printers have their own get-or-add helpers but
						// follow the same text-to-ID replacement.
						property.Value = Series.GetOrAddSeries(property.Value, mediaType).ToString();
						UpdateFieldValue("SERIESID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "VOLUME" )
					UpdateFieldValue("VOLUME", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "SUMMARY" )
					UpdateFieldValue("SUMMARY", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "KEYWORDS" )
					UpdateFieldValue("KEYWORDS", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "NOOFPAGES" )
					UpdateFieldValue("NOOFPAGES", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "FORMATID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Format, property.Value, mediaType).ToString();
						UpdateFieldValue("FORMATID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "STUDIOID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Studio, property.Value, mediaType).ToString();
						UpdateFieldValue("STUDIOID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "VIDEOSTANDARDID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.VideoStandard, property.Value, mediaType).ToString();
						UpdateFieldValue("VIDEOSTANDARDID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "VIDEOASPECTRATIOID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.AspectRatio, property.Value, mediaType).ToString();
						UpdateFieldValue("VIDEOASPECTRATIOID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "ISSERIAL" )
					UpdateFieldValue("ISSERIAL", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "PAPERTYPEID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.PaperType, property.Value, mediaType).ToString();
						UpdateFieldValue("PAPERTYPEID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "TYPEFACEID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.TypeFace, property.Value, mediaType).ToString();
						UpdateFieldValue("TYPEFACEID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "HEIGHT" )
					UpdateFieldValue("HEIGHT", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "WIDTH" )
					UpdateFieldValue("WIDTH", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "DEPTH" )
					UpdateFieldValue("DEPTH", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ISILLUSTRATED" )
					UpdateFieldValue("ISILLUSTRATED", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ISCOLLECTABLE" )
					UpdateFieldValue("ISCOLLECTABLE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ISAUTOGRAPHED" )
					UpdateFieldValue("ISAUTOGRAPHED", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "DEDICATION" )
					UpdateFieldValue("DEDICATION", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ISELECTRONIC" )
					UpdateFieldValue("ISELECTRONIC", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "NAMEOFELECTRONICFILE" )
					UpdateFieldValue("NAMEOFELECTRONICFILE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "FILEFORMATID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.FileFormat, property.Value, mediaType).ToString();
						UpdateFieldValue("FILEFORMATID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "RUNNINGTIME" )
					UpdateFieldValue("RUNNINGTIME", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "NOOFFILES" )
					UpdateFieldValue("NOOFFILES", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "PUBLISHERID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Publisher.GetOrAddPublisher(property.Value, mediaType).ToString();
						UpdateFieldValue("PUBLISHERID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "REGIONID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Region, property.Value, mediaType).ToString();
						UpdateFieldValue("REGIONID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "AGERATINGID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.AgeRating, property.Value, mediaType).ToString();
						UpdateFieldValue("AGERATINGID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "DATEOFPUBLICATION" )
					UpdateFieldValue("DATEOFPUBLICATION", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "DATEOFCOPYRIGHT" )
					UpdateFieldValue("DATEOFCOPYRIGHT", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "COUNTRYOFPUBLICATIONID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Country, property.Value, allMediaType).ToString();
						UpdateFieldValue("COUNTRYOFPUBLICATIONID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "PRINTERID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Printer.GetOrAddPrinter(property.Value, mediaType).ToString();
						UpdateFieldValue("PRINTERID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "LANGUAGEID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Language, property.Value, allMediaType).ToString();
						UpdateFieldValue("LANGUAGEID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "EDITION" )
					UpdateFieldValue("EDITION", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "PRINTING" )
					UpdateFieldValue("PRINTING", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ORIGINALTITLE" )
					UpdateFieldValue("ORIGINALTITLE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ORIGINALSUBTITLE" )
					UpdateFieldValue("ORIGINALSUBTITLE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ORIGINALPUBLISHERID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Publisher.GetOrAddPublisher(property.Value, mediaType).ToString();
						UpdateFieldValue("ORIGINALPUBLISHERID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "ORIGINALDATEOFPUBLICATION" )
					UpdateFieldValue("ORIGINALDATEOFPUBLICATION", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ORIGINALDATEOFCOPYRIGHT" )
					UpdateFieldValue("ORIGINALDATEOFCOPYRIGHT", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "ORIGINALCOUNTRYOFPUBLICATIONID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Country, property.Value, allMediaType).ToString();
						UpdateFieldValue("ORIGINALCOUNTRYOFPUBLICATIONID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "ORIGINALPRINTERID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Printer.GetOrAddPrinter(property.Value, mediaType).ToString();
						UpdateFieldValue("ORIGINALPRINTERID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "ORIGINALLANGUAGEID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Language, property.Value, allMediaType).ToString();
						UpdateFieldValue("ORIGINALLANGUAGEID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "ORIGINALSERIESID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Series.GetOrAddSeries(property.Value, mediaType).ToString();
						UpdateFieldValue("ORIGINALSERIESID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "ORIGINALVOLUME" )
					UpdateFieldValue("ORIGINALVOLUME", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "DATEOFPURCHASE" )
					UpdateFieldValue("DATEOFPURCHASE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "PURCHASECURRENCYID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Currency, property.Value, allMediaType).ToString();
						UpdateFieldValue("PURCHASECURRENCYID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "COSTOFPURCHASE" )
					UpdateFieldValue("COSTOFPURCHASE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "COVERPRICECURRENCYID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Currency, property.Value, allMediaType).ToString();
						UpdateFieldValue("COVERPRICECURRENCYID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "COVERPRICE" )
					UpdateFieldValue("COVERPRICE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "CASETYPEID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.CaseType, property.Value, mediaType).ToString();
						UpdateFieldValue("CASETYPEID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "PURCHASEVENDORID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Vendor, property.Value, allMediaType).ToString();
						UpdateFieldValue("PURCHASEVENDORID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "CURRENTVALUE" )
					UpdateFieldValue("CURRENTVALUE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "APPRAISERID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Appraiser, property.Value, mediaType).ToString();
						UpdateFieldValue("APPRAISERID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "INSURERID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Insurer, property.Value, mediaType).ToString();
						UpdateFieldValue("INSURERID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "ISFORSALE" )
					UpdateFieldValue("ISFORSALE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "DATEOFSALE" )
					UpdateFieldValue("DATEOFSALE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "SELLINGPRICE" )
					UpdateFieldValue("SELLINGPRICE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "CONDITIONID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Condition, property.Value, mediaType).ToString();
						UpdateFieldValue("CONDITIONID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "COVERCONDITIONID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.CoverCondition, property.Value, mediaType).ToString();
						UpdateFieldValue("COVERCONDITIONID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "STORAGEID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Storage, property.Value, mediaType).ToString();
						UpdateFieldValue("STORAGEID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "ISSN" )
					UpdateFieldValue("ISSN", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "RATING" )
				{
					// Rating must be a decimal from 0 to 5; a non-decimal value is reported and
					// not stored.
					if( Helper.IsValidDecimal(property.Value) )
					{
						Decimal value = Convert.ToDecimal(property.Value);
						// Out-of-range ratings are clamped and still stored, with an error noting
						// the change. Example: "7.5" becomes "5".
						if( value < 0 || value > 5 )
						{
							if( value < 0 )
								value = 0;
							if( value > 5 )
								value = 5;
							property.Value = value.ToString();

							// Built after property.Value was clamped, so the message shows the
							// stored value, e.g. "RATING: '5' Field must have a valid value."
							listOfErrors.Add(CreateImportError("RATING", property));
						}
						UpdateFieldValue("RATING", property, importObject.OverwriteFields, ref listOfErrors);
					}
					else
						listOfErrors.Add(CreateImportError("RATING", property));
				}

				if( property.Name == "ISREAD" )
					UpdateFieldValue("ISREAD", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "READTOPAGE" )
					UpdateFieldValue("READTOPAGE", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "DATELASTREAD" )
					UpdateFieldValue("DATELASTREAD", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "REVIEW" )
					UpdateFieldValue("REVIEW", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "LOCATIONID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.Location, property.Value, allMediaType).ToString();
						UpdateFieldValue("LOCATIONID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "NOTES" )
					UpdateFieldValue("NOTES", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNUMBER1" )
					UpdateFieldValue("USERNUMBER1", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNUMBER2" )
					UpdateFieldValue("USERNUMBER2", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNUMBER3" )
					UpdateFieldValue("USERNUMBER3", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNUMBER4" )
					UpdateFieldValue("USERNUMBER4", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNUMBER5" )
					UpdateFieldValue("USERNUMBER5", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERTEXT1" )
					UpdateFieldValue("USERTEXT1", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERTEXT2" )
					UpdateFieldValue("USERTEXT2", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERTEXT3" )
					UpdateFieldValue("USERTEXT3", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERTEXT4" )
					UpdateFieldValue("USERTEXT4", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERTEXT5" )
					UpdateFieldValue("USERTEXT5", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERDATE1" )
					UpdateFieldValue("USERDATE1", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERDATE2" )
					UpdateFieldValue("USERDATE2", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERDATE3" )
					UpdateFieldValue("USERDATE3", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERDATE4" )
					UpdateFieldValue("USERDATE4", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERDATE5" )
					UpdateFieldValue("USERDATE5", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERPICK1ID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.User1, property.Value, mediaType).ToString();
						UpdateFieldValue("USERPICK1ID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "USERPICK2ID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.User2, property.Value, mediaType).ToString();
						UpdateFieldValue("USERPICK2ID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "USERPICK3ID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.User3, property.Value, mediaType).ToString();
						UpdateFieldValue("USERPICK3ID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "USERPICK4ID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.User4, property.Value, mediaType).ToString();
						UpdateFieldValue("USERPICK4ID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "USERPICK5ID" )
				{
					if( property.Value.Trim() != string.Empty )
					{
						property.Value = Code.GetOrAddCode(LE.Code.CodeTypes.User5, property.Value, mediaType).ToString();
						UpdateFieldValue("USERPICK5ID", property, importObject.OverwriteFields, ref listOfErrors);
					}
				}

				if( property.Name == "USERCHECK1" )
					UpdateFieldValue("USERCHECK1", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERCHECK2" )
					UpdateFieldValue("USERCHECK2", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERCHECK3" )
					UpdateFieldValue("USERCHECK3", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERCHECK4" )
					UpdateFieldValue("USERCHECK4", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERCHECK5" )
					UpdateFieldValue("USERCHECK5", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNOTES1" )
					UpdateFieldValue("USERNOTES1", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNOTES2" )
					UpdateFieldValue("USERNOTES2", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNOTES3" )
					UpdateFieldValue("USERNOTES3", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNOTES4" )
					UpdateFieldValue("USERNOTES4", property, importObject.OverwriteFields, ref listOfErrors);

				if( property.Name == "USERNOTES5" )
					UpdateFieldValue("USERNOTES5", property, importObject.OverwriteFields, ref listOfErrors);
			}

			// Covers
			if( importObject.Picture != null || importObject.ListOfAdditionalPictures != null )
			{
				string folder = string.Empty;
				// The chained assignment puts the full temp file path into both folder and
				// fileName; folder is used later to reset fileName for each additional picture.
				string fileName = folder = Helper.GetTempFolder() + "\\" + FILENAME_TEMP;
				string nameOfFile = string.Empty;

				// Pictures are imported only when the item has none yet; if any exist, both the
				// main picture and the additional ones are skipped.
				PictureList pictures = new PictureList(IDOfItem, Picture.PictureTypes.CollectionItem);
				try
				{
					pictures.Initialize(IDOfItem, Picture.PictureTypes.CollectionItem, Picture.ThumbnailSizes.Small);
					if( pictures.Count < 1 )
					{
						// The main import picture is written to the fixed temp file, copied into
						// the documents directory and added as primary.
						if( importObject.Picture != null )
						{
							nameOfFile = string.Empty;

							// Delete temp file...
							if( Helper.DoesFileExist(fileName) == true )
								Helper.DeleteFile(fileName);

							// Save image
							importObject.Picture.SaveToFile(fileName, true);
							// The copy happens only if saving actually produced the file; a failed
							// copy adds "Could not copy file." and the picture is not added.
							if( Helper.DoesFileExist(fileName) == true )
							{
								if( Document.CopyFileToDocumentsDirectory(IDOfItem, pictures.PictureType, fileName, ref nameOfFile, true) == false )
									listOfErrors.Add("Could not copy file.");
								else
									pictures.Add(pictures.PictureType, "New picture...", nameOfFile, true);
							}
						}

						nameOfFile = string.Empty;

						int count = 0;
						bool primary = false;
						if( importObject.ListOfAdditionalPictures != null && importObject.ListOfAdditionalPictures.Count > 0 )
						{
							foreach( Picture picture in importObject.ListOfAdditionalPictures )
							{
								// Each additional picture reuses the temp path, which is deleted
								// first so an earlier image is never picked up. Pictures that have
								// an OriginalSource are copied from that path instead of being
								// saved.
								fileName = folder;

								// Delete temp file...
								if( Helper.DoesFileExist(fileName) == true )
									Helper.DeleteFile(fileName);

								// Save image
								if( picture.OriginalSource == string.Empty )
									picture.SaveToFile(fileName, true);
								else
									fileName = picture.OriginalSource;

								if( Helper.DoesFileExist(fileName) == true )
								{
									// The first additional picture whose file exists is marked
									// primary and the rest are not; count goes up whether or not
									// the copy succeeds.
									if( count == 0 )
										primary = true;
									else
										primary = false;

									if( Document.CopyFileToDocumentsDirectory(IDOfItem, pictures.PictureType, fileName, ref nameOfFile, true) == false )
										listOfErrors.Add("Could not copy file.");
									else
										pictures.Add(pictures.PictureType, "New picture...", nameOfFile, primary);

									count++;
								}
							}
						}
					}
				}
				finally
				{
					if( pictures != null )
						pictures.Dispose();
				}
			}

			// Artists
			foreach( ArtistImportObject property in importObject.ListOfArtists )
			{
				// Artists with blank names are skipped; actors and directors below have no such
				// check.
				if( property.Name.Trim() == string.Empty )
					continue;

				// Finds or creates the artist by name for this media type, then links it only if
				// no link to this item exists yet, which keeps repeated imports from duplicating
				// links.
				int IDOfArtist = Artist.GetOrAddArtist(property.Name, string.Empty, mediaType);
				if( ArtistLink.DoesLinkForArtistExist(IDOfArtist, IDOfItem, -1) == false )
				{
					// No fields are set and Save is not called here; the using block only
					// constructs the link and disposes it.
					using( ArtistLink link = new ArtistLink(IDOfArtist, this.IDOfItem, -1, ArtistLink.ArtistTypes.CollectionItem) )
					{
					}
				}
			}

			// Actors
			foreach( ArtistImportObject property in importObject.ListOfActors )
			{
				int IDOfArtist = Artist.GetOrAddArtist(property.Name, string.Empty, mediaType);
				if( ArtistLink.DoesLinkForArtistExist(IDOfArtist, IDOfItem, -1) == false )
				{
					using( ArtistLink link = new ArtistLink(IDOfArtist, this.IDOfItem, -1, ArtistLink.ArtistTypes.CollectionItem) )
					{
						// Actors get the default actor role and role type, each found or created
						// as a code, and the link is then saved, with errors going to
						// listOfErrors.
						int defaultRoleID = Code.GetOrAddCode(Code.CodeTypes.Role, MovieItem.TEXT_DEFAULTACTORROLE, mediaType);
						link.SetFieldValue("RoleID", defaultRoleID);
						int defaultRoleTypeID = Code.GetOrAddCode(Code.CodeTypes.RoleType, MovieItem.TEXT_DEFAULTACTORROLETYLE, mediaType);
						link.SetFieldValue("RoleTypeID", defaultRoleTypeID);
						link.Save(ref listOfErrors);
					}
				}
			}

			// Directors
			foreach( ArtistImportObject property in importObject.ListOfDirectors )
			{
				// Directors follow the actor steps with the default director role and role type.
				int IDOfArtist = Artist.GetOrAddArtist(property.Name, string.Empty, mediaType);
				if( ArtistLink.DoesLinkForArtistExist(IDOfArtist, IDOfItem, -1) == false )
				{
					using( ArtistLink link = new ArtistLink(IDOfArtist, this.IDOfItem, -1, ArtistLink.ArtistTypes.CollectionItem) )
					{
						int defaultRoleID = Code.GetOrAddCode(Code.CodeTypes.Role, MovieItem.TEXT_DEFAULTDIRECTORROLE, mediaType);
						link.SetFieldValue("RoleID", defaultRoleID);
						int defaultRoleTypeID = Code.GetOrAddCode(Code.CodeTypes.RoleType, MovieItem.TEXT_DEFAULTDIRECTORROLETYLE, mediaType);
						link.SetFieldValue("RoleTypeID", defaultRoleTypeID);
						link.Save(ref listOfErrors);
					}
				}
			}

			// Category
			if( importObject.CategoryImportStyle == CollectionItemImportObject.CategoryImportStyles.DeweyCode || importObject.CategoryImportStyle == CollectionItemImportObject.CategoryImportStyles.LCCCode )
			{
				// For Dewey or LCC styles the category comes from the matching import property,
				// which may be absent, hence the null check below.
				CollectionItemImportProperty propertyCode = null;
				if( importObject.CategoryImportStyle == CollectionItemImportObject.CategoryImportStyles.DeweyCode )
					propertyCode = importObject.GetPropertyByName("DEWEY");
				else if( importObject.CategoryImportStyle == CollectionItemImportObject.CategoryImportStyles.LCCCode )
					propertyCode = importObject.GetPropertyByName("LCC");

				if( propertyCode != null && string.IsNullOrEmpty(propertyCode.Value.Trim()) == false )
				{
					// Only existing categories are linked in this style; an unknown code returns
					// -1 and nothing is created or reported.
					int IDOfCat = Category.DoesCategoryCodeExist(propertyCode.Value);
					if( IDOfCat != -1 && CategoryLinkList.DoesLinkForCategoryExist(IDOfCat, this.IDOfItem) == false )
					{
						using( CategoryLink link = new CategoryLink(IDOfCat, this.IDOfItem) )
						{
						}
					}
				}
			}
			else if( importObject.CategoryImportStyle == CollectionItemImportObject.CategoryImportStyles.Textual )
			{
				// Textual style creates any missing categories before linking, so the link step
				// can resolve every name in the list.
				CategoryList.CreateCategoriesFromList(mediaType, importObject.ListOfCategories);
				CategoryLinkList.CreateLinkFromList(importObject.ListOfCategories, this.IDOfItem);
			}

			// Web links
			foreach( LinkImportObject property in importObject.ListOfLinks )
			{
				// Links are deduplicated by URL for this item; the description is not compared.
				if( DocumentLink.DoesLinkForItemExist(this.IDOfItem, property.URL) == false )
				{
					using( DocumentLink link = new DocumentLink(this.IDOfItem, DocumentLink.DocumentTypes.CollectionItem) )
					{
						link.SetFieldValue("Description", property.Description);
						link.SetFieldValue("DocumentName", property.URL);
						link.Save(ref listOfErrors);
					}
				}
			}

			// Tracks
			foreach( TrackImportObject property in importObject.ListOfTracks )
			{
				// Tracks already present at the same index number are skipped, so re-importing
				// keeps existing track titles.
				if( CollectionItemContent.DoesTrackExist(this.IDOfItem, property.Number) == false )
				{
					CollectionItemImportProperty discProperty = importObject.GetPropertyByName("DISCNO");
					string discNumber = discProperty != null ? discProperty.Value : string.Empty;
					// When DISCNO has a value, only tracks whose DiscNumber matches it are added;
					// when DISCNO is empty, tracks from every disc are added. Example: DISCNO "2"
					// keeps tracks with DiscNumber 2.
					if( discNumber == property.DiscNumber.ToString() || discNumber == string.Empty )
					{
						using( CollectionItemContent content = new CollectionItemContent(this.IDOfItem, mediaType, -1) )
						{
							content.SetFieldValue("Title", property.Title);
							content.SetFieldValue("IndexInItem", property.Number);
							// A running time of zero or less is left unset rather than stored as
							// 0.
							if( property.RunningTime > 0 )
								content.SetFieldValue("RunningTime", property.RunningTime);
							content.Save(ref listOfErrors);
						}
					}
				}
			}

			// Extra items
			foreach( ExtraItemImportObject property in importObject.ListOfExtraItems )
			{
				// Extra items with a blank type are skipped; every other entry gets a code found
				// or created for its type text.
				if( property.Type.ToString().Trim() != string.Empty )
				{
					int IDOfExtraItem = Code.GetOrAddCode(Code.CodeTypes.ExtraItem, property.Type, mediaType);
					using( ExtraItemLink link = new ExtraItemLink(IDOfExtraItem, this.IDOfItem, mediaType) )
					{
						// ExtraItemID is set explicitly before Save, in addition to being passed
						// to the constructor.
						link.SetFieldValue("ExtraItemID", IDOfExtraItem);
						link.Save(ref listOfErrors);
					}
				}
			}

			// Always true; the caller judges success from listOfErrors.
			return true;
		}

		/// <summary>
		/// Checks and converts one import value for a field, then writes it. It returns true when
		/// the value was blank or accepted, and false when it was rejected, with an error added for
		/// every case except a missing DataType.
		/// </summary>
		private bool UpdateFieldValue(string fieldName, CollectionItemImportProperty property, bool overwriteValue, ref StringList listOfErrors)
		{
			// Blank value...
			if( string.IsNullOrEmpty(property.Value.Trim()) == true )
				return true;

			int index = -1;
			// fieldName must be a system name present in databaseFieldList; an unknown name
			// throws, which stops the whole import.
			index = databaseFieldList.FindExactForSystemName(fieldName);
			if( index == -1 )
			{
				ArgumentOutOfRangeException ex = Log.ArgumentOutOfRangeException(GetType(), MethodInfo.GetCurrentMethod(), fieldName);
				throw ex;
			}

			string name = databaseFieldList[index].Name;
			// A field with no DataType is refused quietly: false with no error entry.
			if( string.IsNullOrEmpty(databaseFieldList[index].DataType) == true )
				return false;

			if( databaseFieldList[index].DataType == Constants.DATATYPE_STRING && databaseFieldList[index].JoinTableName == string.Empty )
			{
				int maximumLength = databaseFieldList[index].Length;
				// Only plain text fields with a positive Length are shortened; a length of zero or
				// less applies no limit.
				if( maximumLength > 0 )
				{
					if( property.Value.Length > maximumLength )
						property.Value = property.Value.Substring(0, maximumLength);
				}
			}
			// Booleans are only validated, not converted; the original text is what gets written.
			if( databaseFieldList[index].DataType == Constants.DATATYPE_BOOL )
			{
				// For a boolean, we need to be able to convert it to a valid bool
				if( Helper.IsValidBool(property.Value) == false )
				{
					listOfErrors.Add(CreateImportError(databaseFieldList[index].CustomName, property));
					return false;
				}
			}
			if( databaseFieldList[index].DataType == Constants.DATATYPE_DATE )
			{
				// Integer input to a date field: exactly four digits is taken as a year and turned
				// into an ordinal with month and day 0; any other integer is kept only if
				// IsValidDate accepts it, otherwise it becomes "0".
				if( Helper.IsValidInt(property.Value) == true )
				{
					// IF 4 DIGITS, ASSUME WE ARE JUST PASSED A YEAR
					// Try Int conversion...
					int value = Convert.ToInt32(property.Value);
					if( property.Value.Length == 4 )
						property.Value = Helper.GetOrdinalFromDateParts(value, 0, 0).ToString();
					else
					{
						// Check Range...
						if( Helper.IsValidDate(value) == false )
							property.Value = "0";
					}
				}
				else
				{
					// Text dates are checked against the current culture and then parsed into an
					// ordinal; if the parse fails after the check, the original text is kept.
					if( Helper.IsValidDate(property.Value, CultureInfo.CurrentCulture) == true )
					{
						// Try Convert DateTime...
						DateTime dateTime;
						if( DateTime.TryParse(property.Value, out dateTime) == true )
							property.Value = Helper.GetOrdinalFromDateTime(dateTime).ToString();
					}
					else
					{
						listOfErrors.Add(CreateImportError(databaseFieldList[index].CustomName, property));
						return false;
					}
				}
			}
			// Decimals and integers are validated only; the text is written unchanged.
			if( databaseFieldList[index].DataType == Constants.DATATYPE_DECIMAL )
			{
				if( Helper.IsValidDecimal(property.Value) == false )
				{
					listOfErrors.Add(CreateImportError(databaseFieldList[index].CustomName, property));
					return false;
				}
			}
			if( databaseFieldList[index].DataType == Constants.DATATYPE_INT )
			{
				if( Helper.IsValidInt(property.Value) == false )
				{
					listOfErrors.Add(CreateImportError(databaseFieldList[index].CustomName, property));
					return false;
				}
			}
			if( databaseFieldList[index].DataType == Constants.DATATYPE_TIME )
			{
				if( Helper.IsValidTime(property.Value) == false )
				{
					// A value that is not a valid time but is an integer is read as minutes and
					// turned into a time ordinal; a result of zero or less leaves the text as it
					// was.
					if( Helper.IsValidInt(property.Value) == true )
					{
						// Try Int conversion...
						// We assume the int passed in is a number of minutes...
						int value = Convert.ToInt32(property.Value);
						value = Helper.GetTimeOrdinalFromMinutes(value);
						if( value > 0 )
							property.Value = value.ToString();
					}
					else
					{
						listOfErrors.Add(CreateImportError(databaseFieldList[index].CustomName, property));
						return false;
					}
				}
				else
				{
					// Try Formatted time conversion...
					if( Helper.IsValidFormattedTime(property.Value) == true )
						property.Value = Helper.GetOrdinalFromFormattedTime(property.Value).ToString();
				}
			}

			// Set new value...
			if( GetFieldAsString(fieldName).Trim() == string.Empty || GetFieldAsString(fieldName).Trim() == (-1).ToString() || GetFieldAsString(fieldName).Trim() == "0" )
				SetFieldValue(fieldName, property.Value);
			else
			{
				// Reached only when the stored value is not blank, "-1" or "0", which count as
				// empty and are always replaced. Otherwise the import value is written only when
				// overwriting is allowed, and true is returned either way.
				if( overwriteValue == true )
					SetFieldValue(fieldName, property.Value);
			}

			return true;
		}

		/// <summary>
		/// Example: field "Pages" with value "abc" gives "Pages: 'abc' Field must have a valid
		/// value."
		/// </summary>
		private string CreateImportError(string fieldName, CollectionItemImportProperty property)
		{
			return fieldName + ": '" + property.Value.ToString() + "' Field must have a valid value.";
		}

		/// <summary>
		/// The permission checks ignore any particular item and simply return Security's answer.
		/// </summary>
		public static bool CanAdd()
		{
			return Security.CanAdd();
		}

		public static bool CanEdit()
		{
			return Security.CanEdit();
		}

		public static bool CanBrowse()
		{
			return Security.CanBrowse();
		}

		public static bool CanRemove()
		{
			return Security.CanRemove();
		}

		/// <summary>
		/// Checks only whether a lock record exists for this item, not who holds it.
		/// </summary>
		public static bool IsLocked(int collectionItemID)
		{
			return Lock.DoesLockExistForItem(Lock.LockTypes.CollectionItem, collectionItemID);
		}

		// Adds a lock to the collection item on the database.
		public static Lock AddLock(int collectionItemID)
		{
			// Returns the Lock that a later RemoveLock call needs to release it.
			return Lock.AddLock(Lock.LockTypes.CollectionItem, collectionItemID);
		}

		/// <summary>
		/// Accepts null so callers can pass the result of AddLock without checking it first.
		/// </summary>
		public static void RemoveLock(Lock databaseLock)
		{
			if( databaseLock != null )
				databaseLock.Remove();
		}
	}
}
