/*
 * Keeps one printer record, tied to a media type, in step with the database. There are three ways
 * to build one: create a placeholder row and load it, load by ID, or look up by trimmed name. A
 * failed name lookup leaves ID at -1 with no fields loaded. GetOrAddPrinter uses the name lookup
 * and creates and names a new printer when none is found. Remove refuses to delete a printer that
 * any collection item still uses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;

namespace LE
{
	public class Printer : DataObject
	{
		public int ID
		{
			get
			{
				return IDOfPrinter;
			}
		}
		public Media MediaTypeOfPrinter
		{
			get
			{
				return mediaTypeOfPrinter;
			}
			set
			{
				mediaTypeOfPrinter = value;
			}
		}

		public Printer(Media mediaType)
		{
			if (mediaType == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(),MethodBase.GetCurrentMethod(),"mediaType");
				throw e;
			}

			// The media type must be set before New, which reads its ID for @MediaTypeID.
			mediaTypeOfPrinter = mediaType;
			NewlyCreated = true;
			IDOfPrinter = New();
			Open();
		}//
		public Printer(int ID)
		{
			// -1 is rejected at once here, rather than later by Open.
			if (ID == -1)
			{
				ArgumentOutOfRangeException e = Log.ArgumentOutOfRangeException(GetType(),MethodBase.GetCurrentMethod(),"ID");
				throw e;
			}
		
			NewlyCreated = false;
			IDOfPrinter = ID;
			Open();
		}//
		public Printer(string name)
		{
			if (name == string.Empty)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(),MethodBase.GetCurrentMethod(),"name");
				throw e;
			}
			
			int ID = -1;
			DataObject data = new DataObject();
			try
			{
				// The name is trimmed before the lookup, matching the trimmed name that Save
				// stores.
				name = name.Trim();
				data.AddParameter("@Name",name);				
				data.AddParameter("@ID",-1,ParameterDirection.Output);				
				data.Open("Printer_GetByName",ref ID);
			}
			finally					
			{
				data.Dispose();
			}

			// Only a positive ID counts as found; otherwise no fields are loaded, and callers must
			// check ID before using the object.
			if (ID > 0)
			{
				NewlyCreated = false;
				IDOfPrinter = ID;
				Open();
			}
			else
				IDOfPrinter = -1;
		}//

		public override bool Open()
		{
			// -1 means no record was found or created, so there is nothing to load.
			if (IDOfPrinter == -1)
			{
				InvalidOperationException e = Log.InvalidOperationException(GetType(),MethodBase.GetCurrentMethod(),"IDOfPublisher");
				throw e;
			}
			AddParameter("@ID",IDOfPrinter);
			Open("Printer_GetByID");
			
			return true;
		}//
		public override bool Validate(ref StringList errorList)
		{				
			errorList.Clear();
			bool isValid = true;

			if (GetFieldAsString("Name").Trim().Length == 0)
			{
				errorList.Add("Name: Field cannot be blank.");
				isValid = false;
			}

			isValidated = isValid;
			return isValid;
		}//
		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList))
				return false;
			
			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@ID",IDOfPrinter);
				// The media type is taken from the loaded field, not from MediaTypeOfPrinter, so
				// setting that property after creation does not change the stored media.
				data.AddParameter("@MediaTypeID",GetFieldAsInt("MediaTypeID"));
				data.AddParameter("@Address",GetFieldAsString("Address"));
				// Trimming on save keeps names findable by the name constructor: " Main " is
				// stored as "Main".
				string name = GetFieldAsString("Name").Trim();
				data.AddParameter("@Name",name);
				data.AddParameter("@Website",GetFieldAsString("Website"));
				data.AddParameter("@Email",GetFieldAsString("Email"));
			
				return data.Execute("Printer_UpdateByID");
			}
			finally					
			{
				data.Dispose();
			}			
		}//
		public override int New()
		{
			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@MediaTypeID",mediaTypeOfPrinter.ID);
				data.AddParameter("@Name",TEXT_NEWPRINTER);				
				data.AddParameter("@ID",-1,ParameterDirection.Output);				
				int newID = -1;
				if (data.Open("Printer_Add",ref newID))
					return newID;
			
				return -1;
			}
			finally					
			{
				data.Dispose();
			}			
		}//
		/// <summary>
		/// Returns false without any message when at least one collection item uses this printer;
		/// callers can show ERROR_CANTDELETEPRINTER.
		/// </summary>
		public override bool Remove()
		{
			int totalCount = 0;
			DataObject findData = new DataObject();
			try
			{					
				findData.AddParameter("@PrinterID",ID,ParameterDirection.Input);
				findData.AddParameter("@TotalCount",-1,ParameterDirection.Output);				
				findData.Open("CollectionItem_GetCountByPrinterID",ref totalCount);
				if (totalCount > 0)
					return false;
			}
			finally					
			{
				findData.Dispose();
			}	

			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@ID",ID);
				return data.Execute("Printer_RemoveByID");
			}
			finally					
			{
				data.Dispose();
			}			
		}//

		/// <summary>
		/// Returns the existing ID when the name is found. Otherwise it inserts a "New printer..."
		/// row, renames it, and returns the new ID if Save succeeds, or -1 if it fails.
		/// </summary>
		public static int GetOrAddPrinter(string name, Media mediaType)
		{
			Printer printer = new Printer(name);
			try
			{
				if (printer.ID == -1)
				{
					if (name.Trim().Length != 0)
					{
						printer.Dispose();
						printer = null;
						printer = new Printer(mediaType);
						printer.SetFieldValue("Name",name);
						StringList errorList = new StringList();
						if (printer.Save(ref errorList))
							return printer.ID;
						else
							return -1;
					}
					else
						return -1;
				}
				else
					return printer.ID;
			}
			finally
			{
				if (printer != null)
					printer.Dispose();
			}
		}

		#region Attributes
		public const string QUERY_REMOVEPRINTER = "Would you like to remove this printer?";
		public const string ERROR_CANTDELETEPRINTER = "This item cannot be removed because it is associated with entries in your database.";

		/// <summary>
		/// -1 means no record; Open throws while it holds that value.
		/// </summary>
		private int IDOfPrinter;
		private Media mediaTypeOfPrinter;
		private string TEXT_NEWPRINTER = "New printer...";
		#endregion
	}
}
