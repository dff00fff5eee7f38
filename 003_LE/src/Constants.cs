/*
 * Holds the application's fixed values in one class with no methods or instance state, so other
 * code reads every value directly by name. Most members are string and integer constants: product
 * and link text, file and folder base names, date and time range limits, and display words. It
 * also holds user messages with {0} and {1} placeholders for string.Format, and SQL keyword and
 * name pieces that are joined into query text. Two nested enums list form control kinds and date
 * parts. A few members are static string fields rather than constants, so only those can be
 * reassigned while the program runs.
 */
#region Using Directives
using System;
#endregion

namespace LE
{
    /// <summary>
    /// Provides access to constants (non-editable values).
    /// </summary>
    /// <remarks>
    /// These should not be changed.
    /// </remarks>
    public class Constants
    {

        /// <summary>
        /// Full product name, used in standalone version of the software
        /// </summary>
        /// <example>Example: 'Library Express'</example>
        public const string APP_PRODUCTNAME = "Library Express";

        /// <summary>
        /// Short product name, name of executable
        /// </summary>
        /// <example>Example: 'LE'</example>
        public const string APP_EXENAME = "LE";

        /// <summary>
        /// Database product name
        /// </summary>
        /// <example>Example: 'LE'</example>
        public const string APP_DBNAME = "LE";

        /// <summary>
        /// Full product name of the collection browser
        /// </summary>
        /// <example>Example: 'Library Express Collection Browser'</example>
        public const string APP_COLLECTIONBROWSERPRODUCTNAME = "Library Express Collection Browser";

        /// <summary>
        /// Developer name
        /// </summary>
        public const string APP_DEVELOPMENTNAME = "Quaderex Glen";

        /// <summary>
        /// Software copyright message
        /// </summary>
        /// <example>Example: '© 2002-2011 Library Express.'</example>
        public const string APP_COPYRIGHTNOTICE = "© 2002-2011 Library Express.";

        /// <summary>
        /// Version name of the product
        /// </summary>
        /// <example>Example: 'Beta Release'</example>
        public const string APP_VERSIONANME = "Beta Release";

        /// <summary>
        /// Full email addess for support
        /// </summary>
        public const string APP_DEFAULTMAILTO = "support@product-site.example";

        /// <summary>
        /// URL for application news
        /// </summary>
        public const string APP_SIMPLENEWSPAGE = "http://www.product-site.example/news.htm";

        /// <summary>
        /// URL for application forum
        /// </summary>
        public const string APP_FORUM = "http://www.product-site.example/forum";

        /// <summary>
        /// URL for buying 
        /// </summary>
        public const string APP_BUYPAGE = "http://www.product-site.example/buy.html";

        /// <summary>
        /// URL for tutorials
        /// </summary>
        public const string APP_TUTORIALS = "http://www.product-site.example/tutorials.html";

        /// <summary>
        /// URL for the collection browser
        /// </summary>
        public const string APP_COLLECTIONBROWSER = "http://www.product-site.example/Aeg7355m/LEB/publish.htm";

        /// <summary>
        /// URL for the collection portal
        /// </summary>
        public const string APP_WELSATRO = "http://www.collection-portal.example";

        /// <summary>
        /// URL for product tour
        /// </summary>
        public const string APP_WELSATROTOUR = "http://www.collection-portal.example/Tour.htm";

        /// <summary>
        /// URL to collections page in the collection portal
        /// </summary>
        public const string HTML_ROOT = "http://www.collection-portal.example/Collections.aspx";

        /// <summary>
        /// URL parameter for a collection in the collection portal
        /// </summary>
        /// <example>Example: '&Collection='</example>
        public const string URL_COLLECTION = "&Collection=";

        /// <summary>
        /// URL parameter for an item in the collection portal
        /// </summary>
        /// <example>Example: '&Item='</example>
        public const string URL_ITEM = "&Item=";

        /// <summary>
        /// Name of application log file
        /// </summary>
        /// <example>Example: 'AppLog'</example>
        /// <remarks>File has the generic extention of '.log'</remarks>
        public const string FILE_APPLOG = "AppLog";

