/*
 * One catalogue the web search can ask, kept as a row of the WebSource table: its name, code, media
 * type and, for Z39.50 catalogues, host, port, database, password and timeout. The constructor with
 * a media type adds a new user catalogue (code USR, Z39.50, not a system row); the one with an ID
 * loads an existing row. CreateSearchSource turns the row into the class that searches that
 * catalogue, handing it the row's name and the term, and Verify runs a one-page title search
 * through it. SearchForListOfItems and SearchForItemDetails are overridden by each kind of source;
 * here they do nothing.
 */
using System;
using System.Data;
using System.Reflection;

namespace LE
{
	public class WebSource : DataObject
	{
		#region Attributes
		public const string CODE_AMAZONUS = "AMUS";
		public const string CODE_AMAZONUK = "AMUK";
		public const string CODE_AMAZONFR = "AMFR";
		public const string CODE_AMAZONDE = "AMGR";
		public const string CODE_AMAZONCA = "AMCA";
		public const string CODE_USER = "USR";

		protected const string ERROR_NODATAFORITEM = "No details could be found for this item.";
		protected const string ERROR_NOISBNFORITEM = "No ISBN could be found for this item.";
		private const string ERROR_UNKNOWNSOURCE = "This type of web source is not supported.";
		private const string TEXT_NEWWEBSOURCE = "New web source...";
		/// <summary>
		/// Title searched for when a source is verified; any catalogue holds titles with this word.
		/// </summary>
		private const string TEXT_VERIFYTERM = "history";

		/// <summary>
		/// -1 for a source that only searches and has no row of its own.
		/// </summary>
		private int IDOfWebSource = -1;
		private Media mediaTypeOfWebSource;
		private string nameOfSource = string.Empty;
		/// <summary>
		/// The term this source searches for, set by CreateSearchSource.
		/// </summary>
		protected string searchTerm = string.Empty;
		#endregion

		#region Properties
		public int ID
		{
			get { return IDOfWebSource; }
		}

		/// <summary>
		/// Name of the catalogue, put in front of every error the source reports.
		/// </summary>
		public string NameOfSource
		{
			get { return nameOfSource; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Used by the classes that search a catalogue; no row is loaded.
		/// </summary>
		public WebSource()
		{
		}

		/// <summary>
		/// Adds a new user catalogue for the media type and loads it.
		/// </summary>
		public WebSource(Media mediaType)
		{
			if (mediaType == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "mediaType");
				throw e;
			}

			mediaTypeOfWebSource = mediaType;
			NewlyCreated = true;
			IDOfWebSource = New();
			Open();
		}

		public WebSource(int ID)
		{
			if (ID == -1)
			{
				ArgumentOutOfRangeException e = Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "ID");
				throw e;
			}

			NewlyCreated = false;
			IDOfWebSource = ID;
			Open();
		}
		#endregion

		#region Data methods
		public override bool Open()
		{
			if (IDOfWebSource == -1)
			{
				InvalidOperationException e = Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfWebSource");
				throw e;
			}
			AddParameter("@ID", IDOfWebSource);
			Open("WebSource_GetByID");
			nameOfSource = GetFieldAsString("Name");

			return true;
		}

		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();
			bool isValid = true;

			if (GetFieldAsString("Name").Trim().Length == 0)
			{
				errorList.Add("Name: Field cannot be blank.");
				isValid = false;
			}

			if (GetFieldAsBool("IsZ3950"))
			{
				if (GetFieldAsString("Host").Trim().Length == 0)
				{
					errorList.Add("Host: Field cannot be blank.");
					isValid = false;
				}
				if (GetFieldAsInt("Port") < 1)
				{
					errorList.Add("Port: Field must be a number greater than 0.");
					isValid = false;
				}
			}

