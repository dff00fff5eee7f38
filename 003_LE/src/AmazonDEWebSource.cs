/*
 * Looks up media items in the German catalogue's SOAP service in two stages: a paged keyword
 * search that fills WebSearch.ListOfSearchResults with short entries keyed by ISBN or UPC, and a
 * lookup of one chosen id that fills the matching entry of ListOfItemResults with full details.
 * Both public entry points open a signed HTTPS channel, build a request from the WebSearch (media
 * type, search type, current term), send it, and report failures as a source-name line followed by
 * one message. The search pages by using the inherited countOfRecursiveCalls both as the page
 * number and as the recursion counter. The detail pass checks the first returned item, then copies
 * its attributes, categories, cover image, links and, for music, a track list with running times
 * from MusicBrainz.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Web.Services;
using System.Data;

namespace LE
{
    /// <summary>
    /// german implementation of the AmazonWebSource
    /// </summary>
    public class AmazonDEWebSource : AmazonWebSource
    {
        /// <summary>
        /// Adds no state of its own; keys, catalogue names and the counters come from the base
        /// class.
        /// </summary>
        public AmazonDEWebSource()
            : base()
        {
        }

        /// <summary>
        /// Fetches one result page per call and calls itself for the next page. For example, with
        /// MaxNoOfResultsPerSearch 50 the limit is 50 / 10 = 5, so pages 1 to 5 are fetched if each
        /// returns items. With a maximum below 10, integer division gives 0, so only one page is
        /// fetched.
        /// </summary>
        public override void SearchForListOfItems(WebSearch webSearch)
        {
            // Declared outside the try so the catch block can still read any service error carried
            // by a response that arrived but could not be unpacked.
            LE.AmazonCA.ItemSearchResponse itemSearchResponse = null;
            LE.AmazonCA.Item[] items = null;

            // Errors from an earlier page or search are dropped, so the list only ever shows the
            // failure of the latest call.
            webSearch.ListOfErrors.Clear();

            try
            {
                //ws is not rest but soap
                System.ServiceModel.BasicHttpBinding awsBinding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
                // Transport security sends the SOAP request over HTTPS. The receive limit is
                // raised to its maximum so large result pages are not rejected by the binding's
                // default size limit.
                awsBinding.MaxReceivedMessageSize = Int32.MaxValue;

                LE.AmazonCA.AWSECommerceServicePortTypeClient xmlService = new LE.AmazonCA.AWSECommerceServicePortTypeClient(awsBinding, new System.ServiceModel.EndpointAddress("https://webservices.amazon.de/onca/soap?Service=AWSECommerceService"));
                // The behaviour signs each outgoing message with the inherited key pair; without
                // it the service refuses the request.
                xmlService.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));

                //get the request for items
                LE.AmazonCA.ItemSearch itemSearch = GetSearchForItemsRequest(webSearch);

                //make service request;
                itemSearchResponse = xmlService.ItemSearch(itemSearch);

                // Only the first Items block is read, since the request holds exactly one
                // ItemSearchRequest.
                items = itemSearchResponse.Items[0].Item;
            }
            catch (Exception exc)
            {
                // The source name goes in first so the reader can tell which source the following
                // message belongs to.
                webSearch.ListOfErrors.Add(NameOfSource + ":");
                // A service-side error carried in the response takes priority over the exception
                // text, and only its first message is shown.
                if (itemSearchResponse != null && itemSearchResponse.OperationRequest.Errors != null)
                    webSearch.ListOfErrors.Add(itemSearchResponse.OperationRequest.Errors[0].Message);
                else
                    webSearch.ListOfErrors.Add("General Error: " + exc.Message);

                // A failed page also ends paging, because the recursive call below is never
                // reached.
                return;
            }

            // An empty page ends the recursion here, so a search with fewer hits than the limit
            // stops at its last full page.
            if (items == null || items.Length < 1)
                return;

            // Results from every page are appended to the same list, so its length grows with each
            // recursive call.
            GetListOfResultsFromSearch(items, webSearch);

            if (!webSearch.IsCancelled)
            {
                // The counter is incremented before the limit check, and the next request reads it
                // as the page number, so page numbering and the stop condition stay in step.
                countOfRecursiveCalls++;
                if (countOfRecursiveCalls < webSearch.MaxNoOfResultsPerSearch / 10)
                    SearchForListOfItems(webSearch);
            }
        }

        /// <summary>
        /// returns a Request for ItemSearch with media-type specific search properties
        /// </summary>
        /// <param name="webSearch">reference to Websearch to get media-type and search-string</param>
        /// <returns>Itemsearch with a request for items of the media-type</returns>
        private LE.AmazonCA.ItemSearch GetSearchForItemsRequest(WebSearch webSearch)
        {
            try
            {
                //get catalog
                LE.AmazonCA.ItemSearchRequest request = new LE.AmazonCA.ItemSearchRequest();

                // Pages are 1-based while the counter starts at 0, so the first call asks for page
                // 1.
                request.ItemPage = (countOfRecursiveCalls + 1).ToString();


                // The media type name picks the catalogue and which request fields receive the
                // inherited searchTerm. A name other than PRINT, MOVIE or MUSIC leaves both unset.
                if (webSearch.MediaType.Name == "PRINT")
                {
                    request.SearchIndex = TEXT_CATALOGNAMEFORPRINT;

                    // Artist searches for print go to the Author field; a title search sets only
                    // Title.
                    if (webSearch.SearchType == WebSearch.SearchTypes.Artist)
                        request.Author = searchTerm;

                    if (webSearch.SearchType == WebSearch.SearchTypes.Title)
                        request.Title = searchTerm;
                }

                if (webSearch.MediaType.Name == "MOVIE")
                {
                    request.SearchIndex = TEXT_CATALOGNAMEFORVIDEO;

                    if (webSearch.SearchType == WebSearch.SearchTypes.Artist)
                    {
                        // Both flags may be set, which puts the same term into Actor and Director
                        // of one request.
                        if (webSearch.SearchByActor)
                            request.Actor = searchTerm;
                        if (webSearch.SearchByDirector)
                            request.Director = searchTerm;
                    }

                    if (webSearch.SearchType == WebSearch.SearchTypes.Title)
                        request.Title = searchTerm;
                }

                if (webSearch.MediaType.Name == "MUSIC")
                {
                    request.SearchIndex = TEXT_CATALOGNAMEFORMUSIC;

                    if (webSearch.SearchType == WebSearch.SearchTypes.Artist)
                    {
                        // Composer replaces Artist rather than adding to it, so a music search
                        // never filters on both.
                        if (webSearch.SearchByComposer)
                            request.Composer = searchTerm;
                        else
                            request.Artist = searchTerm;
                    }

                    if (webSearch.SearchType == WebSearch.SearchTypes.Title)
                        request.Title = searchTerm;
                }

                //result through Item-attributes
                request.ResponseGroup = new string[] { TEXT_MEDIUMRESULTS };

                // Wrapped in a one-element array, because the service takes a batch of requests
                // and SearchForListOfItems reads only the first result block.
                LE.AmazonCA.ItemSearchRequest[] requests = new LE.AmazonCA.ItemSearchRequest[] { request };
                LE.AmazonCA.ItemSearch itemSearch = new LE.AmazonCA.ItemSearch();
                // The subscription id goes on the outer ItemSearch, not on the inner request.
                itemSearch.SubscriptionId = TEXT_SUSCRIPTIONID;
                itemSearch.Request = requests;

                return itemSearch;
            }
            catch (Exception e)
            {
                // Builder errors go to the general error list only; the null returned is then
                // passed to the service call by the caller.
                webSearch.ListOfErrors.Add(NameOfSource + ":");
                webSearch.ListOfErrors.Add("General Error: " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// fills a list of WebSearchListResults with Items from the webservice response listofitems
        /// </summary>
        /// <param name="items">listofitems from response</param>
        /// <param name="webSearch">reference to Websearch for appening results to listofwebsearchlistresults</param>
        private void GetListOfResultsFromSearch(LE.AmazonCA.Item[] items, WebSearch webSearch)
        {
            // Turns raw items into short list entries, dropping any item that cannot later be
            // looked up by id.
            LE.AmazonCA.Item item;
            for (int i = 0; i < items.Length; i++)
            {
                // Items are skipped when null, when they lack a title, or when they lack the id
                // the detail lookup uses: ISBN for print, UPC for movies and music. The "continue"
                // for a missing id comes before the supplement is filled, so rejected items cost
                // no further work.
                item = items[i];

                //skip item if title is lacking
                if (item == null || item.ItemAttributes.Title == null) continue;

                //supplement
                string supplement = string.Empty;

                //additional check for media type
                if (webSearch.MediaType.Name == "PRINT" && item.ItemAttributes.ISBN == null) continue;
                //author
                if (webSearch.MediaType.Name == "PRINT")
                {
                    // Only the first author is shown as the supplement, even when several are
                    // listed.
                    if (item.ItemAttributes.Author != null && item.ItemAttributes.Author.Length > 0) supplement = item.ItemAttributes.Author[0];
                }

                //additional check for media type
                if (webSearch.MediaType.Name == "MOVIE" && item.ItemAttributes.UPC == null) continue;

                //actor,director,releasedate
                if (webSearch.MediaType.Name == "MOVIE")
                {
                    // A director is preferred; the first actor is used only when no director is
                    // listed.
                    if (item.ItemAttributes.Director != null && item.ItemAttributes.Director.Length > 0) supplement = item.ItemAttributes.Director[0];
                    else if (item.ItemAttributes.Actor != null && item.ItemAttributes.Actor.Length > 0) supplement = item.ItemAttributes.Actor[0];
                }

                //additional check for media type
                if (webSearch.MediaType.Name == "MUSIC" && item.ItemAttributes.UPC == null) continue;

                //artist,publisher,releasedate
                if (webSearch.MediaType.Name == "MUSIC")
                {
                    // The first artist is used; for music items with no artist the supplement
                    // stays empty.
                    if (item.ItemAttributes.Artist != null && item.ItemAttributes.Artist.Length > 0) supplement = item.ItemAttributes.Artist[0];
                }

                //add result
                WebSearchListResult singleResult = null;

                //abbreviate title show max 45 chars
                string title = item.ItemAttributes.Title;
                // Long titles are cut to at most 45 characters for the list display; the full
                // title is only stored by the detail lookup.
                title = Helper.GetTrimmedString(title, 45, true);

                //construct listresult
                if (webSearch.MediaType.Name == "PRINT")
                    singleResult = new WebSearchListResult(item.ItemAttributes.ISBN, title, supplement, NameOfSource);
                // The id stored here is what GetItemLookupRequest later sends as ItemId, so it
                // must match the IdType used there (ISBN for print, UPC otherwise).
                if (webSearch.MediaType.Name == "MOVIE")
                    singleResult = new WebSearchListResult(item.ItemAttributes.UPC, title, supplement, NameOfSource);
                if (webSearch.MediaType.Name == "MUSIC")
                    singleResult = new WebSearchListResult(item.ItemAttributes.UPC, title, supplement, NameOfSource);

                // Entries are appended in service order, with no check for duplicates across
                // pages.
                webSearch.ListOfSearchResults.Add(singleResult);
            }
        }

        /// <summary>
        /// searches for detailinformation for media items
        /// first search by ids then by common attributes
        /// </summary>
        /// <param name="webSearch">gets searchstring and mimics return status if necessary</param>
        public override void SearchForItemDetails(WebSearch webSearch)
        {
            // Fetches the details for the term at IndexOfCurrentSearchTerm and writes them into
            // the result list for that index. Errors are written both to the search's error list
            // and to the current result list's error list, so each item's result can show its own
            // failure.
            LE.AmazonCA.ItemLookupResponse itemLookupResponse = null;
            LE.AmazonCA.Item[] items = null;

            webSearch.ListOfErrors.Clear();

            // A cancelled search returns before any network call is made.
            if (webSearch.IsCancelled)
                return;

            try
            {
                // Same binding, endpoint and signing setup as SearchForListOfItems; both must be
                // changed together if the service address or keys change.
                System.ServiceModel.BasicHttpBinding awsBinding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
                awsBinding.MaxReceivedMessageSize = Int32.MaxValue;
                LE.AmazonCA.AWSECommerceServicePortTypeClient xmlService = new LE.AmazonCA.AWSECommerceServicePortTypeClient(awsBinding, new System.ServiceModel.EndpointAddress("https://webservices.amazon.de/onca/soap?Service=AWSECommerceService"));
                xmlService.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));

                //get the request for items
                LE.AmazonCA.ItemLookup itemLookup = GetItemLookupRequest(webSearch);

                //make service request;
                itemLookupResponse = xmlService.ItemLookup(itemLookup);

                // Only the first Items block is read, because GetItemLookupRequest always sends
                // one request.
                items = itemLookupResponse.Items[0].Item;
            }
            catch (Exception exc)
            {
                string s = NameOfSource + ":";
                webSearch.ListOfErrors.Add(s);
                // The same message is recorded twice: once for the overall search and once for the
                // current item's results.
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s);

                // As in the list search, a service error returned in the response is preferred to
                // the exception message, and only its first entry is used.
                if (itemLookupResponse != null && itemLookupResponse.OperationRequest.Errors != null)
                {
                    s = itemLookupResponse.OperationRequest.Errors[0].Message;
                    webSearch.ListOfErrors.Add(s);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s);
                }
                else
                {
                    s = "General Error: " + exc.Message;
                    webSearch.ListOfErrors.Add(s);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s);
                }

                return;
            }

            //get item details
            if (items == null || items.Length < 1)
            {
                // An empty lookup is not treated as an exception; it is reported only on the
                // current item's results, and the general error list stays empty.
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(NameOfSource + ":");
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(ERROR_NODATAFORITEM);
            }
            else
            {
                //get all matched items
                if (!webSearch.IsCancelled)
                    GetListOfDetailsFromItem(items, webSearch);
            }
        }

        /// <summary>
        /// Builds a single id lookup from the current term. The id type and the catalogue depend on
        /// the media type, and the large response group asks for all the attributes that the detail
        /// parser reads.
        /// </summary>
        private LE.AmazonCA.ItemLookup GetItemLookupRequest(WebSearch webSearch)
        {
            try
            {
                //get catalog
                LE.AmazonCA.ItemLookupRequest request = new LE.AmazonCA.ItemLookupRequest();

                //select by media type
                if (webSearch.MediaType.Name == "PRINT")
                {
                    // The term here must be an ISBN, which is the id that
                    // GetListOfResultsFromSearch stored for print results.
                    request.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
                    request.IdType = LE.AmazonCA.ItemLookupRequestIdType.ISBN;
                    request.SearchIndex = TEXT_CATALOGNAMEFORPRINT;
                    // The XML serializer omits a value-type member whose matching Specified flag
                    // is false. Without this line IdType would not be sent at all.
                    request.IdTypeSpecified = true;
                }

                if (webSearch.MediaType.Name == "MOVIE")
                {
                    request.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
                    request.IdType = LE.AmazonCA.ItemLookupRequestIdType.UPC;
                    request.SearchIndex = TEXT_CATALOGNAMEFORVIDEO;
                    request.IdTypeSpecified = true;
                }

                if (webSearch.MediaType.Name == "MUSIC")
                {
                    // Music ids are looked up either as ASIN or as UPC, depending on SearchByAsin.
                    request.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };

                    // For an ASIN lookup no SearchIndex is set; a catalogue is named only for the
                    // UPC case.
                    if (webSearch.SearchByAsin)
                        request.IdType = LE.AmazonCA.ItemLookupRequestIdType.ASIN;
                    else
                    {
                        request.IdType = LE.AmazonCA.ItemLookupRequestIdType.UPC;
                        request.SearchIndex = TEXT_CATALOGNAMEFORMUSIC;
                    }

                    request.IdTypeSpecified = true;
                }

                //result through Item-attributes
                request.ResponseGroup = new string[] { TEXT_LARGERESULTS };

                // One request per lookup, which is why SearchForItemDetails and
                // GetListOfDetailsFromItem read only the first block and item.
                LE.AmazonCA.ItemLookupRequest[] requests = new LE.AmazonCA.ItemLookupRequest[] { request };
                LE.AmazonCA.ItemLookup itemLookup = new LE.AmazonCA.ItemLookup();
                // The subscription id sits on the outer ItemLookup, as it does for ItemSearch.
                itemLookup.SubscriptionId = TEXT_SUSCRIPTIONID;
                itemLookup.Request = requests;

                return itemLookup;
            }
            catch (Exception e)
            {
                string s = NameOfSource + ":";
                string s1 = "General Error: " + e.Message;

                webSearch.ListOfErrors.Add(s);
                webSearch.ListOfErrors.Add(s1);

                // Errors are logged to both lists, matching how SearchForItemDetails reports
                // failures.
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s1);

                // A null return goes on to the service call in SearchForItemDetails.
                return null;
            }
        }
        
        /// <summary>
        /// Parses the first returned item into ListOfItemResults[IndexOfCurrentSearchTerm]. It
        /// rejects the item when it has no title or no id for its media type, then fills keyed
        /// fields, categories, tracks, picture and links. The three media branches are separate
        /// ifs, so a media type matching none of them still gets title, ASIN, picture and links.
        /// </summary>
        private void GetListOfDetailsFromItem(LE.AmazonCA.Item[] items, WebSearch webSearch)
        {
            // Checked again because cancellation may have happened during the network call.
            if (webSearch.IsCancelled) return;

            //should be only one item
            LE.AmazonCA.Item item = items[0];

            // Each rejection writes the source name and a reason to the current item's errors
            // only, then returns before anything is added to the result.
            if (item == null || item.ItemAttributes.Title == null)
            {
                string s = NameOfSource + ":";
                string s1 = ERROR_NODATAFORITEM;

                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s1);

                return;
            }

            //additional check for media type
            if (webSearch.MediaType.Name == "PRINT" && item.ItemAttributes.ISBN == null)
            {
                string s = NameOfSource + ":";
                string s1 = ERROR_NOISBNFORITEM;

                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s1);

                return;
            }

            //additional check for media type
            if (webSearch.MediaType.Name == "MOVIE" && item.ItemAttributes.UPC == null && item.ItemAttributes.EAN == null)
            {
                // Movies are accepted with either a UPC or an EAN, though the list search required
                // a UPC. Music below accepts only a UPC.
                string s = NameOfSource + ":";
                string s1 = ERROR_NOBARCODEFORITEM;

                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s1);

                return;
            }

            //additional check for media type
            if (webSearch.MediaType.Name == "MUSIC" && item.ItemAttributes.UPC == null)
            {
                string s = NameOfSource + ":";
                string s1 = ERROR_NOBARCODEFORITEM;

                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(s1);

                return;
            }

            //add details
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DisplayName = item.ItemAttributes.Title;
            // TITLE keeps the untrimmed title, unlike the 45-character list entry.
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("TITLE", item.ItemAttributes.Title);
            // ASIN is stored for every media type, so a later music lookup can use it as its id.
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ASIN", item.ASIN);

            //parse depending on media-type
            if (webSearch.MediaType.Name == "PRINT")
            {
                // Print stores both ISBN and any UPC as BARCODE; either may be null when the
                // service does not send it.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ISBN", item.ItemAttributes.ISBN);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);

                //Authors
                if (item.ItemAttributes.Author != null)
                {
                    foreach (string author in item.ItemAttributes.Author)
                    {
                        // CanAddArtist decides whether each name is added; names it rejects are
                        // silently skipped.
                        if (webSearch.CanAddArtist(author))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", author);
                    }
                }
                
                // The binding text is stored as the format id without mapping.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEWEY", item.ItemAttributes.DeweyDecimalNumber);
                
                //Edition
                string edition = webSearch.GetFormattedEdition(item.ItemAttributes.Edition);
                // The edition is kept only when, once formatted, it is non-empty and a valid
                // integer, so textual editions are dropped.
                if (edition != string.Empty && Helper.IsValidInt(edition))
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("EDITION", edition);

                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("NOOFPAGES", item.ItemAttributes.NumberOfPages);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.PublicationDate);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Publisher);

                //Summary
                if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
                {
                    // Only the first editorial review is kept, with its HTML tags removed.
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
                }

                //Price
                if (item.ItemAttributes.ListPrice != null)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);

                //size
                if (item.ItemAttributes.ItemDimensions != null)
                {
                    // Each dimension is added separately, so a missing height does not block width
                    // or depth.
                    if (item.ItemAttributes.ItemDimensions.Height != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Width != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Length != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString());
                }

                //category
                if (item.BrowseNodes != null)
                {
                    // Each browse node gives one category path, so one item can receive several
                    // AMAZONCATEGORY entries.
                    LE.AmazonCA.BrowseNode[] browseNodes = item.BrowseNodes.BrowseNode;

                    foreach (LE.AmazonCA.BrowseNode bn in browseNodes)
                    {
                        List<string> categoryList = new List<string>();

                        // A node's ancestors are walked to build the path above it.
                        LE.AmazonCA.BrowseNode[] children = bn.Ancestors ?? new LE.AmazonCA.BrowseNode[0];

                        foreach (LE.AmazonCA.BrowseNode bnc in children)
                        {
                            // At most three names are taken per ancestor branch, following the
                            // first ancestor at each step. For example, a parent chain A, B, C, D
                            // yields A, B, C.
                            LE.AmazonCA.BrowseNode tempBn = bnc;
                            //only append up to three ancestors to avoid recursion over and over
                            for (int i = 0; (tempBn != null && i <= 2); i++)
                            {
                                // The subjects node is left out of the path.
                                if (tempBn.Name != TEXT_SUBJECTS)
                                    categoryList.Add(tempBn.Name);
                                tempBn = tempBn.Ancestors != null ? tempBn.Ancestors[0] : null;
                            }
                        }
                        // The list is collected from the node upward, so reversing it puts the
                        // highest level first. For example, [A, B, C] becomes [C, B, A], and
                        // adding the node's own name gives C, B, A, node.
                        categoryList.Reverse();
                        categoryList.Add(bn.Name);
                       
                        // Paths that contain the print catalogue name or either stores category
                        // are dropped as a whole, not just the matching step.
                        if (!categoryList.Contains(TEXT_CATALOGNAMEFORPRINT) && !categoryList.Contains(TEXT_STORESCATEGORY) && !categoryList.Contains(TEXT_CUSTOMSTORESCATEGORY))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(categoryList));
                    }
                }

                
            }

            // Movie items store the UPC as their barcode even when only an EAN was present to pass
            // the check above.
            if (webSearch.MediaType.Name == "MOVIE")
            {
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);

                //actors
                if (item.ItemAttributes.Actor != null)
                {
                    foreach (string actor in item.ItemAttributes.Actor)
                    {
                        // Actors and directors pass through the same CanAddArtist filter as
                        // authors.
                        if (webSearch.CanAddArtist(actor))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ACTOR", actor);
                    }
                }
                //directors
                if (item.ItemAttributes.Director != null)
                {
                    foreach (string director in item.ItemAttributes.Director)
                    {
                        if (webSearch.CanAddArtist(director))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DIRECTOR", director);
                    }
                }

                //languages
                if (item.ItemAttributes.Languages != null)
                {
                    //original
                    foreach (LE.AmazonCA.ItemAttributesLanguage lang in item.ItemAttributes.Languages)
                    {
                        // Every language whose type equals the original-language text is added as
                        // LANGUAGEID, so more than one can be stored.
                        if (lang.Type == TEXT_ORIGINALLANGUAGE)
                        {
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("LANGUAGEID", lang.Name);
                        }
                    }
                    //subtitles
                    foreach (LE.AmazonCA.ItemAttributesLanguage lang in item.ItemAttributes.Languages)
                    {
                        //exclude original language
                        if (lang.Type == TEXT_ORIGINALLANGUAGE)
                            continue;

                        // All other language entries are treated as subtitles, after
                        // CanAddLanguage approves them.
                        if (webSearch.CanAddLanguage(lang.Name))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUBTITLE", lang.Name);
                    }
                }

                // AspectRatio, RegionCode, AudienceRating and similar values are stored as raw
                // service text under id keys, with no lookup.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOASPECTRATIOID", item.ItemAttributes.AspectRatio);

                // Each listed format is added as its own VIDEOSTANDARDID entry.
                if (item.ItemAttributes.Format != null && item.ItemAttributes.Format.Length > 0)
                {
                    foreach (string format in item.ItemAttributes.Format)
                    {
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOSTANDARDID", format);
                    }
                }
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("REGIONID", item.ItemAttributes.RegionCode);
                // For movies, FORMATID comes from the product group, not from the binding used for
                // print and music.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.ProductGroup);
                if (item.ItemAttributes.RunningTime != null)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("RUNNINGTIME", item.ItemAttributes.RunningTime.Value.ToString());
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AGERATINGID", item.ItemAttributes.AudienceRating);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);

                //Summary
                if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
                {
                    // The summary, price and size steps repeat the print branch exactly.
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
                }

                //Price
                if (item.ItemAttributes.ListPrice != null)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);

                //size
                if (item.ItemAttributes.ItemDimensions != null)
                {
                    if (item.ItemAttributes.ItemDimensions.Height != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Width != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Length != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString());
                }

                //category
                if (item.BrowseNodes != null)
                {
                    // Builds the same three-level category paths as the print branch.
                    LE.AmazonCA.BrowseNode[] browseNodes = item.BrowseNodes.BrowseNode;

                    foreach (LE.AmazonCA.BrowseNode bn in browseNodes)
                    {
                        List<string> categoryList = new List<string>();

                        LE.AmazonCA.BrowseNode[] children = bn.Ancestors ?? new LE.AmazonCA.BrowseNode[0];

                        foreach (LE.AmazonCA.BrowseNode bnc in children)
                        {
                            LE.AmazonCA.BrowseNode tempBn = bnc;
                            //only append up to three ancestors to avoid recursion
                            for (int i = 0; (tempBn != null && i <= 2); i++)
                            {
                                // Movie paths skip the genres node and the DVD catalogue node,
                                // instead of the subjects node.
                                if (tempBn.Name != TEXT_GENRES && tempBn.Name != TEXT_CATALOGNAMEFORDVD)
                                    categoryList.Add(tempBn.Name);
                                tempBn = tempBn.Ancestors != null ? tempBn.Ancestors[0] : null;
                            }
                        }
                        categoryList.Reverse();
                        categoryList.Add(bn.Name);

                        // Unlike print, a movie path is kept even when it contains the print
                        // catalogue name; only store categories remove it.
                        if (!categoryList.Contains(TEXT_STORESCATEGORY) && !categoryList.Contains(TEXT_CUSTOMSTORESCATEGORY))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(categoryList));
                    }
                }
            }

            // MusicBrainz and FreeDB ids already on the WebSearch are copied into the result
            // before the service data.
            if (webSearch.MediaType.Name == "MUSIC")
            {
                // An empty id string means none was found, so the key is left out.
                if (webSearch.FreeDbID != string.Empty)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FREEDBID", webSearch.FreeDbID);

                if (webSearch.MusicBrainzID != string.Empty)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("MUSICBRAINZID", webSearch.MusicBrainzID);

                // The UPC checked above is stored as the barcode.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);

                //Artists
                if (item.ItemAttributes.Artist != null)
                {
                    foreach (string artist in item.ItemAttributes.Artist)
                    {
                        if (webSearch.CanAddArtist(artist))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", artist);
                    }
                }

                // Binding is the format id for music, as for print.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);
                // Studio is stored under both PUBLISHERID and STUDIOID.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("STUDIOID", item.ItemAttributes.Studio);

                //Summary
                if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
                {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
                }

                //Price
                if (item.ItemAttributes.ListPrice != null)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);

                //size
                if (item.ItemAttributes.ItemDimensions != null)
                {
                    if (item.ItemAttributes.ItemDimensions.Height != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Width != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Length != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString());
                }

                //category
                if (item.BrowseNodes != null)
                {
                    LE.AmazonCA.BrowseNode[] browseNodes = item.BrowseNodes.BrowseNode;

                    foreach (LE.AmazonCA.BrowseNode bn in browseNodes)
                    {
                        List<string> categoryList = new List<string>();

                        LE.AmazonCA.BrowseNode[] children = bn.Ancestors ?? new LE.AmazonCA.BrowseNode[0];

                        foreach (LE.AmazonCA.BrowseNode bnc in children)
                        {
                            LE.AmazonCA.BrowseNode tempBn = bnc;
                            //only append up to three ancestors to avoid recursion
                            for (int i = 0; (tempBn != null && i <= 2); i++)
                            {
                                // Music paths also skip the music catalogue node and the styles
                                // node.
                                if (tempBn.Name != TEXT_GENRES && tempBn.Name != TEXT_CATALOGNAMEFORMUSIC && tempBn.Name != TEXT_STYLESCATEGORY)
                                    categoryList.Add(tempBn.Name);
                                tempBn = tempBn.Ancestors != null ? tempBn.Ancestors[0] : null;
                            }
                        }
                        categoryList.Reverse();
                        categoryList.Add(bn.Name);
                        if (!categoryList.Contains(TEXT_STORESCATEGORY) && !categoryList.Contains(TEXT_CUSTOMSTORESCATEGORY))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(categoryList));
                    }
                }

                //Get Tracks, running times from MusicBrainz
                if (item.Tracks != null && item.Tracks.Length > 0)
                {
                    // Track names come from the catalogue, while running times come from
                    // MusicBrainz, and only when a MusicBrainz id is known.
                    MusicBrainz mB = new MusicBrainz();

                    DataTable tracklistTable = null;

                    // Without an id the table stays null and every track is added with no running
                    // time.
                    if (webSearch.MusicBrainzID != string.Empty)
                    {
                        StringList trackIDList = new StringList();
                        // The ID list is only required by the call's signature; its contents are
                        // not read here.
                        mB.GetTracksByID(webSearch.MusicBrainzID, ref tracklistTable, ref trackIDList);
                    }

                    foreach (LE.AmazonCA.TracksDisc trdisc in item.Tracks)
                    {
                        for (int i = 0; i < trdisc.Track.Length; i++)
                        {
                            // A disc or track number that does not parse stays 0, so the track is
                            // still added.
                            int discNo = 0;
                            int.TryParse(trdisc.Number, out discNo);

                            int trackNo = 0;
                            // Numbers come from the service as strings, so they are parsed here.
                            int.TryParse(trdisc.Track[i].Number, out trackNo);

                            WebSearchTrack currentTrack = new WebSearchTrack(discNo, trackNo, trdisc.Track[i].Value);

                            if (tracklistTable != null)
                            {
                                //trackinformation from MusicBrainz web service
                                int currentRunningTime = mB.GetTimeForTrackByTitle(trdisc.Track[i].Value, ref tracklistTable);
                                // A result of zero or less leaves the running time unset.
                                if (currentRunningTime > 0)
                                    currentTrack.RunningTime = currentRunningTime;
                            }

                            // DoesTrackExist keeps a track from being added twice when the same
                            // details are fetched again.
                            if (!webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DoesTrackExist(currentTrack))
                                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Tracks.Add(currentTrack);
                        }
                    }

                    // The table is disposed after every track has been matched.
                    if (tracklistTable != null)
                        tracklistTable.Dispose();
                }
            }

            //populate picture list
            Picture pic = null;
            // Any failure while fetching the image, including an item with no medium image, is
            // swallowed, so a missing cover never stops the links below.
            try
            {
                // The medium-size image URL is used as the cover.
                pic = new Picture(item.MediumImage.URL);
                pic.GetPictureFromWeb();
                // The picture is added only while the list is empty, so a result that already has
                // a cover keeps it.
                if (pic != null)
                {
                    //prevent adding of too many
                    if (webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Count < 1)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Add(pic);
                }
            }
            catch { }

            //cosntruct link from id
            if (item.DetailPageURL != string.Empty)
            {
                // The link label is the source name and its target is the item's detail page.
                string linktext = NameOfSource;
                string linkUrl = item.DetailPageURL;

                // Links are appended, so fetching the same details again adds another entry.
                WebSearchLink link = new WebSearchLink(linktext, linkUrl);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(link);
            }

            //add musicbrainz link
            if (webSearch.MusicBrainzID != string.Empty)
            {
                // A MusicBrainz link is added for any media type, whenever the search carries a
                // MusicBrainz id.
                string linkText = "musicbrainz.org";
                // The page URL is built from the id by MusicBrainz.GetURLForID.
                string linkUrl = MusicBrainz.GetURLForID(webSearch.MusicBrainzID);

                WebSearchLink link2 = new WebSearchLink(linkText, linkUrl);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(link2);
            }
        }
    }
}