        /// <summary>
        /// Name of module column list UI structure file
        /// </summary>
        /// <example>Example: 'ColumnList'</example>
        /// <remarks>File has the generic extention of '.uxf'</remarks>
        public const string FILE_COLUMNLIST = "ColumnList";

        /// <summary>
        /// Root filename for character pictures in data folder
        /// </summary>
        /// <example>Example: 'Character'</example>
        /// <remarks>i.e. Character01.jpg</remarks>
        public const string FILE_CHARACTERPICTURE = "Character";

        /// <summary>
        /// Root filename for collection pictures in data folder
        /// </summary>
        /// <example>Example: 'Collection'</example>
        /// <remarks>i.e. Collection01.jpg</remarks>
        public const string FILE_COLLECTIONPICTURE = "Collection";

        /// <summary>
        /// Root filename for content pictures in data folder
        /// </summary>
        /// <example>Example: 'Content'</example>
        /// <remarks>i.e. Content01.jpg</remarks>
        public const string FILE_CONTENTPICTURE = "Content";

        /// <summary>
        /// Root filename for collection item pictures in data folder
        /// </summary>
        /// <example>Example: 'CollectionItem'</example>
        /// <remarks>i.e. CollectionItem01.jpg</remarks>
        public const string FILE_ITEMPICTURE = "CollectionItem";

        /// <summary>
        /// Root filename for user pictures in data folder
        /// </summary>
        /// <example>Example: 'User'</example>
        /// <remarks>i.e. User01.jpg</remarks>
        public const string FILE_USERPICTURE = "User";

        /// <summary>
        /// Root filename for artist pictures in data folder
        /// </summary>
        /// <example>Example: 'Artist'</example>
        /// <remarks>i.e. Artist01.jpg</remarks>
        public const string FILE_ARTISTPICTURE = "Artist";

        /// <summary>
        /// Root filename for general pictures in data folder
        /// </summary>
        /// <example>Example: 'Picture'</example>
        /// <remarks>i.e. Picture01.jpg</remarks>
        public const string FILE_GENERALPICTURE = "Picture";

        /// <summary>
        /// Root filename for generic documents in data folder
        /// </summary>
        /// <example>Example: 'Document'</example>
        public const string FILE_GENERALDOCUMENT = "Document";

        /// <summary>
        /// Name of user dictiontionary file
        /// </summary>
        /// <example>Example: 'Dictionary'</example>
        /// <remarks>File has the generic extention of '.dic'</remarks>
        public const string FILE_USERDICTIONARY = "Dictionary";

        /// <summary>
        /// Name of all template file
        /// </summary>
        /// <example>Example: 'All'</example>
        /// <remarks>File has the generic extention of '.xml'</remarks>
        public const string FILE_ALLTEMPLATE = "All";

        /// <summary>
        /// Name of print template file
        /// </summary>
        /// <example>Example: 'Print'</example>
        /// <remarks>File has the generic extention of '.xml'</remarks>
        public const string FILE_PRINTTEMPLATE = "Print";

        /// <summary>
        /// Name of movie template file
        /// </summary>
        /// <example>Example: 'Movie'</example>
        /// <remarks>File has the generic extention of '.xml'</remarks>
        public const string FILE_MOVIETEMPLATE = "Movie";

        /// <summary>
        /// Name of music template file
        /// </summary>
        /// <example>Example: 'Music'</example>
        /// <remarks>File has the generic extention of '.xml'</remarks>
        public const string FILE_MUSICTEMPLATE = "Music";

        /// <summary>
        /// The http 'prefix'
        /// </summary>
        /// <example>Example: 'http://'</example>
        public const string FILE_URL = "http://";

        /// <summary>
        /// The email 'prefix'
        /// </summary>
        /// <example>Example: 'mailto:'</example>
        public const string FILE_MAILTO = "mailto:";

        /// <summary>
        /// The email format with address and subject
        /// </summary>
        /// <example>Example: 'mailto:{0}?subject={1}'</example>
        public const string FILE_MAILTOEX = FILE_MAILTO + "{0}?subject={1}";

