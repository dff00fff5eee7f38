/*
 * Queries a Z39.50 catalogue server through the ZOOM client and turns the MARC records it returns,
 * read in their XML form, into search results. SearchForListOfItems builds a title or author PQF
 * query and runs it. It then hands the result set to GetListOfResultsFromSearch, which keeps
 * records that have both a title and an ISBN, up to the search's maximum. SearchForItemDetails
 * builds an ISBN, LCCN or LCC query from the current term, and GetListOfDetailsFromItem reads
 * every wanted field of the first record into the current item result. Both paths use the
 * connection settings read once in the constructor, check the search's cancel flag between steps,
 * and turn any exception into error lines on the search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VBZOOMC;
using System.Xml;

namespace LE
{
    /// <summary>
    /// NameOfSource, searchTerm and the ERROR_ message constants used below are inherited, since
    /// this class declares none of them.
    /// </summary>
    public class Z3950WebSource : WebSource
    {
        /// <summary>
        /// Option names passed to ZoomConnection.SetOption: one selects databaseName on the server,
        /// another asks for USmarc records, which the parsers below read through each record's
        /// XML form, and the last two pass the source's password and timeout in seconds.
        /// </summary>
        private const string    TEXT_DATABASEOPTION = "databaseName";
        private const string    TEXT_SYNTAXOPTION = "preferredRecordSyntax";
        private const string    TEXT_PASSWORDOPTION = "password";
        private const string    TEXT_TIMEOUTOPTION = "timeout";

        private const string    TEXT_SYNTAXOPTIONVALUE = "USmarc";

        private const string TEXT_ATTRIBUTEFORISBN = "@attr 1=7 \"@VALUE\"";

        private const string TEXT_ATTRIBUTEFORLCCN = "@attr 1=9 \"@VALUE\"";

        private const string TEXT_ATTRIBUTEFORLCC = "@attr 1=16 \"@VALUE\"";
        private const string TEXT_ATTRIBUTEFORTITLE = "@attr 1=4 \"@VALUE\"";
        private const string TEXT_ATTRIBUTEFORAUTHOR = "@attr 1=1002 \"@VALUE\"";

        //Item field MARC codes
        private const string    MARC_DATAFIELD          = "datafield";
        /// <summary>
        /// Each datafield element carries its field number in the tag attribute, and its subfield
        /// children are matched on their first attribute against the subfield codes below.
        /// </summary>
        private const string    MARC_TAG                = "tag";

        /// <summary>
        /// Field numbers and subfield codes are compared as strings, so the leading zeros in 020,
        /// 010, 082 and 050 must stay.
        /// </summary>
        private const string    MARC_TITLE              = "245";
        private const string    MARC_TITLESUBCODE       = "a";
        private const string    MARC_TITLESUBCODE2      = "b";

        private const string    MARC_ISBN               = "020";
        private const string    MARC_ISBNSUBCODE        = "a";

        private const string    MARC_LCCN               = "010";
        private const string    MARC_LCCNSUBCODE        = "a";

        /// <summary>
        /// Two author fields: the list search prefers 100 over 700, and the details search offers
        /// both, 100 first.
        /// </summary>
        private const string    MARC_AUTHOR             = "700";
        private const string    MARC_AUTHORCODE         = "a";

        private const string    MARC_AUTHOR2            = "100";
        private const string    MARC_AUTHORCODE2        = "a";

        private const string    MARC_DEWEY              = "082";
        private const string    MARC_DEWEYSUBCODE       = "a";

        private const string    MARC_EDITION            = "250";
        private const string    MARC_EDITIONSUBCODE     = "a";
        private const string    MARC_1STEDITION         = "\\dst";
        private const string    MARC_2NDEDITION         = "\\dnd";
        private const string    MARC_3RDEDITION         = "3rd";

        private const string    MARC_PAGES              = "300";
        private const string    MARC_PAGESSUBCODE       = "a";

        /// <summary>
        /// Date and publisher share field 260; every field is tested against every tag without
        /// else, so one 260 field fills both values.
        /// </summary>
        private const string    MARC_PUBLICATIONDATE        = "260";
        private const string    MARC_PUBLICATIONDATESUBCODE = "c";

        private const string    MARC_PUBLISHER          = "260";
        private const string    MARC_PUBLISHERSUBCODE   = "b";

        private const string    MARC_LCC                = "050";
        private const string    MARC_LCCSUBCODE         = "a";

        /// <summary>
        /// Each 856 field becomes one link, with subfield 3 as its description and subfield u as
        /// its address.
        /// </summary>
        private const string    MARC_WEBLINK            = "856";
        private const string    MARC_WEBLINKSUBCODE1    = "3";
        private const string    MARC_WEBLINKSUBCODE2    = "u";

        /// <summary>
        /// Subfield a of a 650 field is the subject; the others are tried for the genre in the
        /// listed order, v first, then b, c, d, e, x, y and z, and the first non-empty one wins.
        /// </summary>
        private const string    MARC_SUBJECT            = "650";
        private const string    MARC_SUBJECTSUBCODE1    = "a";
        private const string    MARC_SUBJECTSUBCODE2    = "v";
        private const string    MARC_SUBJECTSUBCODE3    = "b";
        private const string    MARC_SUBJECTSUBCODE4    = "c";
        private const string    MARC_SUBJECTSUBCODE5    = "d";
        private const string    MARC_SUBJECTSUBCODE6    = "e";
        private const string    MARC_SUBJECTSUBCODE7    = "x";
        private const string    MARC_SUBJECTSUBCODE8    = "y";
        private const string    MARC_SUBJECTSUBCODE9    = "z";

        protected const string  ERROR_GENERALERROR      = "General Error:";
        
        /// <summary>
        /// Copied from the configuration record once, so later changes to that record are not seen
        /// by this source.
        /// </summary>
        private string      host;
        private int         port;
        private string      databaseName;
        private string      password;
        private int         timeout;

        //Constructor
        public Z3950WebSource(WebSource webSource)
        {
            // The field names must match those of the configuration record; port and timeout are
            // read as numbers.
            host = webSource.GetFieldAsString("Host");
            port = webSource.GetFieldAsInt("Port");
            databaseName = webSource.GetFieldAsString("DatabaseName");
            password = webSource.GetFieldAsString("Password");
            timeout = webSource.GetFieldAsInt("Timeout");
        }

        //Z3950 Search Methods
        public override void SearchForListOfItems(WebSearch webSearch)
        {
            // Errors from an earlier run are cleared first, so afterwards the list holds only this
            // search's errors.
            webSearch.ListOfErrors.Clear();

            ZoomResultSet Resultset = null;
            try
            {
                //Create zoom factory
                ZoomFactoryClass ZOOMFactory = new ZoomFactoryClass();

                //Create zoom connection and apply optional parameters
                ZoomConnection zConn = CreateZoomConnection(ZOOMFactory);

                //create search query
                object searchTerm = GetSearchForItemsRequest(webSearch);
                // The query string is parsed as Prefix Query Format.
                object queryType = ZOOMFactory.Z_PQF;
                ZoomQuery zQuery = ZOOMFactory.CreateZoomQuery(ref searchTerm, ref queryType);

                //search for product
                object obj = zQuery;
                // A cancel set while Search runs is only noticed after it returns; the result set
                // is then left unread.
                Resultset = zConn.Search(ref obj);

                //get results
                if (!webSearch.IsCancelled)
                    GetListOfResultsFromSearch(Resultset, webSearch);
            }
            catch (Exception exc)
            {
                // Any exception, from connecting through parsing, adds two lines: the source name,
                // then the server's message when a result set exists and has one, or else the
                // exception text. Results already added before the failure stay in the list.
                webSearch.ListOfErrors.Add(NameOfSource + ":");
                if (Resultset != null && Resultset.ErrorMessage != null)
                    webSearch.ListOfErrors.Add(Resultset.ErrorMessage.ToString());
                else
                    webSearch.ListOfErrors.Add("General Error: " + exc.Message);
            }
        }

        /// <summary>
        /// Creates the connection to the source's host and port, and sets its options before any
        /// query runs, so the database, record syntax, password and timeout apply to the search. A
        /// timeout of 0, as the listed sources have, keeps the client's own.
        /// </summary>
        private ZoomConnection CreateZoomConnection(ZoomFactoryClass ZOOMFactory)
        {
            // The ZOOM methods take their arguments by ref as object, so every value is boxed
            // into a local first.
            object hostDetails = host;
            object portDetails = port;
            object databaseOptionKey = TEXT_DATABASEOPTION;
            object dataBaseOptionValue = databaseName;
            object syntaxOptionKey = TEXT_SYNTAXOPTION;
            object syntaxOptionValue = TEXT_SYNTAXOPTIONVALUE;
            object passwordOptionKey = TEXT_PASSWORDOPTION;
            object passwordOptionValue = password;
            object timeoutOptionKey = TEXT_TIMEOUTOPTION;
            object timeoutOptionValue = timeout;

            ZoomConnection zConn = ZOOMFactory.CreateZoomConnection(ref hostDetails, ref portDetails);
            zConn.SetOption(ref databaseOptionKey, ref dataBaseOptionValue);
            zConn.SetOption(ref syntaxOptionKey, ref syntaxOptionValue);
            zConn.SetOption(ref passwordOptionKey, ref passwordOptionValue);
            if (timeout > 0)
                zConn.SetOption(ref timeoutOptionKey, ref timeoutOptionValue);
            return zConn;
        }

        /// <summary>
        /// For PRINT media, an Artist search uses the author template and a Title search the title
        /// template; any other media or search type leaves the rule empty, so the returned query is
        /// an empty string.
        /// </summary>
        private string GetSearchForItemsRequest(WebSearch webSearch)
        {
            string searchRulename = string.Empty;

            if (webSearch.MediaType.Name == "PRINT")
            {
                if (webSearch.SearchType == WebSearch.SearchTypes.Artist)
                    searchRulename = TEXT_ATTRIBUTEFORAUTHOR;
                if (webSearch.SearchType == WebSearch.SearchTypes.Title)
                    searchRulename = TEXT_ATTRIBUTEFORTITLE;
            }

            return GetQueryForRule(searchRulename);
        }

        /// <summary>
        /// Puts the current term into a query template, with backslashes and double quotes escaped
        /// so that the term stays one quoted PQF term.
        /// </summary>
        private string GetQueryForRule(string searchRulename)
        {
            return searchRulename.Replace("@VALUE", searchTerm.Replace("\\", "\\\\").Replace("\"", "\\\""));
        }

        /// <summary>
        /// Reads records from the start of the result set, one XML document per record, and adds
        /// one list result per usable record.
        /// </summary>
        private void GetListOfResultsFromSearch(ZoomResultSet result, WebSearch webSearch)
        {
            int currentMaxNoOfResults = webSearch.MaxNoOfResultsPerSearch;
            // The count is capped by the per-search maximum: with a maximum of 20, 7 hits give 7
            // reads and 50 hits give 20.
            int totalResults = Convert.ToInt32(result.GetSize());

            if (totalResults < currentMaxNoOfResults)
                currentMaxNoOfResults = totalResults;

            for (int i = 0; i < currentMaxNoOfResults; i++)
            {
                // Checked before each record, so a cancel stops at the next record and keeps those
                // already added.
                if (webSearch.IsCancelled)
                    return;

                object obj = i;
                ZoomRecord rec = result.GetRecord(ref obj);
                // The record's XML text is loaded into a fresh document and searched for datafield
                // elements at any depth.
                object xmlResult = rec.XMLData.xml;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlResult.ToString());

                XmlNodeList dataFields = doc.GetElementsByTagName(MARC_DATAFIELD);

                //loop through the marc fields
                string titleValue = string.Empty;
                string ISBNValue = string.Empty;
                string authorValue = string.Empty;

                // Title and ISBN keep the value of the last matching field, so of two 020 fields
                // the second ISBN wins.
                for (int j = 0; j < dataFields.Count; j++)
                {
                    if (dataFields[j].Attributes[MARC_TAG].Value == MARC_TITLE)
                        titleValue = GetValueForChildNode(dataFields[j], MARC_TITLESUBCODE);
                    if (dataFields[j].Attributes[MARC_TAG].Value == MARC_ISBN)
                        ISBNValue = GetValueForChildNode(dataFields[j], MARC_ISBNSUBCODE);
                    // A 100 field always overwrites the author, while a 700 field is used only
                    // while the author is still empty. Tags in the order 700, 100 give the 100
                    // name; with only 700 fields, the first one with a subfield a is kept.
                    if (dataFields[j].Attributes[MARC_TAG].Value == MARC_AUTHOR2)
                        authorValue = GetValueForChildNode(dataFields[j], MARC_AUTHORCODE2);
                    if (authorValue == string.Empty)
                    {
                        if (dataFields[j].Attributes[MARC_TAG].Value == MARC_AUTHOR)
                            authorValue = GetValueForChildNode(dataFields[j], MARC_AUTHORCODE);
                    }
                }

                //format the various fields
                titleValue = GetFormattedTitle(titleValue);
                ISBNValue = GetFormattedISBN(ISBNValue);
                authorValue = GetFormattedAuthorName(authorValue);

                //add to the list of results
                if (titleValue != string.Empty && ISBNValue != string.Empty)
                {
                    // Only records with both a formatted title and an ISBN become results; the
                    // author may be empty. Skipped records still count toward the cap, so fewer
                    // rows than the maximum can come back even when the server has more hits.
                    WebSearchListResult wsResult = new WebSearchListResult(ISBNValue, titleValue, authorValue, this.NameOfSource);
                    webSearch.ListOfSearchResults.Add(wsResult);
                }
            }
        }

        /// <summary>
        /// Returns the inner XML of the first child whose first attribute equals the subfield code,
        /// or an empty string if none matches. Every child must carry an attribute, and a failure
        /// here is caught by the calling search method. InnerXml keeps markup escaping, so a
        /// subfield holding A &amp; B comes back as A &amp;amp; B.
        /// </summary>
        private string GetValueForChildNode(XmlNode node, string subCode)
        {
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                if (node.ChildNodes[i].Attributes[0].Value == subCode)
                {
                    return node.ChildNodes[i].InnerXml.ToString();
                }
            }

            return string.Empty;
        }

        public override void SearchForItemDetails(WebSearch webSearch)
        {
            // Errors are cleared and the cancel flag checked before any connection is made.
            webSearch.ListOfErrors.Clear();

            if (webSearch.IsCancelled)
                return;

            ZoomResultSet Resultset = null;
            try
            {
                //Create zoom factory
                ZoomFactoryClass ZOOMFactory = new ZoomFactoryClass();

                //Create zoom connection and apply optional parameters
                ZoomConnection zConn = CreateZoomConnection(ZOOMFactory);

                //create search query
                object searchTerm = GetSearchForDetailsRequest(webSearch);
                object queryType = ZOOMFactory.Z_PQF;
                ZoomQuery zQuery = ZOOMFactory.CreateZoomQuery(ref searchTerm, ref queryType);

                //search for product
                object obj = zQuery;
                Resultset = zConn.Search(ref obj);

                //get results
                if (!webSearch.IsCancelled)
                    GetListOfDetailsFromItem(Resultset, webSearch);
            }
            catch (Exception exc)
            {
                // Errors go both to the search and to the current term's result list, so they
                // appear beside that term as well as in the search-wide list.
                string errorText = NameOfSource + ":";
                webSearch.ListOfErrors.Add(errorText);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorText);
                
                if (Resultset != null && Resultset.ErrorMessage != null)
                {
                    errorText = Resultset.ErrorMessage.ToString();
                    webSearch.ListOfErrors.Add(errorText);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorText);
                }
                else
                {
                    errorText = "General Error: " + exc.Message;
                    webSearch.ListOfErrors.Add(errorText);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorText);
                }
            }
        }

        /// <summary>
        /// Chooses the index from the shape of the term: a valid ISBN-10 or ISBN-13 uses the ISBN
        /// template, any other whole number the LCCN template, and anything else the LCC template.
        /// ISBN is tested first, so a ten-digit term that passes the ISBN check is never sent as an
        /// LCCN.
        /// </summary>
        private string GetSearchForDetailsRequest(WebSearch webSearch)
        {
            string searchRulename = TEXT_ATTRIBUTEFORISBN;
            if (Helper.IsValidISBN10(searchTerm) || Helper.IsValidISBN13(searchTerm))
                searchRulename = TEXT_ATTRIBUTEFORISBN;
            else if (Helper.IsValidInt(searchTerm))
                searchRulename = TEXT_ATTRIBUTEFORLCCN;
            else
                searchRulename = TEXT_ATTRIBUTEFORLCC;

            return GetQueryForRule(searchRulename);
        }

        /// <summary>
        /// Fills the item result at IndexOfCurrentSearchTerm from the first record only; any
        /// further hits are ignored.
        /// </summary>
        private void GetListOfDetailsFromItem(ZoomResultSet result, WebSearch webSearch)
        {
            if (webSearch.IsCancelled)
                return;

            int totalResults = Convert.ToInt32(result.GetSize());
            // An empty result set adds the source name and the no-data message to the current
            // term's errors and stores nothing.
            if (totalResults < 1)
            {
                string errorText = NameOfSource + ":";
                string message = ERROR_NODATAFORITEM;
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorText);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(message);
            }
            else
            {
                object obj = 0;
                ZoomRecord rec = result.GetRecord(ref obj);
                object xmlResult = rec.XMLData.xml;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlResult.ToString());

                XmlNodeList dataFields = doc.GetElementsByTagName(MARC_DATAFIELD);
                
                //loop through the marc fields
                string titleValue = string.Empty;
                string subTitleValue = string.Empty;
                string ISBNValue = string.Empty;
                string LCCNValue = string.Empty;
                string authorValue = string.Empty;
                string author2Value = string.Empty;
                string deweyValue = string.Empty;
                string editionValue = string.Empty;
                string pagesValue = string.Empty;
                string publicationDateValue = string.Empty;
                string publisherValue = string.Empty;
                string LCCValue = string.Empty;

                // Links and subject categories collect every matching field, while each
                // single-value field below keeps its last matching field.
                List<WebSearchLink> listOfLinks = new List<WebSearchLink>();
                StringList listOfLOCCategories = new StringList();
                for (int i = 0; i < dataFields.Count; i++)
                {
                    // Title and subtitle come from subfields a and b of the same 245 field.
                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_TITLE)
                        titleValue = GetValueForChildNode(dataFields[i], MARC_TITLESUBCODE);

                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_TITLE)
                        subTitleValue = GetValueForChildNode(dataFields[i], MARC_TITLESUBCODE2);

                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_ISBN)
                        ISBNValue = GetValueForChildNode(dataFields[i], MARC_ISBNSUBCODE);

                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_LCCN)
                        LCCNValue = GetValueForChildNode(dataFields[i], MARC_LCCNSUBCODE);

                    // The two author fields are kept apart so each can be offered as an artist
                    // below.
                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_AUTHOR2)
                        author2Value = GetValueForChildNode(dataFields[i], MARC_AUTHORCODE2);
                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_AUTHOR)
                        authorValue = GetValueForChildNode(dataFields[i], MARC_AUTHORCODE);

                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_DEWEY)
                        deweyValue = GetValueForChildNode(dataFields[i], MARC_DEWEYSUBCODE);

                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_EDITION)
                        editionValue = GetValueForChildNode(dataFields[i], MARC_EDITIONSUBCODE);

                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_PAGES)
                        pagesValue = GetValueForChildNode(dataFields[i], MARC_PAGESSUBCODE);

                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_PUBLICATIONDATE)
                        publicationDateValue = GetValueForChildNode(dataFields[i], MARC_PUBLICATIONDATESUBCODE);

                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_PUBLISHER)
                        publisherValue = GetValueForChildNode(dataFields[i], MARC_PUBLISHERSUBCODE);

                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_LCC)
                        LCCValue = GetValueForChildNode(dataFields[i], MARC_LCCSUBCODE);

                    // A link field without subfield 3 or u still produces a link, with an empty
                    // description or address.
                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_WEBLINK)
                    {
                        string description = GetValueForChildNode(dataFields[i], MARC_WEBLINKSUBCODE1);
                        string URL = GetValueForChildNode(dataFields[i], MARC_WEBLINKSUBCODE2);
                        WebSearchLink weblink = new WebSearchLink(description, URL);
                        listOfLinks.Add(weblink);
                    }
                    // Both parts pass through GetFormattedCategory, which drops periods and
                    // commas, so the single comma joining them separates genre from subject.
                    // Subfields a Cooking. and v Juvenile literature. give Juvenile
                    // literature,Cooking.
                    if (dataFields[i].Attributes[MARC_TAG].Value == MARC_SUBJECT)
                    {
                        string genre = GetFormattedCategory(GetValueForChildNode(dataFields[i], MARC_SUBJECTSUBCODE2));
                        string subject = GetFormattedCategory(GetValueForChildNode(dataFields[i], MARC_SUBJECTSUBCODE1));

                        if (genre == string.Empty)
                            genre = GetFormattedCategory(GetValueForChildNode(dataFields[i], MARC_SUBJECTSUBCODE3));
                        if (genre == string.Empty)
                            genre = GetFormattedCategory(GetValueForChildNode(dataFields[i], MARC_SUBJECTSUBCODE4));
                        if (genre == string.Empty)
                            genre = GetFormattedCategory(GetValueForChildNode(dataFields[i], MARC_SUBJECTSUBCODE5));
                        if (genre == string.Empty)
                            genre = GetFormattedCategory(GetValueForChildNode(dataFields[i], MARC_SUBJECTSUBCODE6));
                        if (genre == string.Empty)
                            genre = GetFormattedCategory(GetValueForChildNode(dataFields[i], MARC_SUBJECTSUBCODE7));
                        if (genre == string.Empty)
                            genre = GetFormattedCategory(GetValueForChildNode(dataFields[i], MARC_SUBJECTSUBCODE8));
                        if (genre == string.Empty)
                            genre = GetFormattedCategory(GetValueForChildNode(dataFields[i], MARC_SUBJECTSUBCODE9));

                        // A field whose genre or subject is empty or whitespace adds no category.
                        if (genre.Trim() != string.Empty && subject.Trim() != string.Empty)
                            listOfLOCCategories.Add(genre + "," + subject);
                    }
                }

                //format the various fields
                if (GetFormattedTitle(titleValue).Trim() == string.Empty)
                {
                    // A record whose formatted title is empty or whitespace counts as no data: the
                    // source name and the message go to the current term's errors, and the item is
                    // left unchanged.
                    string errorText = NameOfSource + ":";
                    string message = ERROR_NODATAFORITEM;
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorText);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(message);
                }
                else if (webSearch.MediaType.Name == "PRINT" && GetFormattedISBN(ISBNValue).Trim() == string.Empty)
                {
                    string errorText = NameOfSource + ":";
                    string message = ERROR_NOISBNFORITEM;
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorText);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(message);
                }
                else
                {
                    //add fields to the foudn list item
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DisplayName = GetFormattedTitle(titleValue);
                    // The formatted title becomes both the item's display name and its TITLE
                    // field; these two are set for every media type.
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("TITLE", GetFormattedTitle(titleValue));

                    // The remaining fields are stored only for PRINT media. Add is called once per
                    // value, so ARTIST and LOCCATEGORY can hold several entries.
                    if (webSearch.MediaType.Name == "PRINT")
                    {
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUBTITLE", GetFormattedTitle(subTitleValue));
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ISBN", GetFormattedISBN(ISBNValue));
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("LCCN", GetFormattedLCCN(LCCNValue));

                        // The 100 author is offered before the 700 author, and CanAddArtist
                        // decides for each formatted name whether it is added.
                        string authorName = GetFormattedAuthorName(author2Value);
                        if (webSearch.CanAddArtist(authorName))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", authorName);
                        authorName = GetFormattedAuthorName(authorValue);
                        if (webSearch.CanAddArtist(authorName))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", authorName);

                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEWEY", GetFormattedDeweyCode(deweyValue));
                        // The LCC value is stored as read, with no formatting.
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("LCC", LCCValue);

                        // The edition is formatted by the search object and added only when
                        // non-empty, unlike the other fields here, which are added even when
                        // empty.
                        editionValue = webSearch.GetFormattedEdition(editionValue);
                        if (editionValue != string.Empty)
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("EDITION", editionValue);

                        //unify the nOOfPagesValue so only the number is displayed - format 150 pages, will be converted to just 150
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("NOOFPAGES", GetFormattedPages(pagesValue));
                        // The page and date formatters return an empty string when the text does
                        // not reduce to a whole number, so such records store empty values.
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", GetFormattedPublicationDate(publicationDateValue));
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", GetFormattedPublisher(publisherValue));
                        foreach (string value in listOfLOCCategories)
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("LOCCATEGORY", value);

                        // Links are appended to the item's Links collection rather than stored as
                        // fields.
                        foreach (WebSearchLink link in listOfLinks)
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(link);
                    }
                }
            }
        }

        /// <summary>
        /// Trims the text, then removes a leading [ and a trailing ], : and / in that fixed order,
        /// so a title ending in a slash loses it. An empty input returns at once.
        /// </summary>
        private string GetFormattedTitle(string title)
        {
            if (title == string.Empty)
                return string.Empty;

            title = title.Trim();
            title = Helper.StripCharacterFromStart(title, "[");
            title = Helper.StripCharacterFromEnd(title, "]");
            title = Helper.StripCharacterFromEnd(title, ":");
            title = Helper.StripCharacterFromEnd(title, "/");
            return title;
        }

        private string GetFormattedISBN(string ISBN)
        {
            return Helper.StripCharacterAfterSpace(ISBN);
        }

        private string GetFormattedLCCN(string LCCN)
        {
            return LCCN.Trim();
        }
        
        /// <summary>
        /// An empty name returns at once; otherwise a trailing comma is removed before a trailing
        /// period, and Helper.SwapAuthorNameOrder then reorders the name, so Smith, Jane, loses its
        /// final comma before being reordered.
        /// </summary>
        private string GetFormattedAuthorName(string author)
        {
            if (author == string.Empty)
                return string.Empty;

            author = Helper.StripCharacterFromEnd(author, ",");
            author = Helper.StripCharacterFromEnd(author, ".");
            author = Helper.SwapAuthorNameOrder(author);
            return author;
        }

        /// <summary>
        /// Removes every slash, so 813/.54 becomes 813.54.
        /// </summary>
        private string GetFormattedDeweyCode(string dewey)
        {
            dewey = dewey.Replace("/", string.Empty);
            return dewey;
        }

        /// <summary>
        /// Keeps the text before the first space only if it parses as a whole number: 350 p. gives
        /// 350, while xii, 350 p. gives an empty string because xii, does not parse. Text with no
        /// space, even a bare number, also gives an empty string.
        /// </summary>
        private string GetFormattedPages(string pages)
        {
            int val = pages.IndexOf(" ");
            if (val != -1)
            {
                pages = pages.Substring(0, val);

                int pageNO;
                if(int.TryParse(pages, out pageNO))
                    return pageNO.ToString();

                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Removes every c and period, then requires a whole number: c1998. gives 1998, while 1998-
        /// or [1998] gives an empty string. Parsing and printing again also drops leading zeros.
        /// </summary>
        private string GetFormattedPublicationDate(string publicationDate)
        {
            publicationDate = publicationDate.Replace("c", string.Empty);
            publicationDate = publicationDate.Replace(".", string.Empty);

            int dateValue;
            if (int.TryParse(publicationDate, out dateValue))
                return (dateValue).ToString();

            return string.Empty;
        }

        /// <summary>
        /// Removes every period and comma anywhere in the text, so Example Press, Inc. gives
        /// Example Press Inc.
        /// </summary>
        private string GetFormattedPublisher(string publisher)
        {
            publisher = publisher.Replace(".", string.Empty);
            publisher = publisher.Replace(",", string.Empty);
            return publisher;
        }

        /// <summary>
        /// No comma survives in the result, so the comma added when genre and subject are joined
        /// stays the only separator.
        /// </summary>
        private string GetFormattedCategory(string category)
        {
            category = category.Replace(".", string.Empty);
            category = category.Replace(",", string.Empty);
            return category;
        }

        private string GetFormattedLCC(string LCC)
        {
            int val = LCC.IndexOf(".");
            if (val != -1)
                return LCC.Substring(0, val);

            return string.Empty;
        }
    }
}
