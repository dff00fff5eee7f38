/*
 * Queries the Canadian catalogue's SOAP service in two stages. SearchForListOfItems builds an
 * ItemSearch from the inherited searchTerm and the WebSearch's media type, then pages through the
 * results by calling itself again. Each usable item becomes a short list result on the WebSearch.
 * SearchForItemDetails looks up the identifier at IndexOfCurrentSearchTerm in the term list and
 * copies people, publishing data, dimensions, categories, tracks, a cover picture and links into
 * the item result at the same index. Each network call makes its own HTTPS client and signing
 * behaviour, and failures are reported as a source-name line plus a message line in the error
 * lists rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LE.AmazonCA;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

namespace LE {
	/// <summary>
	/// Supplies the Canadian endpoint and the mapping from its responses. The signing keys,
	/// subscription id, catalogue names, category filters and error texts are the unqualified TEXT_
	/// and ERROR_ constants, which this class inherits.
	/// </summary>
	public class AmazonCAWebSource : AmazonWebSource {
        public AmazonCAWebSource() {
		}
        #region "Search Methods"
        /// <summary>
        /// Fetches one result page per call and calls itself for the next page. ListOfErrors is
        /// cleared first, so errors left by an earlier search are dropped. A failing page returns
        /// at once, so only the first failure is reported and no further pages are requested.
        /// </summary>
        public override void SearchForListOfItems(WebSearch webSearch) {
            ItemSearchResponse response = null;
            Item[] items = null;
            webSearch.ListOfErrors.Clear();
            try {
                // Transport mode sends the calls over HTTPS. The receive limit is raised because
                // the binding's default of 65,536 bytes would reject a large response.
                BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                basicHttpBinding.MaxReceivedMessageSize = Int32.MaxValue;

                AWSECommerceServicePortTypeClient endpoint = new AWSECommerceServicePortTypeClient(basicHttpBinding, new EndpointAddress("https://webservices.amazon.ca/onca/soap?Service=AWSECommerceService"));
                // The behaviour is added before the first call because WCF applies endpoint
                // behaviours when the channel opens.
                endpoint.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));

                ItemSearch itemSearch = this.GetSearchForItemsRequest(webSearch);
                response = endpoint.ItemSearch(itemSearch);
                // Only the first Items group is read. A response without it throws here and is
                // handled by the catch below, like a transport failure.
                items = response.Items[0].Item;
            } catch (Exception exc) {
                webSearch.ListOfErrors.Add(this.NameOfSource + ":");
                // A service-reported error takes precedence over the exception text. Only the
                // first such error is shown, after the source-name line.
                if (response != null && response.OperationRequest.Errors != null)
                    webSearch.ListOfErrors.Add(response.OperationRequest.Errors[0].Message);
                else
                    webSearch.ListOfErrors.Add("General Error: " + exc.Message);
                return;
            }
            // An empty page also ends the paging, because it returns before the recursion below.
            if (items == null || items.Length < 1)
                return;
            this.GetListOfResultsFromSearch(items, webSearch);
            // The page limit is MaxNoOfResultsPerSearch divided by ten, using integer division.
            // For example, a maximum of 50 gives a limit of 5: if the counter starts at 0, it
            // reaches 1 through 4 and recurses each time, then stops at 5, so pages 1 to 5 are
            // requested. A maximum below 10 gives a limit of 0, so only the first page is fetched.
            // Cancelling stops further pages but keeps results already added.
            if (!webSearch.IsCancelled) {
                this.countOfRecursiveCalls++;
                if (this.countOfRecursiveCalls < (webSearch.MaxNoOfResultsPerSearch / 10))
                    this.SearchForListOfItems(webSearch);
            }
        }
        /// <summary>
        /// Builds the request for the current page. Only the branch that matches the media type
        /// sets a SearchIndex and a field. Artist searches set Author for print, Actor and/or
        /// Director for movies (both when both flags are on, neither when neither is), and Composer
        /// or else Artist for music. Title searches set Title. Any other search type sets no search
        /// field.
        /// </summary>
        private ItemSearch GetSearchForItemsRequest(WebSearch webSearch) {
            try {
                ItemSearchRequest itemSearchRequest = new ItemSearchRequest();

                if (webSearch.MediaType.Name == Media.MediaTypes.PRINT) {
                    itemSearchRequest.SearchIndex = TEXT_CATALOGNAMEFORPRINT;
                    if (webSearch.SearchType == WebSearch.SearchTypes.Artist)
                        itemSearchRequest.Author = this.searchTerm;
                    if (webSearch.SearchType == WebSearch.SearchTypes.Title)
                        itemSearchRequest.Title = this.searchTerm;
                }
                if (webSearch.MediaType.Name == Media.MediaTypes.MOVIE) {
                    itemSearchRequest.SearchIndex = TEXT_CATALOGNAMEFORVIDEO;
                    if (webSearch.SearchType == WebSearch.SearchTypes.Artist) {
                        if (webSearch.SearchByActor)
                            itemSearchRequest.Actor = this.searchTerm;
                        if (webSearch.SearchByDirector)
                            itemSearchRequest.Director = this.searchTerm;
                    }
                    if (webSearch.SearchType == WebSearch.SearchTypes.Title)
                        itemSearchRequest.Title = this.searchTerm;
                }
                if (webSearch.MediaType.Name == Media.MediaTypes.MUSIC) {
                    itemSearchRequest.SearchIndex = TEXT_CATALOGNAMEFORMUSIC;
                    if (webSearch.SearchType == WebSearch.SearchTypes.Artist) {
                        if (webSearch.SearchByComposer)
                            itemSearchRequest.Composer = this.searchTerm;
                        else
                            itemSearchRequest.Artist = this.searchTerm;
                    }
                    if (webSearch.SearchType == WebSearch.SearchTypes.Title)
                        itemSearchRequest.Title = this.searchTerm;
                }
                // ItemPage is one-based and the counter counts pages already fetched. For example,
                // after two pages the counter is 2, so page "3" is requested.
                itemSearchRequest.ItemPage = Convert.ToString(this.countOfRecursiveCalls + 1);
                // Medium results are enough for the list because only the title, the identifier
                // and the first creator are read from each item.
                itemSearchRequest.ResponseGroup = new string[] { TEXT_MEDIUMRESULTS };
                ItemSearchRequest[] itemSearchRequestArray = new ItemSearchRequest[] { itemSearchRequest };

                ItemSearch itemSearch = new ItemSearch();
                itemSearch.SubscriptionId = TEXT_SUSCRIPTIONID;
                itemSearch.Request = itemSearchRequestArray;
                return itemSearch;
            } catch (Exception exc) {
                webSearch.ListOfErrors.Add(this.NameOfSource + ":");
                webSearch.ListOfErrors.Add("General Error: " + exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Turns one page of items into list results in the order the service sent them. An item is
        /// skipped when it is null, has no title, or lacks the identifier its media type needs.
        /// Titles are shortened by Helper.GetTrimmedString with a limit of 45. The creator shown is
        /// the first name of the relevant list, or empty when that list is missing.
        /// </summary>
        private void GetListOfResultsFromSearch(Item[] items, WebSearch webSearch) {
            for (int index = 0; index < items.Length; index++) {
                Item item = items[index];
                if (item == null || item.ItemAttributes.Title == null)
                    continue;
                String firstName = String.Empty;
                // Print items need an ISBN, because that ISBN becomes the result's identifier.
                if (webSearch.MediaType.Name == Media.MediaTypes.PRINT && item.ItemAttributes.ISBN == null)
                    continue;
                if (webSearch.MediaType.Name == Media.MediaTypes.PRINT) {
                    if (item.ItemAttributes.Author != null && item.ItemAttributes.Author.Length > 0)
                        firstName = item.ItemAttributes.Author[0];
                }
                // Movies and music are both keyed by UPC, so items that carry only an EAN or other
                // code are skipped here.
                if (webSearch.MediaType.Name == Media.MediaTypes.MOVIE && item.ItemAttributes.UPC == null)
                    continue;
                // For movies the first director wins, and the first actor is used only when there
                // is no director.
                if (webSearch.MediaType.Name == Media.MediaTypes.MOVIE) {
                    if (item.ItemAttributes.Director != null && item.ItemAttributes.Director.Length > 0)
                        firstName = item.ItemAttributes.Director[0];
                    else {
                        if (item.ItemAttributes.Actor != null && item.ItemAttributes.Actor.Length > 0)
                            firstName = item.ItemAttributes.Actor[0];
                    }
                }
                if (webSearch.MediaType.Name == Media.MediaTypes.MUSIC && item.ItemAttributes.UPC == null)
                    continue;
                if (webSearch.MediaType.Name == Media.MediaTypes.MUSIC) {
                    if (item.ItemAttributes.Artist != null && item.ItemAttributes.Artist.Length > 0)
                        firstName = item.ItemAttributes.Artist[0];
                }
                WebSearchListResult webSearchListResult = null;
                String title = item.ItemAttributes.Title;
                title = Helper.GetTrimmedString(title, 45, true);
                // The result keeps the same kind of identifier that GetItemLookupRequest looks up
                // for that media type: the ISBN for print and the UPC for movies and music, unless
                // SearchByAsin is set.
                if (webSearch.MediaType.Name == Media.MediaTypes.PRINT)
                    webSearchListResult = new WebSearchListResult(item.ItemAttributes.ISBN, title, firstName, this.NameOfSource);
                if (webSearch.MediaType.Name == Media.MediaTypes.MOVIE)
                    webSearchListResult = new WebSearchListResult(item.ItemAttributes.UPC, title, firstName, this.NameOfSource);
                if (webSearch.MediaType.Name == Media.MediaTypes.MUSIC)
                    webSearchListResult = new WebSearchListResult(item.ItemAttributes.UPC, title, firstName, this.NameOfSource);
                webSearch.ListOfSearchResults.Add(webSearchListResult);
            }
        }
        /// <summary>
        /// Looks up full details for the identifier at IndexOfCurrentSearchTerm. Failures are
        /// written both to ListOfErrors and to the error list that GetWebResultListForCurrentSearch
        /// returns, so the message stays attached to this term. The cancel check comes before any
        /// network work.
        /// </summary>
        public override void SearchForItemDetails(WebSearch webSearch) {
            ItemLookupResponse response = null;
            Item[] items = null;
            webSearch.ListOfErrors.Clear();
            if (webSearch.IsCancelled)
                return;
            try {
                BasicHttpBinding basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                basicHttpBinding.MaxReceivedMessageSize = Int32.MaxValue;

                AWSECommerceServicePortTypeClient endpoint = new AWSECommerceServicePortTypeClient(basicHttpBinding, new EndpointAddress("https://webservices.amazon.ca/onca/soap?Service=AWSECommerceService"));
                endpoint.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));
                ItemLookup itemLookup = this.GetItemLookupRequest(webSearch);
                response = endpoint.ItemLookup(itemLookup);
                items = response.Items[0].Item;
            } catch (Exception exc) {
                String sErr1 = this.NameOfSource + ":";
                webSearch.ListOfErrors.Add(sErr1);
                // The same two lines go to both lists, so a caller reading either list sees the
                // source name before the message.
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr1);

                if (response != null && response.OperationRequest.Errors != null) {
                    String sErr2 = response.OperationRequest.Errors[0].Message;
                    webSearch.ListOfErrors.Add(sErr2);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr2);
                }
                else {
                    String sErr2 = "General Error: " + exc.Message;
                    webSearch.ListOfErrors.Add(sErr2);
                    webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr2);
                }
                return;
            }
            // A lookup that returns nothing is reported only in the current result's list.
            // ListOfErrors stays cleared, so the overall search does not look failed.
            if (items == null || items.Length < 1) {
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(this.NameOfSource + ":");
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(ERROR_NODATAFORITEM);
            }
            else {
                // Cancellation is checked again because the lookup may have taken a while.
                if (!webSearch.IsCancelled)
                    this.GetListOfDetailsFromItem(items, webSearch);
            }
        }
        /// <summary>
        /// Builds the lookup for the current term. The term is used as an ISBN for print and as a
        /// UPC for movies. For music it is used as an ASIN when SearchByAsin is set, otherwise as a
        /// UPC. Failures are logged to both error lists and null is returned.
        /// </summary>
        private ItemLookup GetItemLookupRequest(WebSearch webSearch) {
            try {
                ItemLookupRequest itemLookupRequest = new ItemLookupRequest();

                if (webSearch.MediaType.Name == Media.MediaTypes.PRINT) {
                    itemLookupRequest.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
                    itemLookupRequest.IdType = ItemLookupRequestIdType.ISBN;
                    itemLookupRequest.SearchIndex = TEXT_CATALOGNAMEFORPRINT;
                    // IdTypeSpecified must be true or the serializer leaves IdType out of the
                    // request.
                    itemLookupRequest.IdTypeSpecified = true;
                }
                if (webSearch.MediaType.Name == Media.MediaTypes.MOVIE) {
                    itemLookupRequest.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
                    itemLookupRequest.IdType = ItemLookupRequestIdType.UPC;
                    itemLookupRequest.SearchIndex = TEXT_CATALOGNAMEFORVIDEO;
                    itemLookupRequest.IdTypeSpecified = true;
                }
                if (webSearch.MediaType.Name == Media.MediaTypes.MUSIC) {
                    itemLookupRequest.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
                    // ASIN lookups send no SearchIndex, and the music catalogue name is set only
                    // for UPC lookups.
                    if (webSearch.SearchByAsin)
                        itemLookupRequest.IdType = ItemLookupRequestIdType.ASIN;
                    else {
                        itemLookupRequest.IdType = ItemLookupRequestIdType.UPC;
                        itemLookupRequest.SearchIndex = TEXT_CATALOGNAMEFORMUSIC;
                    }

                    itemLookupRequest.IdTypeSpecified = true;
                }

                // Large results are needed because the detail mapping reads reviews, browse nodes,
                // tracks, images and dimensions.
                itemLookupRequest.ResponseGroup = new string[] { TEXT_LARGERESULTS };
                ItemLookupRequest[] itemLookupRequestArray = new ItemLookupRequest[] { itemLookupRequest };

                ItemLookup itemLookup = new ItemLookup();
                itemLookup.SubscriptionId = TEXT_SUSCRIPTIONID;
                itemLookup.Request = itemLookupRequestArray;
                return itemLookup;
            } catch (Exception exc) {
                String sErr1 = this.NameOfSource + ":";
                String sErr2 = "General Error: " + exc.Message;
                webSearch.ListOfErrors.Add(sErr1);
                webSearch.ListOfErrors.Add(sErr2);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr1);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr2);
                return null;
            }
        }
        /// <summary>
        /// Copies the first returned item into ListOfItemResults at IndexOfCurrentSearchTerm, so
        /// that list must already have an entry at that index. Before any field is written, the
        /// item must have a title and the identifier its media type needs. Otherwise a two-line
        /// error goes to the current result's list and nothing is written.
        /// </summary>
        private void GetListOfDetailsFromItem(Item[] items, WebSearch webSearch) {
            if (webSearch.IsCancelled)
                return;
            Item item = items[0];
            if (item == null || item.ItemAttributes.Title == null) {
                string sErr1 = this.NameOfSource + ":";
                string sErr2 = ERROR_NODATAFORITEM;
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr1);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr2);
                return;
            }
            if (webSearch.MediaType.Name == Media.MediaTypes.PRINT && item.ItemAttributes.ISBN == null) {
                string sErr1 = this.NameOfSource + ":";
                string sErr2 = ERROR_NOISBNFORITEM;
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr1);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr2);
                return;
            }
            // A movie passes with either a UPC or an EAN, but only the UPC is stored as BARCODE
            // further down, so an EAN-only movie gets a null barcode.
            if (webSearch.MediaType.Name == Media.MediaTypes.MOVIE && item.ItemAttributes.UPC == null && item.ItemAttributes.EAN == null) {
                string sErr1 = this.NameOfSource + ":";
                string sErr2 = ERROR_NOBARCODEFORITEM;
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr1);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr2);
                return;
            }
            if (webSearch.MediaType.Name == Media.MediaTypes.MUSIC && item.ItemAttributes.UPC == null) {
                string sErr1 = this.NameOfSource + ":";
                string sErr2 = ERROR_NOBARCODEFORITEM;
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr1);
                webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(sErr2);
                return;
            }

            // Title, display name and ASIN are written for every media type before the
            // type-specific fields.
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DisplayName = item.ItemAttributes.Title;
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("TITLE", item.ItemAttributes.Title);
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ASIN", item.ASIN);

            if (webSearch.MediaType.Name == Media.MediaTypes.PRINT) {
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ISBN", item.ItemAttributes.ISBN);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
                // CanAddArtist decides which names go into the result. The same filter is applied
                // to actors, directors and music artists below.
                if (item.ItemAttributes.Author != null) {
                    foreach (String sArtist in item.ItemAttributes.Author) {
                        if (webSearch.CanAddArtist(sArtist))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", sArtist);
                    }
                }
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEWEY", item.ItemAttributes.DeweyDecimalNumber);
                string sEdition = webSearch.GetFormattedEdition(item.ItemAttributes.Edition);
                // The edition is stored only when GetFormattedEdition returns a non-empty value
                // that Helper.IsValidInt accepts as a whole number. A textual edition is dropped.
                if (sEdition != String.Empty && Helper.IsValidInt(sEdition))
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("EDITION", sEdition);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("NOOFPAGES", item.ItemAttributes.NumberOfPages);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.PublicationDate);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Publisher);
                if (item.EditorialReviews != null && item.EditorialReviews.Length > 0) {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
                }
                if (item.ItemAttributes.ListPrice != null)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
                // Each dimension is stored only when present, using its numeric Value. The unit
                // attribute is not kept.
                if (item.ItemAttributes.ItemDimensions != null) {
                    if (item.ItemAttributes.ItemDimensions.Height != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Width != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Length != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString());
                }
                // Builds one category path per browse node. From each ancestor the walk follows
                // the first ancestor upward for at most three levels, skipping the generic
                // subjects node. The names are then reversed so the top level comes first, and the
                // node's own name is appended. For example, a node N with parent P, grandparent G
                // and great-grandparent R gives [R, G, P, N].
                if (item.BrowseNodes != null) {
                    BrowseNode[] nodeList = item.BrowseNodes.BrowseNode;
                    foreach (BrowseNode node in nodeList) {
                        List<String> sCategoryList = new List<String>();
                        BrowseNode[] nodeListResult = node.Ancestors ?? new BrowseNode[0];
                        foreach (BrowseNode nodeResult in nodeListResult) {
                            BrowseNode subjectNode = nodeResult;
                            for (int index = 0; subjectNode != null && index <= 2; index++) {
                                if (subjectNode.Name != TEXT_SUBJECTS)
                                    sCategoryList.Add(subjectNode.Name);
                                subjectNode = subjectNode.Ancestors != null ? subjectNode.Ancestors[0] : null;
                            }
                        }
                        sCategoryList.Reverse();
                        sCategoryList.Add(node.Name);
                        // Paths that contain the print catalogue name or either stores category
                        // are left out, so only subject categories are stored.
                        if (!(sCategoryList.Contains(TEXT_CATALOGNAMEFORPRINT) || sCategoryList.Contains(TEXT_STORESCATEGORY) || sCategoryList.Contains(TEXT_CUSTOMSTORESCATEGORY)))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", this.GetCategoryListToString(sCategoryList));
                    }
                }
            }
            if (webSearch.MediaType.Name == Media.MediaTypes.MOVIE) {
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
                if (item.ItemAttributes.Actor != null) {
                    foreach (String sArtist in item.ItemAttributes.Actor) {
                        if (webSearch.CanAddArtist(sArtist))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ACTOR", sArtist);
                    }
                }
                if (item.ItemAttributes.Director != null) {
                    foreach (String sArtist in item.ItemAttributes.Director) {
                        if (webSearch.CanAddArtist(sArtist))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DIRECTOR", sArtist);
                    }
                }
                // The original-language entry is written as LANGUAGEID first. Every other language
                // then goes through CanAddLanguage into SUBTITLE, so the original language never
                // appears among the subtitles.
                if (item.ItemAttributes.Languages != null) {
                    foreach (ItemAttributesLanguage language in item.ItemAttributes.Languages) {
                        if (language.Type == TEXT_ORIGINALLANGUAGE) {
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("LANGUAGEID", language.Name);
                        }
                    }
                }
                if (item.ItemAttributes.Languages != null) {
                    foreach (ItemAttributesLanguage language in item.ItemAttributes.Languages) {
                        if (language.Type == TEXT_ORIGINALLANGUAGE) { }
                        else {
                            if (webSearch.CanAddLanguage(language.Name))
                                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUBTITLE", language.Name);
                        }
                    }
                }
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOASPECTRATIOID", item.ItemAttributes.AspectRatio);
                // Each listed format is stored as its own VIDEOSTANDARDID value.
                if (item.ItemAttributes.Format != null && item.ItemAttributes.Format.Length > 0) {
                    foreach (String format in item.ItemAttributes.Format) {
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOSTANDARDID", format);
                    }
                }
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("REGIONID", item.ItemAttributes.RegionCode);
                // For movies, FORMATID comes from the product group, while print and music use the
                // binding.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.ProductGroup);
                if (item.ItemAttributes.RunningTime != null)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("RUNNINGTIME", item.ItemAttributes.RunningTime.Value.ToString());
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AGERATINGID", item.ItemAttributes.AudienceRating);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);
                if (item.EditorialReviews != null && item.EditorialReviews.Length > 0) {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
                }
                if (item.ItemAttributes.ListPrice != null)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
                if (item.ItemAttributes.ItemDimensions != null) {
                    if (item.ItemAttributes.ItemDimensions.Height != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Width != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Length != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString());
                }
                if (item.BrowseNodes != null) {
                    BrowseNode[] nodeList = item.BrowseNodes.BrowseNode;
                    foreach (BrowseNode node in nodeList) {
                        List<String> sCategoryList = new List<String>();
                        BrowseNode[] nodeListResult = node.Ancestors ?? new BrowseNode[0];
                        foreach (BrowseNode nodeResult in nodeListResult) {
                            BrowseNode subjectNode = nodeResult;
                            for (int index = 0; subjectNode != null && index <= 2; index++) {
                                // For movies the walk also skips the genres node and the DVD
                                // catalogue node, and only the stores categories exclude a path.
                                if (subjectNode.Name != TEXT_GENRES && subjectNode.Name != TEXT_CATALOGNAMEFORDVD)
                                    sCategoryList.Add(subjectNode.Name);
                                subjectNode = subjectNode.Ancestors != null ? subjectNode.Ancestors[0] : null;
                            }
                        }
                        sCategoryList.Reverse();
                        sCategoryList.Add(node.Name);
                        if (!(sCategoryList.Contains(TEXT_STORESCATEGORY) || sCategoryList.Contains(TEXT_CUSTOMSTORESCATEGORY)))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", this.GetCategoryListToString(sCategoryList));
                    }
                }
            }
            if (webSearch.MediaType.Name == Media.MediaTypes.MUSIC) {
                // FreeDB and MusicBrainz ids come from the WebSearch, not from the response, and
                // are written only when they are non-empty.
                if (webSearch.FreeDbID != String.Empty)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FREEDBID", webSearch.FreeDbID);
                if (webSearch.MusicBrainzID != String.Empty)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("MUSICBRAINZID", webSearch.MusicBrainzID);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
                if (item.ItemAttributes.Artist != null) {
                    foreach (String sArtist in item.ItemAttributes.Artist) {
                        if (webSearch.CanAddArtist(sArtist))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", sArtist);
                    }
                }
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);
                // The studio is stored under both PUBLISHERID and STUDIOID.
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("STUDIOID", item.ItemAttributes.Studio);
                if (item.EditorialReviews != null && item.EditorialReviews.Length > 0) {
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
                }
                if (item.ItemAttributes.ListPrice != null)
                    webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
                if (item.ItemAttributes.ItemDimensions != null) {
                    if (item.ItemAttributes.ItemDimensions.Height != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Width != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());
                    if (item.ItemAttributes.ItemDimensions.Length != null)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString());
                }
                if (item.BrowseNodes != null) {
                    BrowseNode[] nodeList = item.BrowseNodes.BrowseNode;
                    foreach (BrowseNode node in nodeList) {
                        List<String> sCategoryList = new List<String>();
                        BrowseNode[] nodeListResult = node.Ancestors ?? new BrowseNode[0];
                        foreach (BrowseNode nodeResult in nodeListResult) {
                            BrowseNode subjectNode = nodeResult;
                            for (int index = 0; subjectNode != null && index <= 2; index++) {
                                // For music the walk skips the genres, music catalogue and styles
                                // nodes before the same stores filter is applied.
                                if (subjectNode.Name != TEXT_GENRES && subjectNode.Name != TEXT_CATALOGNAMEFORMUSIC && subjectNode.Name != TEXT_STYLESCATEGORY)
                                    sCategoryList.Add(subjectNode.Name);
                                subjectNode = subjectNode.Ancestors != null ? subjectNode.Ancestors[0] : null;
                            }
                        }
                        sCategoryList.Reverse();
                        sCategoryList.Add(node.Name);
                        if (!(sCategoryList.Contains(TEXT_STORESCATEGORY) || sCategoryList.Contains(TEXT_CUSTOMSTORESCATEGORY)))
                            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", this.GetCategoryListToString(sCategoryList));
                    }
                }
                // Creates one track per listed disc track. When a MusicBrainz id is set, the track
                // list is loaded once into a table and running times are matched by title. Only a
                // positive time is kept. Numbers that do not parse stay 0, so disc "2" with track
                // "07" gives 2 and 7, while a non-numeric disc gives 0. Tracks that DoesTrackExist
                // reports are not added again.
                if (item.Tracks != null && item.Tracks.Length > 0) {
                    MusicBrainz musicBrainz = new MusicBrainz();
                    DataTable t = null;
                    if (webSearch.MusicBrainzID != String.Empty) {
                        StringList slErr = new StringList();
                        musicBrainz.GetTracksByID(webSearch.MusicBrainzID, ref t, ref slErr);
                    }
                    foreach (TracksDisc disc in item.Tracks) {
                        for (int icounttrack = 0; icounttrack < disc.Track.Length; icounttrack++) {
                            int iDiscNo = 0;
                            Int32.TryParse(disc.Number, out iDiscNo);
                            int iTrackNo = 0;
                            Int32.TryParse(disc.Track[icounttrack].Number, out iTrackNo);
                            WebSearchTrack detailTrack = new WebSearchTrack(iDiscNo, iTrackNo, disc.Track[icounttrack].Value);
                            if (t != null) {
                                int iRunningTime = musicBrainz.GetTimeForTrackByTitle(disc.Track[icounttrack].Value, ref t);
                                if (iRunningTime > 0)
                                    detailTrack.RunningTime = iRunningTime;
                            }
                            if (!webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DoesTrackExist(detailTrack))
                                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Tracks.Add(detailTrack);
                        }
                    }
                    // The table filled by MusicBrainz is disposed here, after every track has been
                    // matched.
                    if (t != null)
                        t.Dispose();
                }
            }
            // The cover is fetched from the medium image address. Any failure, including a missing
            // image, is silently ignored. A picture is added only when the result has none yet, so
            // an earlier source's picture is kept.
            Picture pic = null;
            try {
                pic = new Picture(item.MediumImage.URL);
                pic.GetPictureFromWeb();
                if (pic != null)
                    if (webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Count < 1)
                        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Add(pic);
            } catch { }
            // The product page link is labelled with this source's name.
            if (item.DetailPageURL != String.Empty) {
                String name = this.NameOfSource;
                String url = item.DetailPageURL;
                WebSearchLink link = new WebSearchLink(name, url);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(link);
            }
            // When a MusicBrainz id was supplied, a second link is added, built from that id by
            // MusicBrainz.GetURLForID.
            if (webSearch.MusicBrainzID != String.Empty) {
                String name = "musicbrainz.org";
                String url = MusicBrainz.GetURLForID(webSearch.MusicBrainzID);
                WebSearchLink link = new WebSearchLink(name, url);
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(link);
            }
        }
        #endregion
    }
}