        /// <summary>
        /// The acutally Internet Explorer executable
        /// </summary>
        /// <example>Example: 'iexplore.exe'</example>
        public const string FILE_DEFAULTBROWSER = "iexplore.exe";

        /// <summary>
        /// Help file for this application
        /// </summary>
        /// <example>Example: 'LE.chm'</example>
        public const string FILE_HELPFILE = "LE.chm";

        /// <summary>
        /// Application to view help chm files
        /// </summary>
        /// <example>Example: 'hh.exe'</example>
        public const string FILE_HELP = "hh.exe";

        /// <summary>
        /// Folder for downloaded images
        /// </summary>
        /// <example>Example: 'Media'</example>
        public const string FOLDER_MEDIA = "Media";

        /// <summary>
        /// Folder for templates
        /// </summary>
        /// <example>Example: 'Templates'</example>
        public const string FOLDER_TEMPLATES = "Templates";

        /// <summary>
        /// Folder for downloaded pages
        /// </summary>
        /// <example>Example: 'TEMPORARY INTERNET FILES'</example>
        public const string FOLDER_IETEMP = "TEMPORARY INTERNET FILES";

        /// <summary>
        /// Circa symbol for more flexibility with date entry
        /// </summary>
        /// <example>Example: '~'</example>
        public const string DATE_CIRCA = "~";

        /// <summary>
        /// Sufffix first for dates
        /// </summary>
        /// <example>Example: 'st'</example>
        public const string DATE_SUFFIXFIRST = "st";

        /// <summary>
        /// Suffix second for dates
        /// </summary>
        /// <example>Example: 'nd'</example>
        public const string DATE_SUFFIXSECOND = "nd";

        /// <summary>
        /// Suffix third for dates
        /// </summary>
        /// <example>Example: 'rd'</example>
        public const string DATE_SUFFIXTHIRD = "rd";

        /// <summary>
        /// Suffix fourth for dates
        /// </summary>
        /// <example>Example: 'th'</example>
        public const string DATE_SUFFIXFOURTH = "th";

        /// <summary>
        /// Day limits are not tied to a month, so any day from 1 to 31 passes a check made against
        /// this pair alone.
        /// </summary>
        public const int VALUE_MINDAY = 1;
        
        public const int VALUE_MAXDAY = 31;
        
        /// <summary>
        /// Month starts at 0 while day starts at 1, so a range check built from these limits
        /// accepts 0 as a month but rejects 0 as a day.
        /// </summary>
        public const int VALUE_MINMONTH = 0;
        
        public const int VALUE_MAXMONTH = 12;
        
        /// <summary>
        /// Years are held to four digits, 1000 through 9999, so a year with fewer or more digits
        /// falls outside this pair.
        /// </summary>
        public const int VALUE_MINYEAR = 1000;
        
        public const int VALUE_MAXYEAR = 9999;
        
        /// <summary>
        /// The hour limits run from 0 to 9999, far above 23, so hours here are not bounded like a
        /// clock hour; minutes and seconds below keep the usual 0 to 59.
        /// </summary>
        public const int VALUE_MINHOUR = 0;
        
        public const int VALUE_MAXHOUR = 9999;
        
        /// <summary>
        /// Minutes and seconds share the range 0 to 59, so a value of 60 falls outside it rather
        /// than being carried into the next unit.
        /// </summary>
        public const int VALUE_MINMIN = 0;
        
        public const int VALUE_MAXMIN = 59;

        public const int VALUE_MINSEC = 0;
        
        public const int VALUE_MAXSEC = 59;

        /// <summary>
        /// Media type codes are upper case. MEDIA_ALL holds the same text as ALPHAGROUP_ALL and
        /// GROUP_ALL, so an ordinal comparison between any two of them succeeds, yet each must be
        /// edited on its own.
        /// </summary>
        public const string MEDIA_ALL = "ALL";

        public const string MEDIA_PRINT = "PRINT";

        public const string MEDIA_MUSIC = "MUSIC";

        public const string MEDIA_MOVIE = "MOVIE";

        /// <summary>
        /// Mixed-case display labels for items; each specific label ends with the text of
        /// MEDIA_ITEM but is written out in full, so changing MEDIA_ITEM leaves the other three as
        /// they are.
        /// </summary>
        public const string MEDIA_ITEM = "Item";

