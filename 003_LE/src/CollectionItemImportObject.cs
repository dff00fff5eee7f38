/*
 * Collects everything an online lookup returned for one collection item so it can be imported.
 * That includes name and value fields, categories, artists, actors, directors, links, extra items,
 * tracks and pictures, along with import options that the class stores but never reads itself. A
 * caller creates the object, and the constructor gives every list an empty instance. The caller
 * then fills the lists through the properties or the Add overloads and reads them back by list or
 * by property name. Property lookups are linear scans with exact, case-sensitive matching, and
 * duplicate names are allowed. The object owns its pictures: Dispose releases the main picture and
 * every additional picture, so none of them should be used after the import object is disposed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LE
{
    /// <summary>
    /// Implements IDisposable because it holds Picture objects; only an explicit Dispose call
    /// releases them, and the finalizer path leaves them alone.
    /// </summary>
    public class CollectionItemImportObject : IDisposable
    {
        /// <summary>
        /// Records which category format the import uses; the class only stores the choice in
        /// categoryImportStyle through CategoryImportStyle and never branches on it here.
        /// </summary>
        public enum CategoryImportStyles
        {
            DeweyCode,
            LCCCode,
            Textual
        };
        /// <summary>
        /// Several values differ from their constant names, usually by a trailing ID, and
        /// WEBRESULTVALUE_PURCHASEDATE holds DATEOFPURCHASE. Any code that matches against incoming
        /// data must therefore use the constant's value, not its name.
        /// </summary>
        public const string WEBRESULTVALUE_AGERATING = "AGERATINGID";
        public const string WEBRESULTVALUE_APPRAISER = "APPRAISERID";
        public const string WEBRESULTVALUE_ARTISTS = "ARTISTS";
        public const string WEBRESULTVALUE_ASPECTRATIO = "VIDEOASPECTRATIOID";
        public const string WEBRESULTVALUE_ASIN = "ASIN";
        public const string WEBRESULTVALUE_AUDIOTRACKS = "AUDIOTRACKS";
        public const string WEBRESULTVALUE_AWARDS = "AWARDS";
        public const string WEBRESULTVALUE_BARCODE = "BARCODE";
        public const string WEBRESULTVALUE_CASETYPE = "CASETYPEID";
        public const string WEBRESULTVALUE_CATEGORIES = "CATEGORIES";
        public const string WEBRESULTVALUE_CATALOGNO = "CATALOGNO";
        public const string WEBRESULTVALUE_CHARACTERS = "CHARACTERS";
        public const string WEBRESULTVALUE_CODE = "CODE";
        public const string WEBRESULTVALUE_CONDITION = "CONDITIONID";
        public const string WEBRESULTVALUE_COLLECTION = "COLLECTIONID";
        public const string WEBRESULTVALUE_CONTENTS = "CONTENTS";
        public const string WEBRESULTVALUE_COVERCONDITION = "COVERCONDITIONID";
        public const string WEBRESULTVALUE_COUNTRYOFPUBLICATIONID = "COUNTRYOFPUBLICATIONID";
        public const string WEBRESULTVALUE_COSTOFPURCHASE = "COSTOFPURCHASE";        
        public const string WEBRESULTVALUE_COVERPRICE = "COVERPRICE";                
        public const string WEBRESULTVALUE_COVERPRICECURRENCY = "COVERPRICECURRENCYID";
        public const string WEBRESULTVALUE_CURRENTVALUE = "CURRENTVALUE";
        public const string WEBRESULTVALUE_CREATEDBYUSERID = "CREATEDBYUSERID";
        public const string WEBRESULTVALUE_DATEOFCOPYRIGHT = "DATEOFCOPYRIGHT";
        public const string WEBRESULTVALUE_DATEOFLASTCHANGE = "DATEOFLASTCHANGE";
        public const string WEBRESULTVALUE_DATELASTREAD = "DATELASTREAD";
        public const string WEBRESULTVALUE_DATEOFPUBLICATION = "DATEOFPUBLICATION";
        public const string WEBRESULTVALUE_DATEOFSALE = "DATEOFSALE";
        public const string WEBRESULTVALUE_DEDICATION = "DEDICATION";
        public const string WEBRESULTVALUE_DIMENSIONS = "DIMENSIONS";
        public const string WEBRESULTVALUE_DEPTH = "DEPTH";
        public const string WEBRESULTVALUE_DEWEY = "DEWEY";
        public const string WEBRESULTVALUE_DISCNO = "DISCNO";
        public const string WEBRESULTVALUE_DISCLAYERFORMAT = "DISCLAYERFORMATID";
        public const string WEBRESULTVALUE_EDITION = "EDITION";        
        public const string WEBRESULTVALUE_FILEFORMAT = "FILEFORMATID";
        public const string WEBRESULTVALUE_FORMAT = "FORMATID";        
        public const string WEBRESULTVALUE_FREEDBID = "FREEDBID";        
        public const string WEBRESULTVALUE_HEIGHT = "HEIGHT";                        
        public const string WEBRESULTVALUE_IMDBID = "IMDBID";
        public const string WEBRESULTVALUE_INSURER = "INSURERID";
        public const string WEBRESULTVALUE_ISBN = "ISBN";
        public const string WEBRESULTVALUE_ISBN13 = "ISBN13";
        public const string WEBRESULTVALUE_ISSN = "ISSN";
        public const string WEBRESULTVALUE_ISFORSALE = "ISFORSALE";
        public const string WEBRESULTVALUE_ISAUTOGRAPHED = "ISAUTOGRAPHED";
        public const string WEBRESULTVALUE_ISBOOTLEG = "ISBOOTLEG";
        public const string WEBRESULTVALUE_ISCOLLECTABLE = "ISCOLLECTABLE";
        public const string WEBRESULTVALUE_ISCOMPILATION = "ISCOMPILATION";
        public const string WEBRESULTVALUE_ISDEMO = "ISDEMO";
        public const string WEBRESULTVALUE_ISDIRECTORSCUT = "ISDIRECTORSCUT";
        public const string WEBRESULTVALUE_ISELECTRONIC = "ISELECTRONIC";
        public const string WEBRESULTVALUE_ISFIRSTPRESSING = "ISFIRSTPRESSING";
        public const string WEBRESULTVALUE_ISILLUSTRATED = "ISILLUSTRATED";
        public const string WEBRESULTVALUE_ISINSTRUMENTAL = "ISINSTRUMENTAL";
        public const string WEBRESULTVALUE_ISLIVE = "ISLIVE";
        public const string WEBRESULTVALUE_ISLOANED = "ISLOANED";
        public const string WEBRESULTVALUE_ISPROMO = "ISPROMO";
        public const string WEBRESULTVALUE_ISREAD = "ISREAD";
        public const string WEBRESULTVALUE_ISREISSUE = "ISREISSUE";
        public const string WEBRESULTVALUE_ISSERIAL = "ISSERIAL";
        public const string WEBRESULTVALUE_ISSPECIALEDITION = "ISSPECIALEDITION";
        public const string WEBRESULTVALUE_ISSOUNDTRACK = "ISSOUNDTRACK";
        public const string WEBRESULTVALUE_KEYWORDS = "KEYWORDS";
        public const string WEBRESULTVALUE_LANGUAGE = "LANGUAGEID";        
        public const string WEBRESULTVALUE_LCCN = "LCCN";
        public const string WEBRESULTVALUE_LCC = "LCC";
        public const string WEBRESULTVALUE_LASTEDITEDBYUSER = "LASTEDITEDBYUSERID";
        public const string WEBRESULTVALUE_LISTENEDTO = "LISTENEDTO";
        public const string WEBRESULTVALUE_LOCATION = "LOCATIONID";
        public const string WEBRESULTVALUE_MIX = "MIXID";
        public const string WEBRESULTVALUE_MUSICBRAINZID = "MUSICBRAINZID";
        public const string WEBRESULTVALUE_NAMEOFELECTRONICFILE = "NAMEOFELECTRONICFILE";
        public const string WEBRESULTVALUE_NOOFFILES = "NOOFFILES";
        public const string WEBRESULTVALUE_NOOFPAGES = "NOOFPAGES";        
        public const string WEBRESULTVALUE_NOTES = "NOTES";
        public const string WEBRESULTVALUE_ORIGINALCOUNTRYOFPUBLICATIONID = "ORIGINALCOUNTRYOFPUBLICATIONID";
        public const string WEBRESULTVALUE_ORIGINALDATEOFCOPYRIGHT = "ORIGINALDATEOFCOPYRIGHT";
        public const string WEBRESULTVALUE_ORIGINALDATEOFPUBLICATION = "ORIGINALDATEOFPUBLICATION";
        public const string WEBRESULTVALUE_ORIGINALLANGUAGE = "ORIGINALLANGUAGEID";
        public const string WEBRESULTVALUE_ORIGINALPUBLISHER = "ORIGINALPUBLISHERID";
        public const string WEBRESULTVALUE_ORIGINALPRINTER = "ORIGINALPRINTERID";
        public const string WEBRESULTVALUE_ORIGINALSERIES = "ORIGINALSERIESID";
        public const string WEBRESULTVALUE_ORIGINALSUBTITLE = "ORIGINALSUBTITLE";
        public const string WEBRESULTVALUE_ORIGINALTITLE = "ORIGINALTITLE";
        public const string WEBRESULTVALUE_ORIGINALVOLUME = "ORIGINALVOLUME";
        public const string WEBRESULTVALUE_OTHEREVIEWS = "OTHERREVIEWS";
        public const string WEBRESULTVALUE_PAPERTYPE = "PAPERTYPEID";
        public const string WEBRESULTVALUE_PICTURE = "PICTURE";
        public const string WEBRESULTVALUE_PUBLISHER = "PUBLISHERID";
        public const string WEBRESULTVALUE_PURCHASEDATE = "DATEOFPURCHASE";
        public const string WEBRESULTVALUE_PRINTER = "PRINTERID";
        public const string WEBRESULTVALUE_PRINTING = "PRINTING";
        public const string WEBRESULTVALUE_PURCHASECURRENCY = "PURCHASECURRENCYID";
        public const string WEBRESULTVALUE_PURCHASEVENDOR = "PURCHASEVENDORID";        
        public const string WEBRESULTVALUE_RATING = "RATING";
        public const string WEBRESULTVALUE_READTOPAGE = "READTOPAGE";
        public const string WEBRESULTVALUE_REGION = "REGIONID";
        public const string WEBRESULTVALUE_REVIEW = "REVIEW";
        public const string WEBRESULTVALUE_RUNNINGTIME = "RUNNINGTIME";
        public const string WEBRESULTVALUE_SELLINGPRICE = "SELLINGPRICE";
        public const string WEBRESULTVALUE_SUBTITLES = "SUBTITLES";        
        public const string WEBRESULTVALUE_SERIES = "SERIESID";        
        public const string WEBRESULTVALUE_SUMMARY = "SUMMARY";        
        public const string WEBRESULTVALUE_SUBTITLE = "SUBTITLE";        
        public const string WEBRESULTVALUE_SUBITEMS = "SUBITEMS";
        public const string WEBRESULTVALUE_STATUS = "STATUSID";        
        public const string WEBRESULTVALUE_STORAGE = "STORAGEID";        
        public const string WEBRESULTVALUE_STUDIO = "STUDIOID";
        public const string WEBRESULTVALUE_STYLE = "STYLEID";
        public const string WEBRESULTVALUE_TITLE = "TITLE";
        public const string WEBRESULTVALUE_TOUR = "TOURID";
        public const string WEBRESULTVALUE_TYPEFACE = "TYPEFACEID";
        public const string WEBRESULTVALUE_USERCHECK1 = "USERCHECK1";
        public const string WEBRESULTVALUE_USERCHECK2 = "USERCHECK2";
        public const string WEBRESULTVALUE_USERCHECK3 = "USERCHECK3";
        public const string WEBRESULTVALUE_USERCHECK4 = "USERCHECK4";
        public const string WEBRESULTVALUE_USERCHECK5 = "USERCHECK5";
        public const string WEBRESULTVALUE_USERDATE1 = "USERDATE1";
        public const string WEBRESULTVALUE_USERDATE2 = "USERDATE2";
        public const string WEBRESULTVALUE_USERDATE3 = "USERDATE3";
        public const string WEBRESULTVALUE_USERDATE4 = "USERDATE4";
        public const string WEBRESULTVALUE_USERDATE5 = "USERDATE5";        
        public const string WEBRESULTVALUE_USERNOTES1 = "USERNOTES1";
        public const string WEBRESULTVALUE_USERNOTES2 = "USERNOTES2";
        public const string WEBRESULTVALUE_USERNOTES3 = "USERNOTES3";
        public const string WEBRESULTVALUE_USERNOTES4 = "USERNOTES4";
        public const string WEBRESULTVALUE_USERNOTES5 = "USERNOTES5";
        public const string WEBRESULTVALUE_USERPICK1 = "USERPICK1ID";
        public const string WEBRESULTVALUE_USERPICK2 = "USERPICK2ID";
        public const string WEBRESULTVALUE_USERPICK3 = "USERPICK3ID";
        public const string WEBRESULTVALUE_USERPICK4 = "USERPICK4ID";
        public const string WEBRESULTVALUE_USERPICK5 = "USERPICK5ID";
        public const string WEBRESULTVALUE_USERNUMBER1 = "USERNUMBER1";
        public const string WEBRESULTVALUE_USERNUMBER2 = "USERNUMBER2";
        public const string WEBRESULTVALUE_USERNUMBER3 = "USERNUMBER3";
        public const string WEBRESULTVALUE_USERNUMBER4 = "USERNUMBER4";
        public const string WEBRESULTVALUE_USERNUMBER5 = "USERNUMBER5";
        public const string WEBRESULTVALUE_USERTEXT1 = "USERTEXT1";
        public const string WEBRESULTVALUE_USERTEXT2 = "USERTEXT2";
        public const string WEBRESULTVALUE_USERTEXT3 = "USERTEXT3";
        public const string WEBRESULTVALUE_USERTEXT4 = "USERTEXT4";
        public const string WEBRESULTVALUE_USERTEXT5 = "USERTEXT5";
        public const string WEBRESULTVALUE_VENUE = "VENUEID";
        public const string WEBRESULTVALUE_VIDEOCOLOR = "VIDEOCOLORFORMATID";
        public const string WEBRESULTVALUE_VIDEOSTANDARD = "VIDEOSTANDARDID";
        public const string WEBRESULTVALUE_VOLUME = "VOLUME";
        public const string WEBRESULTVALUE_WATCHEDTO = "WATCHEDTO";
        public const string WEBRESULTVALUE_WIOTH = "WIDTH";
        /// <summary>
        /// The getters return the list objects themselves, so anything a caller adds or removes
        /// through a getter changes this object's contents directly.
        /// </summary>
        private List<CollectionItemImportProperty> listOfProperties;        
        private CategoryImportStyles categoryImportStyle;
        private List<CategoryImportObject> listOfCategories;
        private List<ArtistImportObject> listOfArtists;
        private List<ArtistImportObject> listOfActors;
        private List<ArtistImportObject> listOfDirectors;
        private List<LinkImportObject> listOfLinks;
        private List<ExtraItemImportObject> listOfExtraItems;
        private List<TrackImportObject> listOfTracks;
        /// <summary>
        /// Main picture; it stays null until a caller assigns one, and Dispose releases it along
        /// with the additional pictures.
        /// </summary>
        private Picture picture;
        private List<Picture> listOfAdditionalPictures;
        /// <summary>
        /// These options are stored for the caller's import logic; nothing in this class reads
        /// them.
        /// </summary>
        private bool overwriteFields;
        /// <summary>
        /// Starts as the text "None" after construction and is never compared inside this class.
        /// </summary>
        private string comparisonField;
        private bool createAsCopyItem;
        /// <summary>
        /// Holds -1 after construction until a caller assigns another value.
        /// </summary>
        private int collectionItemID;        
        /// <summary>
        /// Set once Dispose(bool) has run in either mode, so later calls return at once. It is
        /// protected so that overrides of Dispose(bool) can test it.
        /// </summary>
        protected bool disposed;
        public List<CollectionItemImportProperty> ListOfProperties
        {
            get { return listOfProperties; }
            set { listOfProperties = value; }
        }        
        public CategoryImportStyles CategoryImportStyle
        {
            get { return categoryImportStyle; }
            set { categoryImportStyle = value; }
        }
        public List<CategoryImportObject> ListOfCategories
        {
            get { return listOfCategories; }
            set { listOfCategories = value; }
        }
        public List<ArtistImportObject> ListOfArtists
        {
            get { return listOfArtists; }
            set { listOfArtists = value; }
        }
        //Used for RecordTypes having an Actor listing
        public List<ArtistImportObject> ListOfActors
        {
            get { return listOfActors; }
            set { listOfActors = value; }
        }
        //Used only for RecordTypes having a Director listing
        public List<ArtistImportObject> ListOfDirectors
        {
            get { return listOfDirectors; }
            set { listOfDirectors = value; }
        }        
        public List<LinkImportObject> ListOfLinks
        {
            get { return listOfLinks; }
            set { listOfLinks = value; }
        }
        public List<ExtraItemImportObject> ListOfExtraItems
        {
            get { return listOfExtraItems; }
            set { listOfExtraItems = value; }
        }
        public List<TrackImportObject> ListOfTracks
        {
            get { return listOfTracks; }
            set { listOfTracks = value; }
        }
        public Picture Picture
        {
            get { return picture; }
            set { picture = value; }
        }
        public List<Picture> ListOfAdditionalPictures
        {
            get { return listOfAdditionalPictures; }
            set { listOfAdditionalPictures = value; }
        }
        public bool OverwriteFields
        {
            get { return overwriteFields; }
            set { overwriteFields = value; }
        }
        public string ComparisonField
        {
            get { return comparisonField; }
            set { comparisonField = value; }
        }
        public bool CreateAsCopyItem
        {
            get { return createAsCopyItem; }
            set { createAsCopyItem = value; }
        }
        public int CollectionItemID
        {
            get { return collectionItemID; }
            set { collectionItemID = value; }
        }
        /// <summary>
        /// Creates every list empty so the getters and the lookup and track methods work on a fresh
        /// object without null checks. The picture stays null.
        /// </summary>
        public CollectionItemImportObject()
        {
            listOfProperties = new List<CollectionItemImportProperty>();            
            listOfCategories = new List<CategoryImportObject>();
            listOfArtists = new List<ArtistImportObject>();
            listOfActors = new List<ArtistImportObject>();
            listOfDirectors = new List<ArtistImportObject>();
            listOfLinks = new List<LinkImportObject>();
            // Goes through the property setter instead of the field, which has the same effect of
            // storing a new empty list.
            ListOfExtraItems = new List<ExtraItemImportObject>();
            listOfTracks = new List<TrackImportObject>();
            listOfAdditionalPictures = new List<Picture>();
            collectionItemID = -1;
            comparisonField = "None";
        }             
        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose suppresses finalization. It
        /// passes false so the managed Picture objects, which may already have been finalized, are
        /// not touched.
        /// </summary>
        ~CollectionItemImportObject()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The shared dispose step. With isDisposing true it disposes the main picture and then
        /// each additional picture in list order; with false it only marks the object as disposed.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (disposed)
                return;
            if (isDisposing)
            {                
                if (picture != null)
                    picture.Dispose();
                // Guards against a caller having replaced the list with null through
                // ListOfAdditionalPictures; individual null entries in the list are not checked.
                if (listOfAdditionalPictures != null)
                {
                    foreach (Picture p in listOfAdditionalPictures)
                        p.Dispose();                    
                }
            }
            disposed = true;
        }
        #region "List of Properties Methods"
        /// <summary>
        /// Throws the ArgumentNullException returned by Log.ArgumentNullException for "property"
        /// when the property is null or its Name or Value is null or empty. Unlike Add(string,
        /// string), an empty value is an error here rather than being skipped. No duplicate check
        /// is made, so a second property with the same name is appended.
        /// </summary>
        public void Add(CollectionItemImportProperty property)
        {
            if (property == null)
            {
                ArgumentNullException e =
                    Log.ArgumentNullException(GetType(), MethodInfo.GetCurrentMethod(), "property");
                throw e;
            }
            // An empty Value is reported with the same parameter name "property" as a null
            // argument, so the exception alone does not tell the two cases apart.
            if (string.IsNullOrEmpty(property.Name) || string.IsNullOrEmpty(property.Value))
            {
                ArgumentNullException e =
                    Log.ArgumentNullException(GetType(), MethodInfo.GetCurrentMethod(), "property");
                throw e;
            }
            listOfProperties.Add(property);
        }
        /// <summary>
        /// A null or empty name throws, but a null or empty value returns quietly without adding
        /// anything, so blank lookup results never become properties. Example: Add("TITLE", "")
        /// leaves the list unchanged, while Add("TITLE", "X") appends one entry.
        /// </summary>
        public void Add(string name, string value)
        {
            if (string.IsNullOrEmpty(name))
            {
                ArgumentNullException e =
                    Log.ArgumentNullException(GetType(), MethodInfo.GetCurrentMethod(), "name");
                throw e;
            }
            if (string.IsNullOrEmpty(value))
                return;
            CollectionItemImportProperty p = new CollectionItemImportProperty(name, value);
            listOfProperties.Add(p);
        }        
        /// <summary>
        /// Uses string ==, which compares ordinally and is case-sensitive, so "title" does not find
        /// "TITLE". A null name matches only a property whose Name is null.
        /// </summary>
        public bool DoesPropertyExist(string name)
        {
            foreach (CollectionItemImportProperty p in listOfProperties)
            {
                if (p.Name == name)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the first property with exactly that name, or null if there is none. Because Add
        /// allows duplicates, later properties with the same name are never returned here.
        /// </summary>
        public CollectionItemImportProperty GetPropertyByName(string name)
        {
            foreach (CollectionItemImportProperty p in listOfProperties)
            {
                if (p.Name == name)
                    return p;
            }
            return null;
        }
        /// <summary>
        /// Does nothing when the name is absent, so it never creates a property. When several
        /// properties share the name, the loop updates every one of them, not just the first. The
        /// value is not checked, so null or empty values that Add would reject or skip can be set
        /// here.
        /// </summary>
        public void SetPropertyByName(string name, string value)
        {
            if (DoesPropertyExist(name) == false)
                return;
            foreach (CollectionItemImportProperty p in listOfProperties)
            {
                if (p.Name == name)
                {
                    p.Value = value;
                }
            }
        }
        #endregion
        #region "List of Artists Methods"
        /// <summary>
        /// Strips periods, commas and spaces from the candidate and from each stored artist name in
        /// ListOfArtists and compares the results exactly, including case. Example: "A. B, C"
        /// becomes "ABC", so it is refused if a stored name also reduces to "ABC". Only
        /// ListOfArtists is searched; the actor and director lists are not consulted. A null name
        /// throws NullReferenceException at the first Replace.
        /// </summary>
        public bool CanAddArtist(string name)
        {
            name = name.Replace(".", string.Empty);
            name = name.Replace(",", string.Empty);
            name = name.Replace(" ", string.Empty);
            // An empty artist list always yields true.
            foreach (ArtistImportObject a in listOfArtists)
            {
                if (name == a.Name.Replace(".", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty))
                    return false;
            }
            return true;
        }
        #endregion
        #region "List of Categories Methods"
        /// <summary>
        /// Returns false only for the empty string. A null argument is not equal to string.Empty,
        /// so it yields true, and a string made only of spaces also yields true.
        /// </summary>
        public bool CanAddCategory(string category)
        {
            if (category != string.Empty)
                return true;
            return false;
        }
        #endregion
        #region "Track Methods"
        /// <summary>
        /// True as soon as any track has a DiscNumber above 1, and false for an empty track list.
        /// Example: disc numbers 1, 1, 2 give true, while 1, 1, 1 give false.
        /// </summary>
        public bool HasMultipleDiscs()
        {
            //If the disc number property didn't exist as part of the import the value of Disc Number
            //property for each track will be '1'. In this case we don't have multiple discs.
            if (listOfTracks.Count < 1)
                return false;
            bool isMultipleDiscs = false;
            foreach (TrackImportObject t in listOfTracks)
            {
                // The loop stops at the first track with a higher disc number, so the order of the
                // tracks does not change the result.
                if (t.DiscNumber > 1)
                {
                    isMultipleDiscs = true;
                    break;
                }
            }
            return isMultipleDiscs;
        }

        /// <summary>
        /// Returns the highest DiscNumber found, never less than 1, and returns 1 for an empty
        /// track list. This is the largest disc number, not the number of distinct discs. Example:
        /// disc numbers 1 and 3 give 3, and tracks whose disc numbers are all 0 or negative give 1.
        /// </summary>
        public int GetCountOfDiscs()
        {
            if (listOfTracks.Count < 1)
                return 1;
            //Get the highest disc number in the list
            int discCount = 1;            
            foreach (TrackImportObject t in listOfTracks)
            {
                if (t.DiscNumber > discCount)
                    discCount = t.DiscNumber;
            }
            return discCount;
        }

        #endregion  
    }
}
