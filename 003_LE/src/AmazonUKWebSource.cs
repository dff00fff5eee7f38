/*
 * Looks up items in the retailer's UK SOAP product service over HTTPS, in two stages.
 * SearchForListOfItems builds an ItemSearch from the search term, media type and search type,
 * calls the service, turns each usable item into a short list entry, and then calls itself again
 * to fetch the next result page. SearchForItemDetails builds an ItemLookup by ISBN, UPC or ASIN
 * for the current term, and GetListOfDetailsFromItem copies the first returned item's fields into
 * the item result at IndexOfCurrentSearchTerm. State shared across calls is the inherited page
 * counter countOfRecursiveCalls and searchTerm, plus the WebSearch object, which carries the media
 * type, cancellation flag, error lists and result lists. Most failures are caught and recorded as
 * two lines, the source name followed by the message.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel.Security;

namespace LE
{
    /// <summary>
    /// Concrete UK source. The keys, catalogue names, category texts, error texts, page counter and
    /// search term it uses are not declared in this class and come from the base type; the two
    /// public overrides are its entry points.
    /// </summary>
    public class AmazonUKWebSource : AmazonWebSource
    {
        #region Constructor
        /// <summary>
        /// Adds no setup of its own; everything this source needs comes through the base
        /// constructor.
        /// </summary>
        public AmazonUKWebSource() : base() {}
        #endregion

        #region Public Methods

        #region Search for List of Items
        //This method call the Web Service and get the result for the given search
        public override void SearchForListOfItems(WebSearch webSearch)
        {
            //Init result and list of items
            LE.AmazonCA.ItemSearchResponse result = null;
            // Stays null if anything in the try fails, and the method then returns before any
            // results are read.
            LE.AmazonCA.Item[] items = null;
            
            // Cleared on every call, including each recursive page call, so after paging the list
            // holds only errors from the last page requested.
            webSearch.ListOfErrors.Clear();

            // Building the client, calling the service and reading the first Items group all sit
            // in one try, so a failed call, a null response part or a missing Items array all end
            // in the same catch.
            try
            {
                //Create Web Service stubs
                BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                // 2147483647 is Int32.MaxValue, so the binding's default limit on the size of a
                // received message is effectively removed for large result pages.
                binding.MaxReceivedMessageSize = 2147483647;
                // Also raises the reader quota on string length, so long text fields inside a
                // response are not rejected by the XML reader.
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                // A new client with transport security is created on every call, including each
                // recursive page call; nothing is reused between pages.
                LE.AmazonCA.AWSECommerceServicePortTypeClient service = new LE.AmazonCA.AWSECommerceServicePortTypeClient(binding, new EndpointAddress(new Uri("https://webservices.amazon.co.uk/onca/soap?Service=AWSECommerceService")));
                // The signing behaviour takes the two keys and must be attached before the first
                // call, because WCF applies endpoint behaviours when the channel factory opens.
                service.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));
                // The request reads the inherited page counter, so the page that is asked for
                // depends on how many times this method has already recursed.
                LE.AmazonCA.ItemSearch request = GetSearchForItemsRequest(webSearch);
                
                //Call Web Service
                result = service.ItemSearch(request);
                // Only the first Items group is read. Its Item array can be null when the page has
                // no matches, which is handled after the try.
                items = result.Items[0].Item;
            }
            catch (Exception exception)
            {
                // The source name goes in first as a header line, so the message that follows can
                // be traced to this source.
                webSearch.ListOfErrors.Add(this.NameOfSource + ":");
                
                // result is set only if ItemSearch returned. In that case the service's own first
                // error message is reported in preference to the exception text.
                if (result != null && result.OperationRequest.Errors != null)
                    webSearch.ListOfErrors.Add(result.OperationRequest.Errors[0].Message);
                else
                    webSearch.ListOfErrors.Add("General Error: " + exception.Message);

                // Returning here also skips the recursion below, so any failure ends the paging.
                return;
            }

            // An empty or missing page ends the paging without adding anything.
            if (items == null || items.Length < 1)
                return;

            // Entries are appended to ListOfSearchResults, which therefore accumulates across all
            // the pages fetched by the recursion.
            GetListOfResultsFromSearch(items, webSearch);

            // Cancellation is checked only between pages; a page that is already being processed
            // always finishes.
            if (!webSearch.IsCancelled)
            {
                // Nothing in this file resets the counter, so a search starts from whatever value
                // the field holds when it is called.
                countOfRecursiveCalls += 1;
                
                // Integer division sets the page limit. With MaxNoOfResultsPerSearch 50 the limit
                // is 5: after page 1 the counter is 1 and the method recurses, and after page 5
                // the counter is 5, so it stops with five pages fetched. With 25 the limit is 2,
                // and with any value below 10 the limit is 0, so only the first page is fetched.
                if (countOfRecursiveCalls < webSearch.MaxNoOfResultsPerSearch / 10)
                    this.SearchForListOfItems(webSearch);
            }
        }

        //Create the request to get the search for a list of items
        private LE.AmazonCA.ItemSearch GetSearchForItemsRequest(WebSearch webSearch)
        {
            // Maps the media type and search type onto an ItemSearchRequest. Any exception is
            // recorded in ListOfErrors and null is returned to the caller.
            try
            {
                LE.AmazonCA.ItemSearchRequest request = new LE.AmazonCA.ItemSearchRequest();

                // Media type names are compared exactly. An unrecognised name leaves SearchIndex
                // and every criterion unset, and only the page number and response group are sent.
                if (webSearch.MediaType.Name == "PRINT")
                {
                    request.SearchIndex = TEXT_CATALOGNAMEFORPRINT;

                    // For print, the Artist search type is sent as the author criterion.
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
                        // The two flags are independent. If both are true, actor and director are
                        // both set to the same term; if neither is true, a movie artist search
                        // sends no person criterion.
                        if (webSearch.SearchByActor == true)
                            request.Actor = searchTerm;
                        if (webSearch.SearchByDirector == true)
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
                        // Composer takes precedence: the term is sent as the artist only when
                        // SearchByComposer is not true.
                        if (webSearch.SearchByComposer == true)
                            request.Composer = searchTerm;
                        else
                            request.Artist = searchTerm;
                    }

                    if (webSearch.SearchType == WebSearch.SearchTypes.Title)
                        request.Title = searchTerm;
                }

                //Set the result page to the number of recursive calls to this function + 1
                //So next time this function is called, we get the next page back that way we can get all records
                request.ItemPage = (countOfRecursiveCalls + 1).ToString();
                // The list builder below reads only the title, ISBN, UPC and the author, director,
                // actor and artist fields of each item.
                request.ResponseGroup = new string[] { TEXT_MEDIUMRESULTS };
                // The Request field is an array, but exactly one request is sent per call.
                LE.AmazonCA.ItemSearchRequest[] reqs = new LE.AmazonCA.ItemSearchRequest[] { request };
                LE.AmazonCA.ItemSearch itemSearch = new LE.AmazonCA.ItemSearch();
                // The associate tag and access key id travel inside the request body, separately
                // from the key pair that the signing behaviour uses.
                itemSearch.AssociateTag = TEXT_ASSOCID;
                itemSearch.AWSAccessKeyId = TEXT_SUSCRIPTIONID;
                itemSearch.Request = reqs;

                return itemSearch;
            }
            catch (Exception ex)
            {
                // After the error lines are recorded, the caller still goes on to call the service
                // with the null that is returned.
                webSearch.ListOfErrors.Add(this.NameOfSource + ":");
                webSearch.ListOfErrors.Add("General Error: " + ex.Message);
                return null;
            }
        }

        //Get a list of results from an array of items
        private void GetListOfResultsFromSearch(LE.AmazonCA.Item[] items, WebSearch webSearch)
        {
            // Converts each returned item into a WebSearchListResult of identifier, title,
            // description and source name. Items without a title are skipped, and so are items
            // without the identifier their media type needs.
            LE.AmazonCA.Item item;

            //Add each result for each result
            for (int i = 0; i < items.Length; i++)
            {
                item = items[i];

                //If no item or the item is empty skip this item
                if (item == null || item.ItemAttributes.Title == null)
                    continue;

                // Holds the first listed person for the media type, or stays empty when no one is
                // listed.
                string description = String.Empty;

                // The ISBN is the identifier the detail lookup uses for print, so a print item
                // without one is dropped from the list.
                if ( ( webSearch.MediaType.Name == "PRINT" ) && ( item.ItemAttributes.ISBN == null ) )
                    continue;

                if ( webSearch.MediaType.Name == "PRINT" )
                {
                    if ( item.ItemAttributes.Author != null && item.ItemAttributes.Author.Length > 0 )
                        description = item.ItemAttributes.Author[0];
                }

                // The list requires a UPC for movies, although the detail step below also accepts
                // an EAN.
                if ( ( webSearch.MediaType.Name == "MOVIE" ) && ( item.ItemAttributes.UPC == null ) )
                    continue;

                // The director is preferred over actors. With no director and actors ["A", "B"],
                // the description is "A".
                if ( webSearch.MediaType.Name == "MOVIE" )
                {
                    if ( item.ItemAttributes.Director != null && item.ItemAttributes.Director.Length > 0 )
                        description = item.ItemAttributes.Director[0];
                    else if ( item.ItemAttributes.Actor != null && item.ItemAttributes.Actor.Length > 0 )
                        description = item.ItemAttributes.Actor[0];
                }

                // Music items need a UPC, which is also the default identifier of the music detail
                // lookup.
                if ( ( webSearch.MediaType.Name == "MUSIC" ) && ( item.ItemAttributes.UPC == null ) )
                    continue;

                if ( webSearch.MediaType.Name == "MUSIC" )
                {
                    if (item.ItemAttributes.Artist != null && item.ItemAttributes.Artist.Length > 0)
                        description = item.ItemAttributes.Artist[0];
                }

                WebSearchListResult webSearchList = null;
                string title = item.ItemAttributes.Title;
                // The title is passed through Helper.GetTrimmedString with a limit of 45 before it
                // goes into the list entry; the detail step keeps the full title.
                title = Helper.GetTrimmedString(title, 45, true);

                // The first argument is the identifier: the ISBN for print and the UPC for movies
                // and music.
                if (webSearch.MediaType.Name == "PRINT")
                    webSearchList = new WebSearchListResult(item.ItemAttributes.ISBN, title, description, this.NameOfSource);

                if (webSearch.MediaType.Name == "MOVIE")
                    webSearchList = new WebSearchListResult(item.ItemAttributes.UPC, title, description, this.NameOfSource);

                if ( webSearch.MediaType.Name == "MUSIC" )
                    webSearchList = new WebSearchListResult(item.ItemAttributes.UPC, title, description, this.NameOfSource);
                
                webSearch.ListOfSearchResults.Add(webSearchList);
            }
        }
        #endregion

        #region Get Item Details

        //This method call the Web Service and get the result for the given search
        public override void SearchForItemDetails(WebSearch webSearch)
        {
            LE.AmazonCA.ItemLookupResponse result = null;
            LE.AmazonCA.Item[] items = null;

            // Cleared per call, so it holds only the errors from looking up the current term.
            webSearch.ListOfErrors.Clear();

            // A cancelled search makes no network call at all.
            if ( webSearch.IsCancelled )
                return;

            try
            {
                //Create Web Service stubs
                BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                // Only the message size limit is raised here; unlike the list search, the reader
                // quota on string length stays at the binding default.
                binding.MaxReceivedMessageSize = 2147483647;
                LE.AmazonCA.AWSECommerceServicePortTypeClient service = new LE.AmazonCA.AWSECommerceServicePortTypeClient(binding, new EndpointAddress(new Uri("https://webservices.amazon.co.uk/onca/soap?Service=AWSECommerceService")));
                service.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));
                LE.AmazonCA.ItemLookup request = GetItemLookupRequest(webSearch);

                //Call Web Service
                result = service.ItemLookup(request);
                items = result.Items[0].Item;
            }
            catch (Exception exception)
            {
                // Each error line is written both to the whole search's list and to the result
                // list for the current term, so it also shows with that term's result.
                string tempString = this.NameOfSource + ":";
                webSearch.ListOfErrors.Add(tempString);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString);

                // As in the list search, a service error message from a returned response is
                // preferred over the exception text.
                if (result != null && result.OperationRequest.Errors != null)
                {
                    tempString = result.OperationRequest.Errors[0].Message;
                    webSearch.ListOfErrors.Add(tempString);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString);
                }
                else
                {
                    tempString = "General Error: " + exception.Message;
                    webSearch.ListOfErrors.Add(tempString);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString);
                }

                return;
            }

            // An empty lookup is recorded only in the current term's result list with
            // ERROR_NODATAFORITEM, not in ListOfErrors.
            if (items == null || items.Length < 1)
            {
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(this.NameOfSource + ":");
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(ERROR_NODATAFORITEM);
            }

            else if (!webSearch.IsCancelled)
                GetListOfDetailsFromItem(items, webSearch);
        }

        //Create the request to get the search for a list of items
        private LE.AmazonCA.ItemLookup GetItemLookupRequest(WebSearch webSearch)
        {
            // Builds an ItemLookup for the term at IndexOfCurrentSearchTerm in ListOfTerms. On an
            // exception it records the error in both lists and returns null.
            try
            {
                LE.AmazonCA.ItemLookupRequest request = new LE.AmazonCA.ItemLookupRequest();

                if (webSearch.MediaType.Name == "PRINT")
                {
                    // ItemId is an array, but only the current term is sent.
                    request.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
                    request.IdType = LE.AmazonCA.ItemLookupRequestIdType.ISBN;
                    request.SearchIndex = TEXT_CATALOGNAMEFORPRINT;
                    // XmlSerializer writes IdType only when IdTypeSpecified is true, so each
                    // branch sets it after choosing the id type.
                    request.IdTypeSpecified = true;
                }

                if (webSearch.MediaType.Name == "MOVIE")
                {
                    request.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
                    request.IdType = LE.AmazonCA.ItemLookupRequestIdType.UPC;
                    request.SearchIndex = TEXT_CATALOGNAMEFORVIDEO;
                    request.IdTypeSpecified = true;
                }

                if ( webSearch.MediaType.Name == "MUSIC" )
                {
                    request.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };

                    // Only the UPC branch names a search index; an ASIN lookup is sent without
                    // one.
                    if ( webSearch.SearchByAsin )
                    {
                        request.IdType = LE.AmazonCA.ItemLookupRequestIdType.ASIN;
                    }
                    else
                    {
                        request.IdType = LE.AmazonCA.ItemLookupRequestIdType.UPC;
                        request.SearchIndex = TEXT_CATALOGNAMEFORMUSIC;
                    }

                    request.IdTypeSpecified = true;
                }

                // The large response group is requested because the detail step reads reviews,
                // browse nodes, tracks, images and dimensions, none of which the list search uses.
                request.ResponseGroup = new string[] { TEXT_LARGERESULTS };
                LE.AmazonCA.ItemLookupRequest[] reqs = new LE.AmazonCA.ItemLookupRequest[] { request };
                LE.AmazonCA.ItemLookup itemLookup = new LE.AmazonCA.ItemLookup();
                itemLookup.AssociateTag = TEXT_ASSOCID;
                itemLookup.AWSAccessKeyId = TEXT_SUSCRIPTIONID;
                itemLookup.Request = reqs;

                return itemLookup;
            }
            catch (Exception ex)
            {
                // Reported in both lists, the same as a failed call in SearchForItemDetails.
                string tempString = this.NameOfSource + ":";
                string tempString2 = "General Error: " + ex.Message;
                webSearch.ListOfErrors.Add(tempString);
                webSearch.ListOfErrors.Add(tempString2);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString2);
                return null;
            }
        }

        //Get list of details from an array of items
        private void GetListOfDetailsFromItem(LE.AmazonCA.Item[] items, WebSearch webSearch)
        {
            //If it is cancelled it might be cause no data was found
            //There is no use continuing if we don't have a result
            if (webSearch.IsCancelled) 
                return;

            // Only the first returned item is used, even if the lookup matched several.
            LE.AmazonCA.Item item = items[0];

            // Each check below writes the source name and an error text to the current term's
            // result list and returns before anything is written to the item result.
            if (item == null || item.ItemAttributes.Title == null)
            {
                string tempString = this.NameOfSource + ":";
                string tempString2 = ERROR_NODATAFORITEM;
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString2);
                return;
            }

            if ((webSearch.MediaType.Name == "PRINT") && (item.ItemAttributes.ISBN == null))
            {
                string tempString = this.NameOfSource + ":";
                string tempString2 = ERROR_NOISBNFORITEM;
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString2);
                return;
            }

            // A movie passes if either a UPC or an EAN is present; the BARCODE step below chooses
            // between them.
            if ((webSearch.MediaType.Name == "MOVIE") && ( (item.ItemAttributes.UPC == null) &&  (item.ItemAttributes.EAN == null)))
            {
                string tempString = this.NameOfSource + ":";
                string tempString2 = ERROR_NOBARCODEFORITEM;
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString2);
                return;
            }

            // Music still needs a UPC here, because BARCODE is filled only from the UPC.
            if ((webSearch.MediaType.Name == "MUSIC") && (item.ItemAttributes.UPC == null))
            {
                string tempString = this.NameOfSource + ":";
                string tempString2 = ERROR_NOBARCODEFORITEM;
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(tempString2);
                return;
            }

            // The display name gets the full title, not the 45-character version used in the list.
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DisplayName = item.ItemAttributes.Title;
            
            // Add is called once per value, so fields with several values, such as ARTIST, get one
            // call per person.
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("TITLE", item.ItemAttributes.Title);
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ASIN", item.ASIN);
    
            if (webSearch.MediaType.Name == "PRINT")
            {
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ISBN", item.ItemAttributes.ISBN);
                // Print also stores the UPC as its barcode, even when the UPC is null.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);

                string[] authors = item.ItemAttributes.Author;
                if ( authors != null )
                {
                    foreach ( string author in authors )
                    {
                        // CanAddArtist decides for each name whether it is stored.
                        if ( webSearch.CanAddArtist( author ) )
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", author);
                    }
                }

                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);

                // The edition text is formatted by GetFormattedEdition and kept only if the result
                // is non-empty and passes Helper.IsValidInt, so editions that are not whole
                // numbers are dropped.
                string tempString = webSearch.GetFormattedEdition(item.ItemAttributes.Edition);
                if ( tempString != string.Empty && Helper.IsValidInt(tempString) )
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("EDITION", tempString);
                
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("NOOFPAGES", item.ItemAttributes.NumberOfPages);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.PublicationDate);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Publisher);

                // Only the first editorial review is used, with its HTML tags stripped.
                if ( item.EditorialReviews != null && item.EditorialReviews.Length > 0 )
                {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
                }

                if (item.ItemAttributes.ListPrice != null)
                {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
                }                          
                
                // Each dimension is stored as its Value text, and the item's Length is stored
                // under DEPTH.
                if (item.ItemAttributes.ItemDimensions != null)
                {
                    if (item.ItemAttributes.ItemDimensions.Height != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());

                    if (item.ItemAttributes.ItemDimensions.Width != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());

                    if (item.ItemAttributes.ItemDimensions.Length != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString()); 
                }

                if (item.BrowseNodes != null)
                {
                    // A path is built for each browse node. Each ancestor is walked upward for at
                    // most three levels (count 0 to 2), nearest first, skipping a node named
                    // TEXT_SUBJECTS. Example: Crime, whose parent is Fiction, whose parent is
                    // TEXT_SUBJECTS, collects Crime and Fiction. Reversing gives Fiction, Crime,
                    // and the node's own name is then appended last.
                    LE.AmazonCA.BrowseNode[] browseNodes = item.BrowseNodes.BrowseNode;
                    foreach (LE.AmazonCA.BrowseNode browseNode in browseNodes)
                    {
                        List<string> catList = new List<string>();
                        LE.AmazonCA.BrowseNode[] ancestorArray = browseNode.Ancestors ?? new LE.AmazonCA.BrowseNode[0];
                        
                        foreach (LE.AmazonCA.BrowseNode ancestorNode in ancestorArray)
                        {
                            LE.AmazonCA.BrowseNode parentNode = ancestorNode;
                            
                            for ( int count = 0 ; parentNode != null && count <= 2 ; count += 1 )
                            {
                                if ( parentNode.Name != TEXT_SUBJECTS )
                                {
                                    catList.Add( parentNode.Name );
                                }

                                parentNode = parentNode.Ancestors != null ? parentNode.Ancestors[0] : null;
                            }
                        }
                        
                        catList.Reverse();  
                        catList.Add(browseNode.Name);
                        
                        // A print path is discarded if it contains the print catalogue name or
                        // either stores category text anywhere in it.
                        if ( !catList.Contains( TEXT_CATALOGNAMEFORPRINT ) && !catList.Contains( TEXT_STORESCATEGORY ) && !catList.Contains( TEXT_CUSTOMSTORESCATEGORY ) )
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(catList));
                    }
                }
            }

            if (webSearch.MediaType.Name == "MOVIE")
            {
                // The UPC is preferred; the EAN is used when the UPC is null or empty, which the
                // check above allows.
                if (! String.IsNullOrEmpty(item.ItemAttributes.UPC))
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
                else
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.EAN);

                string[] actors = item.ItemAttributes.Actor;
                if ( actors != null )
                {
                    foreach ( string actor in actors )
                    {
                        if ( webSearch.CanAddArtist( actor ) )
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ACTOR", actor );
                    }
                }

                string[] directors = item.ItemAttributes.Director;
                if ( directors != null )
                {
                    foreach ( string director in directors )
                    {
                        if ( webSearch.CanAddArtist( director ) )
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DIRECTOR", director);
                    }
                }

                LE.AmazonCA.ItemAttributesLanguage[] languages;
                languages = item.ItemAttributes.Languages;
                if (languages != null)
                {
                    foreach (LE.AmazonCA.ItemAttributesLanguage language in languages)
                    {
                        // Every language typed as TEXT_ORIGINALLANGUAGE becomes a LANGUAGEID
                        // without going through CanAddLanguage.
                        if (language.Type == TEXT_ORIGINALLANGUAGE)
                        {
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("LANGUAGEID", language.Name);                        
                        }
                    }
                }

                // A second pass over the same array stores every other language as SUBTITLE, if
                // CanAddLanguage accepts it.
                if (languages != null)
                {
                    foreach (LE.AmazonCA.ItemAttributesLanguage language in languages)
                    {
                        if (language.Type == TEXT_ORIGINALLANGUAGE)
                        {
                            continue;
                        }
                        else if ( webSearch.CanAddLanguage(language.Name) )
                        {
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUBTITLE", language.Name);
                        }
                    }
                }

                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOASPECTRATIOID", item.ItemAttributes.AspectRatio);
                // Each Format entry is stored as its own VIDEOSTANDARDID value.
                if ( item.ItemAttributes.Format != null && item.ItemAttributes.Format.Length > 0 )
                {
                    foreach ( string format in item.ItemAttributes.Format )
                    {
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOSTANDARDID", format );
                    }
                }
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("REGIONID", item.ItemAttributes.RegionCode);
                // For movies FORMATID comes from ProductGroup, while print and music take it from
                // Binding.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.ProductGroup);
                if (item.ItemAttributes.RunningTime != null)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("RUNNINGTIME", item.ItemAttributes.RunningTime.Value.ToString());
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AGERATINGID", item.ItemAttributes.AudienceRating);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
                // For movies the studio is stored as the publisher.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);

                if ( item.EditorialReviews != null && item.EditorialReviews.Length > 0 )
                {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
                }

                if (item.ItemAttributes.ListPrice != null)
                {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
                }                          
                
                if (item.ItemAttributes.ItemDimensions != null)
                {
                    if (item.ItemAttributes.ItemDimensions.Height != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());

                    if (item.ItemAttributes.ItemDimensions.Width != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());

                    if (item.ItemAttributes.ItemDimensions.Length != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString()); 
                }

                if (item.BrowseNodes != null)
                {
                    LE.AmazonCA.BrowseNode[] browseNodes = item.BrowseNodes.BrowseNode;
                    foreach (LE.AmazonCA.BrowseNode browseNode in browseNodes)
                    {
                        List<string> catList = new List<string>();
                        LE.AmazonCA.BrowseNode[] ancestorArray = browseNode.Ancestors ?? new LE.AmazonCA.BrowseNode[0];
                        
                        foreach (LE.AmazonCA.BrowseNode ancestorNode in ancestorArray)
                        {
                            LE.AmazonCA.BrowseNode parentNode = ancestorNode;
                            
                            for ( int count = 0 ; parentNode != null && count <= 2 ; count += 1 )
                            {
                                // Movie paths skip nodes named TEXT_GENRES or TEXT_CATALOGNAMEFOR
                                // DVD while walking up the ancestors, using the same three-level
                                // walk and reversal as print.
                                if ( parentNode.Name != TEXT_GENRES && parentNode.Name != TEXT_CATALOGNAMEFORDVD )
                                {
                                    catList.Add( parentNode.Name );
                                }

                                parentNode = parentNode.Ancestors != null ? parentNode.Ancestors[0] : null;
                            }
                        }
                        
                        catList.Reverse();
                        catList.Add(browseNode.Name);
                        
                        // Unlike print, a movie path is not rejected for containing a catalogue
                        // name; only paths containing the stores categories are dropped.
                        if ( !catList.Contains( TEXT_STORESCATEGORY ) && !catList.Contains( TEXT_CUSTOMSTORESCATEGORY ) )
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(catList));
                    }
                }
            }

            if ( webSearch.MediaType.Name == "MUSIC" )
            {
                // Both identifiers come from the WebSearch, not from the lookup response, and are
                // stored only when non-empty.
                if ( webSearch.FreeDbID != string.Empty )
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FREEDBID", webSearch.FreeDbID);

                if ( webSearch.MusicBrainzID != string.Empty )
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("MUSICBRAINZID", webSearch.MusicBrainzID);

                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);

                string[] artists = item.ItemAttributes.Artist;
                if ( artists != null )
                {
                    foreach ( string artist in artists )
                    {
                        if ( webSearch.CanAddArtist( artist ) )
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", artist);
                    }
                }                
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);
                // For music the studio is stored under both PUBLISHERID and STUDIOID.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("STUDIOID", item.ItemAttributes.Studio);

                if ( item.EditorialReviews != null && item.EditorialReviews.Length > 0 )
                {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
                }

                if (item.ItemAttributes.ListPrice != null)
                {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
                }                          
                
                if (item.ItemAttributes.ItemDimensions != null)
                {
                    if (item.ItemAttributes.ItemDimensions.Height != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());

                    if (item.ItemAttributes.ItemDimensions.Width != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());

                    if (item.ItemAttributes.ItemDimensions.Length != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString()); 
                }

                if (item.BrowseNodes != null)
                {
                    LE.AmazonCA.BrowseNode[] browseNodes = item.BrowseNodes.BrowseNode;
                    foreach (LE.AmazonCA.BrowseNode browseNode in browseNodes)
                    {
                        List<string> catList = new List<string>();
                        LE.AmazonCA.BrowseNode[] ancestorArray = browseNode.Ancestors ?? new LE.AmazonCA.BrowseNode[0];
                        
                        foreach (LE.AmazonCA.BrowseNode ancestorNode in ancestorArray)
                        {
                            LE.AmazonCA.BrowseNode parentNode = ancestorNode;
                            
                            for ( int count = 0 ; parentNode != null && count <= 2 ; count += 1 )
                            {
                                // Music paths also skip nodes named TEXT_STYLESCATEGORY, in
                                // addition to genres and the music catalogue name.
                                if ( parentNode.Name != TEXT_GENRES && parentNode.Name != TEXT_CATALOGNAMEFORMUSIC && parentNode.Name != TEXT_STYLESCATEGORY )
                                {
                                    catList.Add( parentNode.Name );
                                }

                                parentNode = parentNode.Ancestors != null ? parentNode.Ancestors[0] : null;
                            }
                        }
                        
                        catList.Reverse();
                        catList.Add(browseNode.Name);
                        
                        if ( !catList.Contains( TEXT_STORESCATEGORY ) && !catList.Contains( TEXT_CUSTOMSTORESCATEGORY ) )
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(catList));
                    }
                }

                if (item.Tracks != null && item.Tracks.Length > 0)
                {
                    MusicBrainz musicBrainz = new MusicBrainz();

                    System.Data.DataTable dataTable = null;

                    // Running times are looked up only when a MusicBrainz id is known;
                    // GetTracksByID fills dataTable through its ref parameter.
                    if (webSearch.MusicBrainzID != string.Empty)
                    {
                        StringList titleList = new StringList();

                        musicBrainz.GetTracksByID(webSearch.MusicBrainzID, ref dataTable, ref titleList);
                    }

                    foreach (LE.AmazonCA.TracksDisc trackDisc in item.Tracks)
                    {
                        for (int count = 0; count < trackDisc.Track.Length; count++)
                        {
                            // Disc and track numbers are parsed leniently: text that is not a
                            // number, such as "A1", leaves 0.
                            int discNo = 0;
                            int.TryParse(trackDisc.Number, out discNo);

                            int trackNo = 0;
                            int.TryParse(trackDisc.Track[count].Number, out trackNo);

                            WebSearchTrack track = new WebSearchTrack(discNo, trackNo, trackDisc.Track[count].Value);

                            int runningTime;

                            if (dataTable != null)
                            {
                                // The running time is matched by track title in the table, and
                                // only a positive value replaces the track's default.
                                runningTime = musicBrainz.GetTimeForTrackByTitle(trackDisc.Track[count].Value, ref dataTable);
                                if (runningTime > 0)
                                    track.RunningTime = runningTime;
                            }

                            // A track is appended only when DoesTrackExist returns false for it.
                            if (webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DoesTrackExist(track) == false)
                                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Tracks.Add(track);
                        }
                    }

                    // The table is disposed only after every track on every disc has been matched
                    // against it.
                    if (dataTable != null)
                        dataTable.Dispose();
                }
            }
            
            // The medium image is downloaded, and any failure, including a missing image, is
            // swallowed so the rest of the result is kept without a picture.
            Picture picture = null;
            
            try
            {
                picture = new Picture(item.MediumImage.URL);
                picture.GetPictureFromWeb();
                if (picture != null)
                {
                    // A picture is added only if the result has none yet, so a picture added
                    // earlier is kept.
                    if ( webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Count < 1 )
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Add(picture);
                }
            }
            catch
            {
                // just leave blank if any errors
            }
            
            // The detail page link is stored under this source's name.
            if ( item.DetailPageURL != string.Empty )
            {
                string linkSource = this.NameOfSource;
                string linkUrl = item.DetailPageURL;
                WebSearchLink tempWebSearchLink = new WebSearchLink(linkSource, linkUrl);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(tempWebSearchLink);
            }

            // This link is added for any media type whenever a MusicBrainz id is set, with its URL
            // built by GetURLForID.
            if (webSearch.MusicBrainzID != string.Empty)
            {
                string linkSource = "musicbrainz.org";
                string linkUrl = LE.MusicBrainz.GetURLForID(webSearch.MusicBrainzID);
                WebSearchLink tempWebSearchLink = new WebSearchLink(linkSource, linkUrl);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(tempWebSearchLink);
            }
        }
        #endregion

        #endregion
    }
}