        public const string MEDIA_PRINTITEM = "Print Item";

        public const string MEDIA_MOVIEITEM = "Movie Item";

        public const string MEDIA_MUSICITEM = "Music Item";


        /// <summary>
        /// Both coordinates are 0, the top-left origin of Windows Forms screen coordinates.
        /// </summary>
        public const int SCREEN_LEFTPOS = 0;
        
        public const int SCREEN_TOPPOS = 0;
        
        /// <summary>
        /// Width of main application window
        /// </summary>
        /// <example>Example: '0'.</example>
        public const int STRING_WIDTH = 0;

        /// <summary>
        /// Height of main application window
        /// </summary>
        /// <example>Example: '0'.</example>
        public const int STRING_HEIGHT = 0;

        /// <summary>
        /// Name of generic form font
        /// </summary>
        /// <example>Example: 'Verdana'.</example>
        public const string FONT_NAME = "Verdana";
        
        /// <summary>
        /// Size of generic form font
        /// </summary>
        /// <example>Example: '8'.</example>
        public const int FONT_SIZE = 8;
        
        /// <summary>
        /// Colour of alternate rows in the main search grid
        /// </summary>
        /// <example>Example: 'ALTERNATEGRIDROW'.</example>
        public const string COLOUR_GRIDCOLOUR = "ALTERNATEGRIDROW";

        /// <summary>
        /// At -1 this value lies below every minimum defined above (0 for month, hour, minute and
        /// second, 1 for day, 1000 for year), so it cannot be mistaken for a valid date or time
        /// part.
        /// </summary>
        public const int VALUE_BLANK = -1;

        public const int VALUE_MAXCACHE = 20;

        public const int VALUE_MAXSUGGESTIONS = 25;

        /// <summary>
        /// Decimal places used to calculate max/min ratings
        /// </summary>
        /// <example>2</example>
        public const int VALUE_DECIMALPLACES = 2;

        public const int VALUE_CODEFIELDLENGTH = 200;

        public const int VALUE_DEFAULTBACKUPDAYSREMINDER = 1;

        public const int VALUE_URGENTRBACKUPDAYSREMINDER = 7;

        public const int GC_MAXCALLOUNT = 4;
        
        /// <summary>
        /// String '0'.
        /// </summary>
        /// <example>Example: '0'.</example>
        public const string STRING_ZERO = "0";

        /// <summary>
        /// Blank date
        /// </summary>
        /// <example>Example: '01/01/01'</example>
        public const string STRING_BLANKDATE = "01/01/01";

        /// <summary>
        /// Leading time digit
        /// </summary>
        /// <example>Example: '1'</example>
        public const string STRING_LEADINGTIMEDIGIT = "1";

        /// <summary>
        /// Blank time
        /// </summary>
        /// <example>Example: '0'</example>
        public const string STRING_BLANKTIME = "0";

        /// <summary>
        /// Blank hour
        /// </summary>
        /// <example>Example: '000'</example>
        public const string STRING_BLANKHOUR = "000";

        /// <summary>
        /// Blank minute
        /// </summary>
        /// <example>Example: '00'</example>
        public const string STRING_BLANKMIN = "00";

        /// <summary>
        /// Blank second
        /// </summary>
        /// <example>Example: '00'</example>
        public const string STRING_BLANKSEC = "00";

        /// <summary>
        /// Two single-quote characters, not one double quote; the text of two double-quote
        /// characters is the next constant.
        /// </summary>
        public const string STRING_QUOTES = "''";

        /// <summary>
        /// Escaped in C# as \"\"; the resulting text is two double-quote characters.
        /// </summary>
        public const string STRING_DOUBLEQUOTES = "\"\"";

        /// <summary>
        /// The four letters of the word as text, not a null reference, so comparing a null string
        /// against it with == gives false.
        /// </summary>
        public const string STRING_NULL = "null";

        public const string STRING_NA = "n/a";

        /// <summary>
        /// Boolean text comes in three pairs: Yes/No, the short Y/N, and 1/0 below. Code matching
        /// one form does not match the others, so parsing and writing must agree on the pair.
        /// </summary>
        public const string STRING_TRUE = "Yes";