			isValidated = isValid;
			return isValid;
		}

		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList))
				return false;

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfWebSource);
				data.AddParameter("@MediaTypeID", GetFieldAsInt("MediaTypeID"));
				data.AddParameter("@Name", GetFieldAsString("Name").Trim());
				data.AddParameter("@Description", GetFieldAsString("Description"));
				data.AddParameter("@Host", GetFieldAsString("Host").Trim());
				data.AddParameter("@Port", GetFieldAsInt("Port"));
				data.AddParameter("@DatabaseName", GetFieldAsString("DatabaseName").Trim());
				data.AddParameter("@Password", GetFieldAsString("Password"));
				data.AddParameter("@Timeout", GetFieldAsInt("Timeout"));
				data.AddParameter("@IsEnabled", GetFieldAsBool("IsEnabled"));

				return data.Execute("WebSource_UpdateByID");
			}
		}

		public override int New()
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@Name", TEXT_NEWWEBSOURCE);
				data.AddParameter("@MediaTypeID", mediaTypeOfWebSource.ID);
				data.AddParameter("@Code", CODE_USER);
				data.AddParameter("@IsZ3950", true);
				data.AddParameter("@IsSystem", false);
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				int newID = -1;
				if (data.Open("WebSource_Add", ref newID))
					return newID;

				return -1;
			}
		}

		/// <summary>
		/// System catalogues cannot be removed, and false says so.
		/// </summary>
		public override bool Remove()
		{
			if (GetFieldAsBool("IsSystem"))
				return false;

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", IDOfWebSource);
				return data.Execute("WebSource_RemoveByID");
			}
		}
		#endregion

		#region Search methods
		/// <summary>
		/// Builds the class that searches this row's catalogue for a term: Z39.50 rows get
		/// Z3950WebSource, the store rows their Amazon source. Null for a code it does not know.
		/// </summary>
		public WebSource CreateSearchSource(string term)
		{
			WebSource source = null;
			string code = GetFieldAsString("Code");

			if (GetFieldAsBool("IsZ3950"))
				source = new Z3950WebSource(this);
			else if (code == CODE_AMAZONUS)
				source = new AmazonUSWebSource();
			else if (code == CODE_AMAZONUK)
				source = new AmazonUKWebSource();
			else if (code == CODE_AMAZONFR)
				source = new AmazonFRWebSource();
			else if (code == CODE_AMAZONDE)
				source = new AmazonDEWebSource();
			else if (code == CODE_AMAZONCA)
				source = new AmazonCAWebSource();
			else
				return null;

			source.nameOfSource = GetFieldAsString("Name");
			source.searchTerm = term;
			return source;
		}

		/// <summary>
		/// Runs a one-page title search for the media type through this catalogue; false, with the
		/// reported errors, when the catalogue could not be searched.
		/// </summary>
		public bool Verify(Media mediaType, ref StringList errors)
		{
			errors.Clear();
			using (WebSearch webSearch = new WebSearch(mediaType))
			using (WebSource source = CreateSearchSource(TEXT_VERIFYTERM))
			{
				if (source == null)
				{
					errors.Add(ERROR_UNKNOWNSOURCE);
					return false;
				}

				webSearch.SearchType = WebSearch.SearchTypes.Title;
				webSearch.ListOfTerms.Add(TEXT_VERIFYTERM);
				webSearch.MaxNoOfResultsPerSearch = 1;
				source.SearchForListOfItems(webSearch);

				foreach (string error in webSearch.ListOfErrors)
					errors.Add(error);
				return errors.Count() == 0;
			}
		}

		/// <summary>
		/// Adds the matches for the search term to webSearch.ListOfSearchResults.
		/// </summary>
		public virtual void SearchForListOfItems(WebSearch webSearch)
		{
		}

		/// <summary>
		/// Adds the details of the item whose code is the current term to the current result of
		/// webSearch.
		/// </summary>
		public virtual void SearchForItemDetails(WebSearch webSearch)
		{
		}
		#endregion
	}
}
