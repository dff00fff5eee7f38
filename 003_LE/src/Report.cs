/*
 * Wraps an ActiveReports 3 report so the rest of the program can create, load, bind, run, edit and
 * store layouts without calling the library directly. Layouts are stored as text in Template rows.
 * The constructors either generate a new layout from a built-in report class, or pick a report
 * class by type, pull a stored layout into it by ID or by a code derived from the type, and then
 * bind data through Open. Saving writes the layout back to the same template, creating one while
 * IDOfReport is still -1, and Edit passes the layout through a temp file and an external designer
 * process before saving it. Static helpers fill letter placeholders and the library name, expose
 * the default printer's paper sizes and margins, convert measurements and check ad-hoc queries,
 * all sharing one printer document created on first use.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.DataSources;
using System.Drawing.Printing;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Owns one ActiveReport3 and disposes it; the constructor used decides whether that report
	/// comes from a built-in class, from a stored template, or from a freshly generated layout.
	/// </summary>
	public class Report : IDisposable
	{
		#region TEXT

		/// <summary>
		/// Placeholders a letter layout may use as the entire text of a label in its first section.
		/// ReplaceSystemFields swaps a label whose text equals one of them exactly for the
		/// library's or the user's value, and leaves a label that only contains one unchanged.
		/// </summary>
		public const string LETTER_LIBRARYADDRESSLINE1 = "@LIBRARY_ADDRESSLINE1";
		public const string LETTER_LIBRARYADDRESSLINE2 = "@LIBRARY_ADDRESSLINE2";
		public const string LETTER_LIBRARYCITY = "@LIBRARY_CITY";
		public const string LETTER_LIBRARYZIP = "@LIBRARY_ZIP";
		public const string LETTER_LIBRARYPHONE = "@LIBRARY_PHONE";
		public const string LETTER_LIBRARYEMAIL = "@LIBRARY_EMAIL";
		public const string LETTER_LIBRARYFAX = "@LIBRARY_FAX";
		public const string LETTER_USERADDRESSLINE1 = "@USER_ADDRESSLINE1";
		public const string LETTER_USERADDRESSLINE2 = "@USER_ADDRESSLINE2";
		public const string LETTER_USERCITY = "@USER_CITY";
		public const string LETTER_USERZIP = "@USER_ZIP";
		public const string LETTER_USERPHONE = "@USER_PHONE";
		public const string LETTER_USEREMAIL = "@USER_EMAIL";
		public const string LETTER_USERFAX = "@USER_FAX";
		public const string LETTER_USERFIRSTNAME = "@USER_FIRSTNAME";
		public const string LETTER_USERLASTNAME = "@USER_LASTNAME";
		public const string LETTER_USERFULLNAME = "@USER_FULLNAME";
		
		#endregion
		
		#region EXCEPTION

		/// <summary>
		/// The first prefix goes into the error list from Run; the second goes into the dialog
		/// shown when a stored layout fails to load.
		/// </summary>
		private const string ERROR_REPORTFAILED = "The report could not be created for the following reason:";
        private const string ERROR_REPORTLOADFAILED = "The report could not be opened for the following reason:";
        private const string ERROR_REPORTSAVEFAILED = "The report could not be saved for the following reason:";
	
		#endregion
		
		#region QUERY
		
		public const string QUERY_REMOVEREPORT = "Would you like to remove this report?";
		
		#endregion

		public const string TEXT_LOADINGREPORT = "Loading report layout...";
		
		#region SQL/OLEDB

		/// <summary>
		/// Put in front of the application's database connection string wherever an OLE DB source
		/// or the designer needs one, so every connection string built here names the SQL Server
		/// OLE DB provider.
		/// </summary>
		private const string TEXT_DBPROVIDER = "Provider=SQLOLEDB.1;";
		/// <summary>
		/// Fallback query that Open assigns when the layout's query is empty or ends in FROM with
		/// no table after it, so the report always has a query it can run.
		/// </summary>
		private const string SQL_DEFAULTQUERY = "SELECT * FROM Setting";
		public const string SQL_COLLECTIONWHERECLAUSE = "WHERE dbo.CollectionItem.ID = -1";
		
		#endregion
		
		#region SECTION/LABEL NAMES

		/// <summary>
		/// Initialize compares these with section names ignoring case, and with upper-cased control
		/// names, to find the label that shows the library's name.
		/// </summary>
		private const string TEXT_PAGEHEADER = "PAGEHEADER";
		private const string TEXT_LIBRARYNAME = "HEADERLIBRARYNAME";
	
		#endregion
		
		#region FILENAME

		/// <summary>
		/// Fixed names inside the temp folder: the first holds a freshly generated layout just long
		/// enough to load it, and the second carries a layout to the designer and back in Edit.
		/// </summary>
		private const string FILENAME_NEWTEMP = "LE_lur8fx5.rpx";
		private const string FILENAME_DESIGNERTEMP = "LE_kwc5lk9.rpx";
		/// <summary>
		/// Expected in the application's current folder; Edit starts it and waits for it to exit.
		/// </summary>
		private const string FILENAME_REPORTDESIGNER = "ReportDesigner.exe";
		
		#endregion

		/// <summary>
		/// First entry of the paper list, and the name that GetPaperKindByName maps to the default
		/// printer's own paper size.
		/// </summary>
		public const string TEXT_DEFAULTPRINTER = "Default";

		#region PROPERTIES

		/// <summary>
		/// Null when InitializeReport received a type it does not handle.
		/// </summary>
		public ActiveReport3 ActiveReport
		{
			get {return report;}
            set { report = value; }
		}
		
		public DataDynamics.ActiveReports.Document.Document Document 
		{
			get {return report.Document;}
		}
		
		/// <summary>
		/// Valid only while the report's source is an OleDBDataSource; once a DataSet has been
		/// assigned by Open or AssignData, the cast throws.
		/// </summary>
		public OleDBDataSource DataSource
		{
			get {return (OleDBDataSource)report.DataSource;}
		}
		
		public int ID 
		{
			get {return IDOfReport;}
		}
		
		/// <summary>
		/// Set only when a DataSet was passed in or AssignData ran; Open uses it to choose between
		/// a DataSet binding and an OLE DB query.
		/// </summary>
		public DataSet Data
		{
			get {return dataObject;}
		}
		
		#endregion
		
		#region VARIABLES

		/// <summary>
		/// -1 marks a layout with no template row yet; SaveToDatabase uses it to choose between
		/// creating a template and updating one.
		/// </summary>
		private int IDOfReport = -1;
		private ActiveReport3 report;
		private DataSet dataObject;
		/// <summary>
		/// Description captured by New and written to the template's Description field on save; the
		/// other constructors leave it empty, and saving then leaves that field untouched.
		/// </summary>
		private string summaryOfReport;
		/// <summary>
		/// Upper-cased name of the report type, e.g. Types.LoanReminderLetter gives
		/// LOANREMINDERLETTER. It is the key for finding a stored layout, and the Code (and
		/// fallback Name) of a newly created template.
		/// </summary>
		private string reportCode;
		private bool disposed = false;
		/// <summary>
		/// Shared by all instances and created on first use by the paper and margin helpers; it
		/// describes the default printer.
		/// </summary>
		private static PrintDocument defaultDocument;
		
		#endregion
		
		#region ENUM
		
		/// <summary>
		/// InitializeReport turns each member into a report class, and its upper-cased name into
		/// the template code used for the lookup.
		/// </summary>
		public enum Types
		{
			CollectionItemContents,
			CollectionItemContentsForMusic,
			CollectionItemDocuments,
			CollectionItemExtras,
			CollectionItemRating,
			CollectionItemUserFields,
			CollectionItemValuation,
			CollectionItemDetailsForPrint,
			CollectionItemDetailsForMusic,
			CollectionItemDetailsForMovie,
			CollectionItemRatingDetailsForMusic,
			CollectionItemRatingDetailsForMovie,
			CollectionItemList,
			Custom,
			Label,
			LoanReminderLetter,
			Standard,
			UserAccountLetter
		};

		public enum ExportTypes
		{
			HTM,
			PDF,
			RTF
		};
		
		#endregion

		#region CONSTRUCTOR

        /// <summary>
        /// Used for types that need no data and no stored layout, such as Standard or Custom; -1
        /// means no template is chosen.
        /// </summary>
        public Report( Types reportType )
        {
            this.InitializeReport(reportType, null, -1, 0, 0);
        }

        public Report(Types reportType, DataSet data, int reportID)
        {
            this.InitializeReport(reportType, data, reportID, 0, 0);
        }

        /// <summary>
        /// Used for the letter types, which hand userID on to the report class's Open.
        /// </summary>
        public Report(Types reportType, DataSet data, int reportID, int noOfLabelsToSkip, int userID)
        {
            this.InitializeReport(reportType, data, reportID, 0, userID);
        }

        /// <summary>
        /// Used for Label reports; noOfLabelsToSkip is given to LabelReport before its stored
        /// layout is loaded.
        /// </summary>
        public Report(Types reportType, DataSet data, int reportID, int noOfLabelsToSkip)
        {
            this.InitializeReport(reportType, data, reportID, noOfLabelsToSkip, 0);
        }

        /// <summary>
        /// Chooses the report class for reportType, loads a stored layout into it, lets the class
        /// prepare itself, and finally binds data through Open. The report object is created before
        /// LoadFromDatabase runs, so the layout is loaded into the typed class rather than into a
        /// plain ActiveReport3. An unhandled type leaves report null and returns before Open, so
        /// Run then returns false and ActiveReport is null.
        /// </summary>
        public void InitializeReport(Types reportType, DataSet data, int reportID, int noOfLabelsToSkip, int userID)
        {
            // NOTE: All reports in the system use the CollectionItemDataSet so we can simply assume all data is valid
            if (data != null) dataObject = data;
            
            // Standard and Custom keep the class's built-in layout and no template ID, so a later
            // SaveToDatabase creates a new template under this code.
            if (reportType == Report.Types.Standard)
            {
                report = new StandardReport();
                reportCode = Types.Standard.ToString().ToUpper();
            }
            else if (reportType == Report.Types.Custom)
            {
                report = new CustomReport();
                reportCode = Types.Custom.ToString().ToUpper();
            }
            else if (reportType == Report.Types.Label)
            {
                // Label reports load the caller's reportID directly, with no lookup by code.
                report = new LabelReport();
                ((LabelReport)report).NoOfLabelsToSkip = noOfLabelsToSkip;
                reportCode = Types.Label.ToString().ToUpper();
                IDOfReport = reportID;
                LoadFromDatabase(IDOfReport);
            }
            else if (reportType == Report.Types.CollectionItemDetailsForPrint)
            {
                // For the detail, rating, valuation, documents, extras, user-field and contents
                // types, the stored layout is found by code. When none exists, the class keeps its
                // built-in layout and IDOfReport stays -1. Each class's Open receives this wrapper
                // only after the layout is in place.
                report = new PrintItemClassificationReport();
                reportCode = Types.CollectionItemDetailsForPrint.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((PrintItemClassificationReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemDetailsForMusic)
            {
                report = new MusicItemClassificationReport();
                reportCode = Types.CollectionItemDetailsForMusic.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((MusicItemClassificationReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemDetailsForMovie)
            {
                report = new MovieItemClassificationReport();
                reportCode = Types.CollectionItemDetailsForMovie.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((MovieItemClassificationReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemValuation)
            {
                report = new CollectionItemValuationDetailsReport();
                reportCode = Types.CollectionItemValuation.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((CollectionItemValuationDetailsReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemRating)
            {
                report = new CollectionItemRatingDetailsReport();
                reportCode = Types.CollectionItemRating.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((CollectionItemRatingDetailsReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemRatingDetailsForMusic)
            {
                report = new MusicItemRatingDetailsReport();
                reportCode = Types.CollectionItemRatingDetailsForMusic.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((MusicItemRatingDetailsReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemRatingDetailsForMovie)
            {
                report = new MovieItemRatingDetailsReport();
                reportCode = Types.CollectionItemRatingDetailsForMovie.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((MovieItemRatingDetailsReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemDocuments)
            {
                report = new CollectionItemDocumentsReport();
                reportCode = Types.CollectionItemDocuments.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((CollectionItemDocumentsReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemExtras)
            {
                report = new CollectionItemExtrasReport();
                reportCode = Types.CollectionItemExtras.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((CollectionItemExtrasReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemUserFields)
            {
                report = new CollectionItemUserFieldsReport();
                reportCode = Types.CollectionItemUserFields.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((CollectionItemUserFieldsReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemContents)
            {
                report = new CollectionItemContentsReport();
                reportCode = Types.CollectionItemContents.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((CollectionItemContentsReport)report).Open(this);
            }
            else if (reportType == Report.Types.CollectionItemContentsForMusic)
            {
                report = new MusicItemContentReport();
                reportCode = Types.CollectionItemContentsForMusic.ToString().ToUpper();
                reportID = IsReportLayoutInDatabase(reportCode);
                
                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((MusicItemContentReport)report).Open(this);
            }
            else if (reportType == Report.Types.LoanReminderLetter)
            {
                // Letters accept a specific template ID; only -1 triggers the lookup by code. In
                // both cases userID goes to the class's Open.
                report = new LoanReminderReport();
                if (reportID == -1)
                {
                    reportCode = Types.LoanReminderLetter.ToString().ToUpper();
                    reportID = IsReportLayoutInDatabase(reportCode);
                }

                if (reportID > 0) 
                {
                    IDOfReport = reportID;
                    LoadFromDatabase(IDOfReport);
                }
                ((LoanReminderReport)report).Open(this, userID);
            }
            else if( reportType == Report.Types.UserAccountLetter )
            {
                report = new UserAccountReport();

                if (reportID == -1)
                {
                    reportCode = Types.UserAccountLetter.ToString().ToUpper();
                    reportID = IsReportLayoutInDatabase(reportCode);
                }

                if (reportID > 0)
                {
                    IDOfReport = reportID;
                    LoadFromDatabase( IDOfReport );
                }

                ( (UserAccountReport)report ).Open( this , userID );
            }
            else
            {
                // Any other type, such as CollectionItemList, gets no report object and skips
                // Open.
                report = null;
                return;
            }
            
            // Binds either the supplied DataSet or the layout's OLE DB query, after any stored
            // layout has replaced the built-in one.
            Open();
        }

        /// <summary>
        /// Loads a stored layout by template ID into a plain ActiveReport3, which LoadFromDatabase
        /// creates because report is still null. -1 is rejected because it names no template.
        /// </summary>
        public Report(int ID)
        {
            if (ID == -1)
            {
                InvalidOperationException exception = Log.InvalidOperationException(this.GetType(),
                    MethodInfo.GetCurrentMethod(), "ID");
                throw exception;
            }
            IDOfReport = ID;
            LoadFromDatabase(IDOfReport);
            Open();
        }

        /// <summary>
        /// Works like the ID constructor but binds the DataSet's first table instead of the
        /// layout's own query; a null DataSet is rejected before anything is loaded.
        /// </summary>
        public Report(int ID, DataSet data)
        {
            if (ID == -1)
            {
                InvalidOperationException exception = Log.InvalidOperationException(this.GetType(),
                    MethodInfo.GetCurrentMethod(), "ID");
                throw exception;
            }

            if (data == null)
            {
                InvalidOperationException exception = Log.InvalidOperationException(this.GetType(),
                    MethodInfo.GetCurrentMethod(), "dataObject");
                throw exception;
            }
            
            IDOfReport = ID;
            dataObject = data;
            LoadFromDatabase(IDOfReport);
            Open();
        }

        /// <summary>
        /// Builds a new unsaved layout: createBlankReport true starts from the CustomReport layout,
        /// false from the StandardReport layout. IDOfReport stays -1 until the first save.
        /// </summary>
        public Report( bool createBlankReport, string name, string description, bool useDefaults,
            PaperSize paperKind, bool isLandscape, float pageHeight, float pageWidth, DataDynamics.ActiveReports.Document.Margins margins, float gutter,
			string SQL)
		{
			if (string.IsNullOrEmpty(name))
            {
                InvalidOperationException exception = Log.InvalidOperationException(this.GetType(),
                    MethodInfo.GetCurrentMethod(), "name");
                throw exception;
            }
			
			report = New(createBlankReport, name, description, useDefaults, paperKind, isLandscape, pageHeight, pageWidth,
				margins, gutter, SQL);
		}

        /// <summary>
        /// Builds a new label layout; the label overload of New applies the page and column
        /// settings.
        /// </summary>
        public Report(string name, string description, bool useDefaults, PaperSize paperKind,
			float pageHeight, float pageWidth, DataDynamics.ActiveReports.Document.Margins margins, float gutter,
			int labelsPerPage, float heightPerLabel, float spacePerLebel,
			string SQL)
		{
			if (string.IsNullOrEmpty(name))
            {
                InvalidOperationException exception = Log.InvalidOperationException(this.GetType(),
                    MethodInfo.GetCurrentMethod(), "name");
                throw exception;
            }
			
			report = New(name, description, useDefaults, paperKind, pageHeight, pageWidth, margins, gutter,
				labelsPerPage, heightPerLabel,  spacePerLebel, SQL);
		}

        /// <summary>
        /// Builds a new layout from the built-in layout of the given type; types other than
        /// Standard, LoanReminderLetter and UserAccountLetter start from the CustomReport layout.
        /// </summary>
        public Report(Types type, string name, string description, bool useDefaults, PaperSize paperKind,
            bool isLandscape, float pageHeight, float pageWidth, DataDynamics.ActiveReports.Document.Margins margins, float gutter,
			string SQL)
		{
			if (string.IsNullOrEmpty(name))
            {
                InvalidOperationException exception = Log.InvalidOperationException(this.GetType(),
                    MethodInfo.GetCurrentMethod(), "name");
                throw exception;
            }
			
			report = New(type, name, description, useDefaults, paperKind, isLandscape, pageHeight, pageWidth, 
				margins, gutter, SQL);
		}

		~Report() 
		{
			// Finalizer calls Dispose(false)
			Dispose(false);
		}

		public void Dispose()
		{
			// Dispose of unmanaged resources.
			Dispose(true);
			// Suppress finalization.
			GC.SuppressFinalize(this);
		}
		
		#endregion
		
		#region METHOD

        /// <summary>
        /// Dispose of unmanaged resources
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
			// Check to see if Dispose has already been called.
			if (!this.disposed)
			{
				// If disposing equals true, dispose all managed
				// and unmanaged resources.
				if (isDisposing)
				{
					// Releases the wrapped report and the static printer document; the disposed
					// flag keeps a second call from doing this again.
					if (report != null) report.Dispose();
					if (defaultDocument != null)
					{
						defaultDocument.Dispose();
						defaultDocument = null;
					}
				}
			}
			
			// Indicate that Dispose has been called.
			disposed = true;            
        }

        /// <summary>
        /// With a DataSet, the first table becomes the data member, so the DataSet must hold at
        /// least one table. Without one, the layout's OLE DB source gets the current connection
        /// string. Its SQL is replaced by the default query when it is empty or ends in FROM.
        /// </summary>
        private void Open()
        {
            // If it is a standard or custom report, then a data object would not be provided yet.
            // However, if it is a slip or collection report (including an item list report), it 
            // would contain the collection list.  Therefore, assign the data and member name,
            // if the data object is not null.
            if (dataObject != null)
            {
                report.DataSource = dataObject;
                report.DataMember = dataObject.Tables[0].TableName;
            }
            else
            {
                OleDBDataSource source = null;
                source = (OleDBDataSource)report.DataSource;
                
                if (source == null)
                {
                    source = new OleDBDataSource();
                    report.DataSource = source;
                }
                {
                    source.ConnectionString = GetConnectionString();
                    
                    // Check to see if the SQL ends with FROM.  If it does, then this means there is no 
                    // table to run the SQL against, therefore, set it to the default query.
                    if (!string.IsNullOrEmpty(source.SQL))
                    {
                        // Carriage returns are removed and the text is trimmed and upper-cased
                        // first. SELECT * FROM has 13 characters, more than the 6 of " FROM ", so
                        // its last four characters, FROM, are kept and match. Text of 6 characters
                        // or fewer is compared whole, so FROM alone also matches.
                        string lastFourCharacters = Helper.StripCarriageReturns(source.SQL).Trim().ToUpper();
                        if (lastFourCharacters.Length > " FROM ".Length) lastFourCharacters = lastFourCharacters.Substring(
                            lastFourCharacters.Length - 4, 4);
                        if (lastFourCharacters == " FROM ".ToUpper().Trim()) source.SQL = SQL_DEFAULTQUERY;
                    }
                    else source.SQL = SQL_DEFAULTQUERY;
                }
            }
        }

		/// <summary>
		/// Every OLE DB connection string in this class is the provider prefix followed by the
		/// application's configured connection string.
		/// </summary>
		private static string GetConnectionString()
		{
            return TEXT_DBPROVIDER + Setting.Database.ConnectionString;
		}
		
		/// <summary>
		/// Replaces the report's data with a DataSet bound through its first table, for data that
		/// becomes ready after construction. After this call the DataSource property no longer
		/// returns an OLE DB source.
		/// </summary>
		public void AssignData(DataSet data)
        {
            if (data == null)
            {
                InvalidOperationException exception = Log.InvalidOperationException(this.GetType(),
                    MethodInfo.GetCurrentMethod(), "data");
                throw exception;
            }
            
            dataObject = data;
            report.DataSource = dataObject;
            report.DataMember = dataObject.Tables[0].TableName;
        }
		
		/// <summary>
		/// Fills the library name into the page header and refreshes chart connections on a freshly
		/// loaded layout. In the first section named PAGEHEADER, the first control whose
		/// upper-cased name is HEADERLIBRARYNAME gets the library name. That control must be a
		/// Label, or the cast throws. If no section or control matches, nothing changes.
		/// </summary>
		public static void Initialize(ActiveReport3 report)
		{
			// Find the report's library name label, and set its text to the library's name
			bool isFound = false;
			for (int sections = 0; sections < report.Sections.Count && !isFound; sections++)
			{
				if (report.Sections[sections].Name.ToUpper() == TEXT_PAGEHEADER.ToUpper())
				{
					for (int fields = 0; fields < report.Sections[sections].Controls.Count; fields++)
					{
						if (report.Sections[sections].Controls[fields].Name.ToUpper() == TEXT_LIBRARYNAME)
						{
							((DataDynamics.ActiveReports.Label)report.Sections[sections].Controls[fields]).Text = 
								Setting.Global.Name;
							isFound = true;
							break;
						}
					}
				}
			}
			
			// Update the charts
			UpdateCharts(report);
		}
		
		/// <summary>
		/// Walks the controls of the first section only. For each ChartControl, it points the
		/// report's own OLE DB source at the current database. Any exception, including a data
		/// source that is not an OleDBDataSource, is swallowed and the busy indicator is turned
		/// off.
		/// </summary>
		public static void UpdateCharts(ActiveReport3 report)
		{
			try
			{
				// For each chart, set the report's data source connection string to the current database connection string
				for (int controls = 0; controls < report.Sections[0].Controls.Count; controls++)
				{
					if (report.Sections[0].Controls[controls].GetType() == typeof(ChartControl))
					{
						ChartControl chart = (ChartControl)report.Sections[0].Controls[controls];
						OleDBDataSource source = null;
						source = (OleDBDataSource)report.DataSource;
						source.ConnectionString = source.ConnectionString = GetConnectionString();
					}
				}
			}
			catch (Exception exception)
			{
				UI.ShowBusy(false);
			}
		}
		
		/// <summary>
		/// Fills letter placeholders in the report's first section. Each Label whose whole text
		/// equals a LETTER_ constant gets the library's address details or, when userID is not -1,
		/// that user's name and address details; a placeholder with no data becomes empty. The
		/// lookups repeat for every label. An exception stops the loop, leaves the remaining labels
		/// as they are, turns the busy indicator off and shows the error in a dialog.
		/// </summary>
		public static void ReplaceSystemFields(Report report, int userID)
		{
			try
			{
				for (int controls = 0; controls < report.ActiveReport.Sections[0].Controls.Count; controls++)
				{
					if (report.ActiveReport.Sections[0].Controls[controls].GetType() == typeof(DataDynamics.ActiveReports.Label))
					{
						DataDynamics.ActiveReports.Label label = (DataDynamics.ActiveReports.Label)report.ActiveReport.Sections[0].Controls[controls];
						
						// ****************
						// * LIBRARY ADDRESS
						// ****************
						
						string libraryAddressLine1 = string.Empty;
						string libraryAddressLine2 = string.Empty;
						string libraryCity = string.Empty;
						string libraryState = string.Empty;
						string libraryZIP = string.Empty;
						string libraryCountry = string.Empty;
						string libraryPhone = string.Empty;
						string libraryFax = string.Empty;
						string libraryEmail = string.Empty;
						
						// The library's address is stored with parent -1 under the Library type;
						// when -1 comes back, none exists and all library values stay empty.
						int libraryAddressID = Address.GetIDFromParentID(-1, Address.AddressTypes.Library);
						if (libraryAddressID != -1)
						{
							using (Address libraryAddress = new Address(libraryAddressID))
							{
								libraryAddressLine1 = libraryAddress.GetFieldAsString("AddressLine1");
								libraryAddressLine2 = libraryAddress.GetFieldAsString("AddressLine2");
								libraryCity = libraryAddress.GetFieldAsString("City");
								libraryState = libraryAddress.GetFieldAsString("State");
								libraryZIP = libraryAddress.GetFieldAsString("ZIP");
								// A country ID of 0 or less means no country, and the lookup in
								// Code is skipped.
								int countryID = libraryAddress.GetFieldAsInt("CountryID");
								if (countryID > 0)
								{
									using (Code code = new Code(countryID))
									{
										libraryCountry = code.GetFieldAsString("Description");
									}
								}
								libraryPhone = libraryAddress.GetFieldAsString("Telephone");
								libraryFax = libraryAddress.GetFieldAsString("Fax");
								libraryEmail = libraryAddress.GetFieldAsString("Email");
							}
						}
						
						// ****************
						// * USER ADDRESS
						// ****************
						
						string userAddressLine1 = string.Empty;
						string userAddressLine2 = string.Empty;
						string userCity = string.Empty;
						string userState = string.Empty;
						string userZIP = string.Empty;
						string userCountry = string.Empty;
						string userPhone = string.Empty;
						string userFax = string.Empty;
						string userEmail = string.Empty;
						
						string firstName = string.Empty;
						string lastName = string.Empty;
						string fullName = string.Empty;
						
						// -1 means no user; the user's name and address values then stay empty.
						if (userID != -1)
						{
							using (User user = new User(userID))
							{
								firstName = user.GetFieldAsString("FirstName");
								lastName = user.GetFieldAsString("LastName");
								fullName = Helper.GetFullName(lastName, firstName);
								
								// Unlike the library lookup, any ID of 0 or less counts as no
								// address here.
								int userAddressID = Address.GetIDFromParentID(userID, Address.AddressTypes.User);
								if (userAddressID > 0)
								{
									using (Address userAddress = new Address(userAddressID))
									{
										userAddressLine1 = userAddress.GetFieldAsString("AddressLine1");
										userAddressLine2 = userAddress.GetFieldAsString("AddressLine2");
										userCity = userAddress.GetFieldAsString("City");
										userState = userAddress.GetFieldAsString("State");
										userZIP = userAddress.GetFieldAsString("ZIP");
										string userCountryText = string.Empty;
										int countryID = userAddress.GetFieldAsInt("CountryID");
										if (countryID > 0)
										{
											using (Code code = new Code(countryID))
											{
												userCountryText = code.GetFieldAsString("Description");
											}
										}
										userCountry = userCountryText;
										userPhone = userAddress.GetFieldAsString("Telephone");
										userFax = userAddress.GetFieldAsString("Fax");
										userEmail = userAddress.GetFieldAsString("Email");
									}
								}
							}
						}

                        // Each test compares the whole label text. A label reading @USER_CITY
                        // becomes the city, while one reading City: @USER_CITY is left as it is.
                        if (label.Text == LETTER_LIBRARYADDRESSLINE1) label.Text = libraryAddressLine1;
                        if (label.Text == LETTER_LIBRARYADDRESSLINE2) label.Text = libraryAddressLine2;
                        if (label.Text == LETTER_LIBRARYCITY) label.Text = libraryCity;
                        if (label.Text == LETTER_LIBRARYZIP) label.Text = libraryZIP;
                        if (label.Text == LETTER_LIBRARYPHONE) label.Text = libraryPhone;
                        if (label.Text == LETTER_LIBRARYEMAIL) label.Text = libraryEmail;
                        if (label.Text == LETTER_LIBRARYFAX) label.Text = libraryFax;
                        if (label.Text == LETTER_USERADDRESSLINE1) label.Text = userAddressLine1;
                        if (label.Text == LETTER_USERADDRESSLINE2) label.Text = userAddressLine2;
                        if (label.Text == LETTER_USERCITY) label.Text = userCity;
                        if (label.Text == LETTER_USERZIP) label.Text = userZIP;
                        if (label.Text == LETTER_USERPHONE) label.Text = userPhone;
                        if (label.Text == LETTER_USEREMAIL) label.Text = userEmail;
                        if (label.Text == LETTER_USERFAX) label.Text = userFax;
                        if (label.Text == LETTER_USERFIRSTNAME) label.Text = firstName;
                        if (label.Text == LETTER_USERLASTNAME) label.Text = lastName;
                        if (label.Text == LETTER_USERFULLNAME) label.Text = fullName;
                    }
                }
            }
            catch (Exception exception)
            {
                UI.ShowBusy(false);
                UI.ShowErrorDialog(ERROR_REPORTFAILED + "\r\n" + exception.Message);
			}
        }

		/// <summary>
		/// Runs the report so that its Document holds pages. Returns false without touching the
		/// list when there is no report. On failure the message is appended to listOfErrors, which
		/// must not be null, and false is returned.
		/// </summary>
		public bool Run(ref StringList listOfErrors)
		{
			if (report == null) return false;

			try
			{
				report.Run();
				return true;
			}
			catch (Exception exception)
			{
				listOfErrors.Add(ERROR_REPORTFAILED + "\r\n\r\n" + exception.Message);
				return false;
			}
		}

        /// <summary>
        /// Maps createBlankReport to Custom or Standard and passes the call to the typed overload.
        /// </summary>
        private ActiveReport3 New(bool createBlankReport, string name, string description, bool useDefaults,
            PaperSize paperKind, bool isLandscape, float pageHeight, float pageWidth, DataDynamics.ActiveReports.Document.Margins margins, float gutter,
			string SQL)
		{
			Types reportType;
			
			if (createBlankReport) reportType = Types.Custom;
			else reportType = Types.Standard;
			return New(reportType, name, description, useDefaults, paperKind, isLandscape, pageHeight, pageWidth, margins, gutter, SQL);
		}
		
		/// <summary>
		/// Writes the chosen class's built-in layout to a temp file, loads it into a new plain
		/// ActiveReport3 and deletes the file, so the result has the layout but not the class
		/// itself. The new report gets an OLE DB source with the given query. Open is never called
		/// for these reports, so the query is kept exactly as given.
		/// </summary>
		private ActiveReport3 New(Types reportType, string name, string description, bool useDefaults,
            PaperSize paperKind, bool isLandscape, float pageHeight, float pageWidth, DataDynamics.ActiveReports.Document.Margins margins, float gutter,
			string SQL)
		{
			try
			{
				UI.ShowBusy(true);

				ActiveReport3 report = new ActiveReport3();

				string filename = Helper.GetTempFolder() + @"\" + FILENAME_NEWTEMP;

                if (reportType == Types.Standard)
                {
                    using (StandardReport newReport = new StandardReport()) newReport.SaveLayout(filename);
                }
                else if (reportType == Types.LoanReminderLetter)
                {
                    using (LoanReminderReport newReport = new LoanReminderReport()) newReport.SaveLayout( filename );
                }
                else if (reportType == Types.UserAccountLetter)
                {
                    using( UserAccountReport newReport  = new UserAccountReport() ) newReport.SaveLayout( filename );
                }
                else
                {
                    using (CustomReport newReport = new CustomReport()) newReport.SaveLayout(filename);
                }

				report.LoadLayout(filename);

				Helper.DeleteFile(filename);

				OleDBDataSource source = new OleDBDataSource();
                source.ConnectionString = TEXT_DBPROVIDER + Setting.Database.ConnectionString;
				source.SQL = SQL;
				report.DataSource = source;

				// Held until SaveToDatabase writes it as the template description.
				summaryOfReport = description;
				
				report.Name = name;
				
				// Set default landscape
				if (isLandscape)
					report.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Landscape;
				else
					report.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Portrait;

				// Set page size
				if (useDefaults)
				{
					// With defaults, the printer's own paper size and source are used and the
					// given size, margins and gutter are ignored; orientation is applied either
					// way.
					report.PageSettings.DefaultPaperSize = true;
					report.PageSettings.DefaultPaperSource = true;
				}
				else
				{
					// Sizes and margins are taken as given; no unit conversion happens here.
					report.PageSettings.PaperKind = paperKind.Kind;
					report.PageSettings.PaperHeight = pageHeight;
					report.PageSettings.PaperWidth = pageWidth;
					report.PageSettings.Margins.Left = margins.Left;
					report.PageSettings.Margins.Top = margins.Top;
					report.PageSettings.Margins.Right = margins.Right;
					report.PageSettings.Margins.Bottom = margins.Bottom;
					report.PageSettings.Gutter = gutter;
				}
				
				return report;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		
		/// <summary>
		/// Label variant of New: starts from the LabelReport layout and makes the first section,
		/// the detail, a fixed-size label cell. The detail is laid out in labelsPerPage columns
		/// filled across, then down, each heightPerLabel high with spacePerLabel between columns,
		/// and it can neither grow nor shrink. With 3, the first three records fill the top row.
		/// </summary>
		private ActiveReport3 New(string name, string description, bool useDefaults, PaperSize paperKind,
			float pageHeight, float pageWidth, DataDynamics.ActiveReports.Document.Margins margins, float gutter,
			int labelsPerPage, float heightPerLabel, float spacePerLabel,
			string SQL)
		{
			try
			{
				UI.ShowBusy(true);

				ActiveReport3 report = new ActiveReport3();

				string filename = Helper.GetTempFolder() + @"\" + FILENAME_NEWTEMP;
				using (LabelReport newReport = new LabelReport()) newReport.SaveLayout(filename);

				report.LoadLayout(filename);

				Helper.DeleteFile(filename);

				OleDBDataSource source = new OleDBDataSource();
                source.ConnectionString = TEXT_DBPROVIDER + Setting.Database.ConnectionString;
				source.SQL = SQL;
				report.DataSource = source;

				summaryOfReport = description;

				report.Name = name;

				// Set page size
				if (useDefaults)
				{
					report.PageSettings.DefaultPaperSize = true;
					report.PageSettings.DefaultPaperSource = true;
				}
				else
				{
					report.PageSettings.PaperKind = paperKind.Kind;
					report.PageSettings.PaperHeight = pageHeight;
					report.PrintWidth = pageWidth;
					report.PageSettings.Margins.Left = margins.Left;
					report.PageSettings.Margins.Top = margins.Top;
					report.PageSettings.Margins.Right = margins.Right;
					report.PageSettings.Margins.Bottom = margins.Bottom;
					report.PageSettings.Gutter = gutter;
				}
				
				((Detail)report.Sections[0]).ColumnCount = labelsPerPage;
				((Section)(Detail)report.Sections[0]).Height = heightPerLabel;
				((Detail)report.Sections[0]).ColumnDirection = ColumnDirection.AcrossDown;
				((Section)(Detail)report.Sections[0]).CanGrow = false;
				((Section)(Detail)report.Sections[0]).CanShrink = false;
				((Detail)report.Sections[0]).ColumnSpacing = spacePerLabel;
				
				return report;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Replaces the wrapped report with a new ActiveReport3 loaded from a layout file.
		/// IDOfReport is kept, so a later SaveToDatabase writes the file's layout over the current
		/// template.
		/// </summary>
		public void LoadFromFile(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                InvalidOperationException exception = Log.InvalidOperationException(this.GetType(),
                    MethodInfo.GetCurrentMethod(), "filename");
                throw exception;
            }

            try
            {
                UI.ShowBusy(true);
                
                report = new ActiveReport3();
                report.LoadLayout(filename);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Writes the current layout to a layout file; bound data is not part of it.
        /// </summary>
        public void SaveToFile(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                InvalidOperationException exception = Log.InvalidOperationException(this.GetType(),
                    MethodInfo.GetCurrentMethod(), "filename");
                throw exception;
            }

            try
            {
                UI.ShowBusy(true);
                
                report.SaveLayout(filename);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Returns the template ID stored for a code; callers treat a value above 0 as found.
        /// </summary>
        private int IsReportLayoutInDatabase( string code )
        {
            return Template.GetIDOfTemplateFromCode( code );
        }

        /// <summary>
        /// Saves the layout as a general report template.
        /// </summary>
        public void SaveToDatabase()
        {
            SaveToDatabase(Template.TemplateTypes.Report);
        }
        
		/// <summary>
		/// Writes the layout to a memory stream and stores it as text in a template's Layout field.
		/// With IDOfReport at -1, a new template of the given type and the global media type is
		/// created, with reportCode as Code and the report name (or the code when there is none) as
		/// Name. Otherwise the existing template is opened and renamed only when the report has a
		/// name.
		/// </summary>
		public void SaveToDatabase(Template.TemplateTypes reportType)
		{
			try
			{
				UI.ShowBusy(true);
				
				MemoryStream stream = new MemoryStream();
				report.SaveLayout(stream);
				
				Template template = null;
				
				if (IDOfReport == -1)
				{
					template = new Template(reportType, Setting.GlobalMediaType);
					template.SetFieldValue("Code", reportCode);
	                
					if (!string.IsNullOrEmpty(report.Name)) 
                        template.SetFieldValue("Name", report.Name);
	                else 
                        template.SetFieldValue("Name", reportCode);
					
					// From here on IDOfReport holds this template's ID; once that is no longer -1,
					// the next save takes the update branch.
					IDOfReport = template.ID;
				}
				else
				{
					template = new Template(IDOfReport);
					{
                        if (report.Name != string.Empty) 
                            template.SetFieldValue("Name", report.Name);
					}
				}

			    StringList listOfErrors = new StringList();

				if (!string.IsNullOrEmpty(summaryOfReport)) 
                    template.SetFieldValue("Description", summaryOfReport);
				
				string textToSave = string.Empty;
				// Rewinds the stream after SaveLayout so the reader starts at the beginning of the
				// layout.
				stream.Position = 0;
				using (StreamReader reader = new StreamReader(stream))
				{
					textToSave = reader.ReadToEnd();
				}
				
				template.SetFieldValue("Layout", textToSave);
				if (!template.Save(ref listOfErrors))
					UI.ShowErrorDialog(ERROR_REPORTSAVEFAILED + "\r\n" + listOfErrors.Text);
				template.Dispose();
				
				if (stream != null) stream.Dispose();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Loads the Layout text of template ID into the existing report object, creating a plain
		/// ActiveReport3 only when there is none. It then copies the template's Name and runs
		/// Initialize. The text is turned into UTF-16 bytes before LoadLayout reads it as a stream.
		/// A failure is shown in an error dialog instead of being thrown, and the report keeps
		/// whatever layout it had.
		/// </summary>
		private void LoadFromDatabase(int ID)
		{
			try
			{
				UI.ShowBusy(true);
				
				MemoryStream stream = null;
				
                if (report == null) report = new ActiveReport3();
                
                using (Template template = new Template(ID))
                {
                    try
                    {
                        string textToread = template.GetFieldAsString("Layout");
                        byte[] bytes = System.Text.Encoding.Unicode.GetBytes(textToread);
                        stream = new MemoryStream(bytes);

                        report.LoadLayout(stream);
                        report.Name = template.GetFieldAsString("Name");

                        Initialize(report);
                    }
                    catch (Exception exception)
                    {
                        UI.ShowErrorDialog(ERROR_REPORTLOADFAILED + "\r\n" + exception.Message);
                    }
                }
                
                if (stream != null)
                    stream.Dispose();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		
		/// <summary>
		/// Lets the user change the layout in the external designer. The layout is saved to a fixed
		/// temp file, the designer is started, and the calling thread blocks until it exits. If the
		/// temp file still exists afterwards, its content is loaded back and saved to the database.
		/// </summary>
		public void Edit()
		{
			string filename = Helper.GetTempFolder() + @"\" + FILENAME_DESIGNERTEMP;
			
			try
			{
				UI.ShowBusy(true);
				
				report.SaveLayout(filename);
			}
			finally
			{
				UI.ShowBusy(false);
			}
			
			string fileAndPath = Helper.GetCurrentFolder() + @"\" + FILENAME_REPORTDESIGNER;
			
			using (Process process = new Process())
			{
				process.StartInfo.FileName = fileAndPath;
				// The connection string is the designer's only argument; the quotes keep it one
				// argument even when it contains spaces.
				process.StartInfo.Arguments = "\"" + TEXT_DBPROVIDER + Setting.Database.ConnectionString + "\"";
				process.StartInfo.UseShellExecute = true;
				process.StartInfo.RedirectStandardOutput = false;
				process.Start();
				process.WaitForExit();
			}
			
			try
			{
				UI.ShowBusy(true);
				
				if (Helper.DoesFileExist(filename))
				{
					report.LoadLayout(filename);
					SaveToDatabase();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		
		/// <summary>
		/// Removes template ID; this instance's own IDOfReport and layout are left unchanged.
		/// </summary>
		public void Remove(int ID)
		{
			try
			{
				UI.ShowBusy(true);
				
				using (Template template = new Template(ID))
				{
				    StringList listOfErrors = new StringList();
                    
				    template.Remove(ref listOfErrors);
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Lists paper names for a picker: TEXT_DEFAULTPRINTER first, then every paper size the
		/// default printer reports, in its order. GetPaperKindByName maps these names back to paper
		/// sizes.
		/// </summary>
		public static StringList GetListOfPaperKindNames()
        {
			try
			{
				UI.ShowBusy(true);
				
				if (defaultDocument == null) defaultDocument = new PrintDocument();

                StringList papers = new StringList();
                papers.Add(TEXT_DEFAULTPRINTER);
				for (int sizeNumber = 0; sizeNumber < defaultDocument.PrinterSettings.PaperSizes.Count; sizeNumber++)
				{
					papers.Add(defaultDocument.PrinterSettings.PaperSizes[sizeNumber].PaperName);
				}

				return papers;
				}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		
		/// <summary>
		/// Returns the default page's paper size for TEXT_DEFAULTPRINTER, otherwise the first
		/// printer paper whose name matches exactly, and null when none matches.
		/// </summary>
		public static PaperSize GetPaperKindByName(string paperSource)
        {
			if (defaultDocument == null) defaultDocument = new PrintDocument();

            if( paperSource == TEXT_DEFAULTPRINTER )
                return defaultDocument.DefaultPageSettings.PaperSize;

			for (int sizeNumber = 0; sizeNumber < defaultDocument.PrinterSettings.PaperSizes.Count; sizeNumber++)
			{
				if (defaultDocument.PrinterSettings.PaperSizes[sizeNumber].PaperName == paperSource) return
					defaultDocument.PrinterSettings.PaperSizes[sizeNumber];
			}
			
			return null;
		}
		
		/// <summary>
		/// Margins of the default printer's default page, in the hundredths of an inch that
		/// System.Drawing.Printing uses.
		/// </summary>
		public static System.Drawing.Printing.Margins GetDefaultPageMargins()
		{
			try
			{
				UI.ShowBusy(true);

				if (defaultDocument == null) defaultDocument = new PrintDocument();
				return defaultDocument.DefaultPageSettings.Margins;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// True when the default printer's default page is landscape.
		/// </summary>
		public static bool IsLandscapeDefaultOrientation()
		{
			try
			{
				UI.ShowBusy(true);

				if (defaultDocument == null) defaultDocument = new PrintDocument();
				return defaultDocument.DefaultPageSettings.Landscape;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Converts hundredths of an inch to inches, so 850 becomes 8.5; this matches the unit of
		/// printer paper sizes and margins.
		/// </summary>
		public static float ConvertToInches(float size)
		{
			if (size == 0) return 0;
			return size / 100;
		}
		
		/// <summary>
		/// Takes centimetres as they are, with no division by 100.
		/// </summary>
		public static float ConvertCmToInches(float sizeInCms)
		{
			return ActiveReport3.CmToInch(sizeInCms);
		}
		
		/// <summary>
		/// Expects hundredths of an inch: 100 is first divided to 1 inch and then converted to 2.54
		/// centimetres.
		/// </summary>
		public static float ConvertInchesToCm(float sizeInInches)
		{
			sizeInInches = (sizeInInches / 100);
			return ActiveReport3.InchToCm(sizeInInches);
		}
		
		/// <summary>
		/// Rejects the query without adding an error when the text contains UPDATE, DELETE or
		/// INSERT in any case anywhere, so a column named LASTUPDATE is rejected too. Otherwise
		/// the query is run and its result returned, and any exception message is added to
		/// listOfErrors.
		/// </summary>
		public static bool ValidateSQLQuery(string SQL, ref StringList listOfErrors)
		{
			// Validate SQL to see if there are UPDATE, INSERT, or DELETE commands
			string upperSQL = SQL.ToUpper();
			if (upperSQL.Contains("UPDATE ".Trim()) || upperSQL.Contains("DELETE ".Trim()) || upperSQL.Contains("INSERT ".Trim()))
				return false;

			using (DataObject dataObject = new DataObject())
			{
				try
				{
					UI.ShowBusy(true);
					return dataObject.ExecuteSQL(SQL);
				}
				catch (Exception exception)
				{
					listOfErrors.Add(exception.Message);
					return false;
				}
				finally
				{
					UI.ShowBusy(false);
				}
			}
		}
		
		/// <summary>
		/// Runs the query for a preview and returns its table; listOfErrors is passed on to
		/// OpenQuery.
		/// </summary>
		public static DataTable GetPreviewData(string querText, ref StringList listOfErrors)
		{
			try
			{
				UI.ShowBusy(true);
				return DataObject.OpenQuery(querText, ref listOfErrors);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		#endregion
	}
}