        public const string STRING_FALSE = "No";

        public const string STRING_SHORTTRUE = "Y";

        public const string STRING_SHORTFALSE = "N";

        /// <summary>
        /// The false text is the same as STRING_ZERO, so an equality test against either constant
        /// gives the same result.
        /// </summary>
        public const string STRING_BINARYTRUE = "1";

        public const string STRING_BINARYFALSE = "0";

        /// <summary>
        /// Carriage return plus line feed written out literally, so this separator stays the same
        /// whatever Environment.NewLine returns.
        /// </summary>
        public const string STRING_NEWLINE = "\r\n";

        public const string STRING_COMMA = ",";

        public const string STRING_COLON = ":";

        public const string STRING_COMMASPACE = ", ";

        public const string STRING_SEMICOLON = ";";

        public const string STRING_TIMES = "x";

        public const string STRING_DASH = "-";

        public const string STRING_GREATER = ">";

        public const string STRING_NONE = "None";

        /// <summary>
        /// ERROR_ERRORSFOUND is a verbatim string whose text ends with a colon, so field names can
        /// be appended after it.
        /// </summary>
        public const string ERROR_TITLE = "Error(s)";
        
        public const string ERROR_ERRORSFOUND = @"Please complete the following field(s):";
        
        /// <summary>
        /// One message per required value (server, database, user name and password), each a full
        /// sentence that can be shown alone.
        /// </summary>
        public const string ERROR_NOSERVER = "A server name must be entered.";

        public const string ERROR_NODATABASE = "A database name must be entered.";

        public const string ERROR_NOUSERNAME = "A user name must be entered.";

        public const string ERROR_NOPASSWORD = "A password must be entered.";

        /// <summary>
        /// The switch text includes its leading slash, so a command-line argument matches it only
        /// when the slash is present too.
        /// </summary>
        public const string COMMANDLINE_DBCONFIGSWITCH = "/Config";

        public const string COLUMN_ISMODIFIED = "IsModified";

        /// <summary>
        /// Both file messages carry the ERORR_ prefix as spelled, so code must refer to them by
        /// that spelling rather than ERROR_.
        /// </summary>
        public const string ERORR_FILECOPY = "Could not copy file.";

        public const string ERORR_FILENOTFOUND = "File not found.";

        /// <summary>
        /// Names only a page inside the help file, with no path, unlike FILE_HELPFILE, which names
        /// the .chm itself.
        /// </summary>
        public const string HELP_ITEMCONTENT = "Overview10.html";

        public const string ERROR_MISSINGHELPFILE = "Unable to locate the application help file.";

        /// <summary>
        /// The embedded \r\n splits this message over two lines wherever it is displayed.
        /// </summary>
        public const string ERROR_NOPRINTER = "The report cannot be diplayed because no printer is installed on this machine.\r\nIf necessary, add a dummy printer and then retry.";
        /// <summary>
        /// None is the first member, so it has the value 0 and is what default(ControlTypes) and an
        /// unassigned field of this type hold. Later members are numbered in order, so inserting
        /// one shifts the numbers of every member below it.
        /// </summary>
        public enum ControlTypes
        {
            None,
            Button,
            Check,
            List,
            Date,
            Divider,
            Label,
            Radio,
            Text,
            Time,
            Rating
        }

        /// <summary>
        /// Blank is 0 and therefore the default value; Day, Month and Year follow as 1, 2 and 3.
        /// </summary>
        public enum DateSection
        {
            Blank,
            Day,
            Month,
            Year
        }

        /// <summary>
        /// These are static fields, not constants. They can be reassigned at run time, and they
        /// cannot appear where C# requires a constant, such as a case label or an attribute
        /// argument.
        /// </summary>
        public static string DATATYPE_STRING = "String";

        public static string DATATYPE_INT = "Int";
        public static string DATATYPE_DECIMAL = "Decimal";
        public static string DATATYPE_BOOL = "Bool";
        public static string DATATYPE_DATE = "Date";
        public static string DATATYPE_TIME = "Time";

