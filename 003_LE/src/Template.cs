/*
 * Keeps one layout template record in step with the database. A constructor either inserts a
 * placeholder row through New and then loads it, or loads an existing row by ID; both end in Open,
 * which fills the inherited field store that GetFieldAs* and SetFieldValue work on. Edits stay in
 * memory until Save, which first runs Validate. The layout text can be written to and read from a
 * plain text file. Static helpers look up a template ID by code or by type without loading the
 * record, and return -1 when nothing is found.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Reflection;
using System.Text;

namespace LE
{
	/// <summary>
	/// This class defines a single collection template object
	/// </summary>
	public class Template : DataObject
	{
		public int ID
		{
			get
			{
				return IDOfTemplate;
			}
		}
		public TemplateTypes TypeOfTemplate
		{
			get
			{
				return typeOfTemplate;
			}
			set
			{
				typeOfTemplate = value;
			}
		}
		public Media MediaTypeOfCode
		{
			get
			{
				return mediaTypeOfCode;
			}
			set
			{
				mediaTypeOfCode = value;
			}
		}

		public Template(TemplateTypes templateType, Media mediaType)
		{
			if (templateType.ToString() == string.Empty)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(),MethodBase.GetCurrentMethod(),"templateType");
				throw e;
			}

			if (mediaType == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(),MethodBase.GetCurrentMethod(),"mediaType");
				throw e;
			}

			typeOfTemplate = templateType;
			mediaTypeOfCode = mediaType;
			
			// typeOfTemplate and mediaTypeOfCode must be set before New, because New reads both;
			// if Template_Add fails, New returns -1 and Open then throws
			// InvalidOperationException.
			NewlyCreated = true;
			IDOfTemplate = New();
			Open();
		}//
		/// <summary>
		/// No check on ID here; an ID of -1 is rejected by Open.
		/// </summary>
		public Template(int ID)
		{	
			NewlyCreated = false;
			IDOfTemplate = ID;
			Open();
		}//

		public override bool Open()
		{
			// -1 is the value used for "no record", so there is nothing to load.
			if (IDOfTemplate == -1)
			{
				InvalidOperationException e = Log.InvalidOperationException(GetType(),MethodBase.GetCurrentMethod(),"IDOfTemplate");
				throw e;
			}
			// The parameter goes into this object's own parameter set, and the procedure fills the
			// fields that GetFieldAsString and GetFieldAsBool read afterwards.
			AddParameter("@ID",IDOfTemplate);
			Open("Template_GetByID");
			
			return true;
		}//
		/// <summary>
		/// Only Name is required, and a name of spaces counts as blank; errorList is cleared first
		/// so messages from an earlier call are not carried over.
		/// </summary>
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
			
			// A separate DataObject keeps the update's parameters apart from the @ID this object
			// already added in Open; type and media are not sent because they are fixed when New
			// inserts the row.
			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@ID",IDOfTemplate);
				data.AddParameter("@Name",GetFieldAsString("Name"));
				data.AddParameter("@Code",GetFieldAsString("Code"));
				data.AddParameter("@Description",GetFieldAsString("Description"));
				data.AddParameter("@Layout",GetFieldAsString("Layout"));
				data.AddParameter("@IsDefaultYN",GetFieldAsBool("IsDefaultYN"));

				return data.Execute("Template_UpdateByID");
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
				data.AddParameter("@Name",TEXT_NEWTEMPLATE);
				string type = TypeOfTemplate.ToString().ToUpper();
				data.AddParameter("@Type",type);
				data.AddParameter("@MediaTypeID",mediaTypeOfCode.ID);
				data.AddParameter("@ID",-1,ParameterDirection.Output);				
				int newID = -1;
				
				if (data.Open("Template_Add",ref newID))
					return newID;

				return -1;
			}
			finally					
			{
				data.Dispose();
			}			
		}//

		/// <summary>
		/// Appends to listOfErrors rather than clearing it, and refuses to delete the template
		/// marked as default.
		/// </summary>
		public bool Remove(ref StringList listOfErrors)
		{
			if (GetFieldAsBool("isDefaultYN"))
			{
				listOfErrors.Add(ERROR_CANTDELETEDEFAULT);
				return false;
			}
			
			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@ID",IDOfTemplate);
				return data.Execute("Template_RemoveByID");			}
			finally					
			{
				data.Dispose();
			}					
		}//


		public bool SaveLayoutToFile(string filename,ref StringList listOfErrors)
		{
			if (Helper.DoesFileExist(filename))
				Helper.DeleteFile(filename);

			try
			{
				// get reference to layout text
				string layout = GetFieldAsString("Layout");

				// break into lines
				if (layout.EndsWith("\n"))
					layout = layout.Substring(0, layout.Length - 1);
				string[] listOfLayout = layout.Split('\n');

				// save lines to file
				using (StreamWriter writer = File.CreateText(filename))
				{		
					foreach(string line in listOfLayout)
					{
						writer.WriteLine(line);
					}
				}//

				return true;

			}
			catch(Exception e)
			{
				// Any file error is reported as its message in listOfErrors instead of being
				// thrown.
				listOfErrors.Add(e.Message);
				return false;
			}

		}//

		
		public bool LoadLayoutFromFile(string filename,ref StringList listOfErrors)
		{
			// A missing file returns false without adding any message to listOfErrors.
			if (!Helper.DoesFileExist(filename))
				return false;

			StreamReader reader = File.OpenText(filename);			
			string line = string.Empty;
			StringBuilder newLayout = new StringBuilder();

			try
			{
				// ReadLine drops the line ending and each line is re-ended with char 10, so the
				// layout holds '\n' only; the file "a\r\nb\r\n" loads as "a\nb\n".
				while((line = reader.ReadLine()) != null)
				{
					newLayout.Append(line + (char)10);
				}					
				
				// change layout in memory but don't save it 
				SetFieldValue("Layout",newLayout.ToString());
				// The new layout exists only in memory; Save must be called to store it.
				return true;
			}
			catch(Exception e)
			{
				listOfErrors.Add(e.Message);
				return false;
			}
			finally
			{
				// Runs even when reading fails, so the file handle is always released.
				reader.Close();
				reader.Dispose();
			}
		}//




		/// <summary>
		/// Use this method to get the ID without opening up a full blown managed object
		/// </summary>
		public static int GetIDOfTemplateFromCode(string code)
		{
			DataObject data = new DataObject();
			try
			{
				data.AddParameter("@Code",code);
				data.AddParameter("@Result",-1,ParameterDirection.Output);

				int ID = -1;	

				if (data.Open("Template_GetByCode",ref ID))
				{											
					// Only a positive ID counts as found; zero, a negative value or a failed call
					// all give -1.
					if (ID > 0)
						return ID;

					return -1;
				}
				else
				{
					return -1;
				}
			}
			finally
			{
				data.Dispose();
			}
		}//
		

		public static int GetIDOfTemplateFromType(TemplateTypes templateType)
		{
			DataObject data = new DataObject();
			try
			{
				// Uses the same upper-cased enum name that New stores in @Type.
				data.AddParameter("@Type",templateType.ToString().ToUpper());
				data.AddParameter("@Result",-1,ParameterDirection.Output);

				int ID = -1;	

				if (data.Open("Template_GetByType",ref ID))
				{											
					if (ID > 0)
						return ID;

					return -1;
				}
				else
				{
					return -1;
				}
			}
			finally
			{
				data.Dispose();
			}			
		}//


		#region Attributes
		private const string TEXT_NEWTEMPLATE = "New item...";

		public const string QUERY_REMOVETEMPLATE = "Would you like to remove this template?";
		public const string ERROR_CANTDELETETEMPLATE = "This item cannot be removed because it is associated with entries in your database.";
		public const string ERROR_CANTDELETEDEFAULT = "This item cannot be deleted because it is marked as default.";

		/// <summary>
		/// -1 means no record; Open throws while it holds that value.
		/// </summary>
		private int IDOfTemplate;
		private TemplateTypes typeOfTemplate;
		private Media mediaTypeOfCode;
		#endregion

		#region Enums
		public enum TemplateTypes 
		{
			Label,
			LoanReminderLetter,
			LoanReminderEmail,
			Preview,
			Report,
			UserAccountLetter,
			UserAccountEmail
		}
		#endregion

	}//	


}//