        /// <summary>
        /// Same text as MEDIA_ALL and GROUP_ALL, but as a static field it can be reassigned
        /// independently of them.
        /// </summary>
        public static string ALPHAGROUP_ALL = "ALL";

        /// <summary>
        /// ITEMS_COUNT starts with a space so it can follow a number: 3 + ITEMS_COUNT gives '3
        /// item(s).'. ITEMS_EMPTY is a standalone sentence.
        /// </summary>
        public static string ITEMS_EMPTY = "No items.";
        public static string ITEMS_COUNT = " item(s).";

        /// <summary>
        /// Single-sentence validation texts with no placeholders, so they are shown exactly as
        /// written.
        /// </summary>
        public const string ERROR_CANNOTBEBLANK = "Field cannot be blank.";
        public const string ERROR_CANNOTBOTHBEBLANK = "Fields cannot both be blank.";
        public const string ERROR_INVALIDVALUE = "Field must have a valid value.";
        public const string ERROR_CANNOTSAVECHANGES = "Changes cannot be saved due to errors on this form.";
        public const string ERROR_NOSELECTION = "No items have been selected.";
        public const string ERROR_CANNOTBENEGATIVE = "Field cannot both be negative.";
        public const string ERROR_CANNOTBEZERO = "Field cannot both be zero.";
        public const string ERROR_NOCHOICEMADE = "Choose an option to proceed.";
        /// <summary>
        /// The only validation message with placeholders: string.Format(ERROR_OUTOFRANGE,
        /// VALUE_MINMIN, VALUE_MAXMIN) produces 'Field must have a value between 0 and 59.'.
        /// </summary>
        public const string ERROR_OUTOFRANGE = "Field must have a value between {0} and {1}.";
        public const string ERROR_MAXMUSTBEGREATERTHANMIN = "The maximum value must be greater than the minimum value";
        public const string ERROR_CANNOTREMOVE = "This item could not removed for the folllowing reason(s):";


        /// <summary>
        /// {0} takes the property or parameter name, and \' is only an escaped single quote, so
        /// formatting the first with "Rating" gives Property 'Rating' set with invalid value.
        /// </summary>
        public const string EXCEPTION_INVALIDPROPERTYVALUE = "Property \'{0}\' set with invalid value.";
        public const string EXCEPTION_INVALIDPARAMVALUE = "Parameter \'{0}\' passed with invalid value.";
        public const string QUERY_SAVECHANGES = "Do you want to save changes?";
        public const string QUERY_REPLACEFILE = "A file with this name already exists in the documents folder, would you like to replace the existing file?";
        /// <summary>
        /// The embedded \r\n breaks this question over two lines, the second being the bracketed
        /// remark.
        /// </summary>
        public const string QUERY_COPYFILE = "Would you like to a make a new copy of this file in the shared documents directory(recommended),\r\n(if you select 'No' a link will be created to the file in it's current location)?";
        /// <summary>
        /// Formats a number with digit grouping and exactly two decimals, matching
        /// VALUE_DECIMALPLACES. string.Format with 1234.5 gives '1,234.50' under an English
        /// culture, and 0.004 gives '0.00'.
        /// </summary>
        public const string FORMAT_DECIMALTO2 = "{0:#,##0.00}";
        /// <summary>
        /// Statement keywords carry a trailing space and clause keywords carry spaces on both
        /// sides, so pieces join without extra spacing: SQL_SELECT + SQL_ID + SQL_FROM +
        /// SQL_MAINTABLE gives 'SELECT ID FROM dbo.CollectionItem'.
        /// </summary>
        public const string SQL_SELECT = "SELECT ";
        public const string SQL_UPDATE = "UPDATE ";
        public const string SQL_DELETE = "DELETE ";
        public const string SQL_INSERT = "INSERT ";
        public const string SQL_SET = "SET ";
        public const string SQL_FROM = " FROM ";
        public const string SQL_AS = " AS ";
        public const string SQL_OR = " OR ";
        public const string SQL_ORDERBY = " ORDER BY ";
        public const string SQL_AND = " AND ";
        public const string SQL_WHERE = " WHERE ";
        public const string SQL_LIKE = " LIKE ";
        /// <summary>
        /// Punctuation pieces carry no spaces, so they attach directly to the names on either side.
        /// </summary>
        public const string SQL_PERIOD = ".";
        public const string SQL_COMMA = ",";
        public const string SQL_COLON = ":";
        /// <summary>
        /// Square brackets quote an identifier in SQL Server, so SQL_OPENSQAUREBRACKET + name +
        /// SQL_CLOSESQAUREBRACKET lets a name contain spaces or match a reserved word.
        /// </summary>
        public const string SQL_OPENSQAUREBRACKET = "[";
        public const string SQL_CLOSESQAUREBRACKET = "]";
        public const string SQL_OPENBRACKET = "(";
        public const string SQL_CLOSEBRACKET = ")";
        public const string SQL_FORWARDSLASH = "/";
        /// <summary>
        /// Comparison pieces include the spaces around them; SQL_ISNULL also ends with a space, so
        /// SQL_PARENTID + SQL_ISNULL gives 'ParentID IS NULL ' ready for the next clause.
        /// </summary>
        public const string SQL_EQUAL = " = ";
        public const string SQL_NOTEQUAL = " <> ";
        public const string SQL_ON = " ON ";
        /// <summary>
        /// Ends with a period, so SQL_DBO + "CollectionItem" gives the same text as SQL_MAINTABLE.
        /// </summary>
        public const string SQL_DBO = "dbo.";
        public const string SQL_LEFTJOIN = " LEFT OUTER JOIN ";
        public const string SQL_ISNULL = " IS NULL ";
        /// <summary>
        /// Leading space and no parentheses: SQL_COUNT + SQL_OPENBRACKET + SQL_ID +
        /// SQL_CLOSEBRACKET gives ' COUNT(ID)'.
        /// </summary>
        public const string SQL_COUNT = " COUNT";
        /// <summary>
        /// Column names are bare, with no brackets or spaces, so they can be wrapped or joined by
        /// the pieces above.
        /// </summary>
        public const string SQL_ID = "ID";
        public const string SQL_PARENTID = "ParentID";
        public const string SQL_HTML = "HTML";
        public const string SQL_TITLE = "Title";
        public const string SQL_ISSUBITEM = "IsSubItem";
        public const string SQL_PICTURE = "Picture";
        public const string SQL_SERIAL = "Serial";
        public const string SQL_MEDIATYPE = "MediaTypeID";
        public const string SQL_COLLECTION = "CollectionID";
        public const string SQL_ISCOPY = "IsCopy";
        public const string SQL_ISTEMPLATE = "IsTemplate";
        public const string SQL_RATING = "Rating";
        public const string SQL_CODE = "Code";
        public const string SQL_BARCODE = "Barcode";
        public const string SQL_ISBN = "ISBN";
        public const string SQL_ISBN13 = "ISBN13";
        public const string SQL_ISSN = "ISSN";
        public const string SQL_LCCN = "LCCN";
        public const string SQL_ARTISTS = "Artists";
        public const string SQL_CATEGORIES = "Categories";
        /// <summary>
        /// SQL_CODETABLE has the same text as SQL_CODE, but as a separate constant it can be
        /// changed without affecting the column name.
        /// </summary>
        public const string SQL_CODETABLE = "Code";
        public const string SQL_PRINTERTABLE = "Printer";
        public const string SQL_SERIESTABLE = "Series";
        /// <summary>
        /// Already bracketed because USER is a reserved word in Transact-SQL, so it must not be
        /// wrapped in the bracket constants again.
        /// </summary>
        public const string SQL_USERTABLE = "[User]";
        /// <summary>
        /// Schema-qualified with 'dbo.', unlike the other table names here, which are bare.
        /// </summary>
        public const string SQL_MAINTABLE = "dbo.CollectionItem";
        /// <summary>
        /// A constant with the same text as the static ALPHAGROUP_ALL, so unlike that field it can
        /// be used as a case label.
        /// </summary>
        public const string GROUP_ALL = "ALL";

        /// <summary>
        /// The HTML line-break tag, written without a closing slash.
        /// </summary>
        public const string HTML_BR = "<br>"; 

    }
}
