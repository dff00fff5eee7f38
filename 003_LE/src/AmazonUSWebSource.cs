/*
 * Talks to the store's SOAP product service over HTTPS in two stages. SearchForListOfItems builds
 * a paged keyword search from the current WebSearch, keeps each hit that carries the right ISBN or
 * UPC, and adds one short list entry per hit. It then calls itself for the next page until the
 * page limit is reached or the search is cancelled. Later, SearchForItemDetails looks up one code
 * (ISBN, UPC or ASIN), and GetListOfDetailsFromItem copies the first returned item into the
 * WebSearch result slot at IndexOfCurrentSearchTerm as named fields, tracks, a cover picture and
 * links. Both stages share the WebSearch object, report failures as a source-name line plus a
 * message, and read the inherited page counter and search term.
 */
using System;
using System.Collections.Generic;
using System.Data;

using LE;

namespace LE
{
	/// <summary>
	/// AmazonUSWebSource (Amazon searches in US).
	/// </summary>
	public class AmazonUSWebSource : AmazonWebSource
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public AmazonUSWebSource()
		{
			
		}
		
		#region ************* [OVERRIDENE METHODS] *************
		
		/// <summary>
		/// Searches for all items that mate the search criterias and show them in a list.
		/// </summary>
		/// <param name="webSearch">Current web search.</param>
		public override void SearchForListOfItems(WebSearch webSearch)
		{
			// Declared outside the try so the catch can tell an error the service reported in a
			// response that arrived from a failure before any response.
			LE.AmazonCA.ItemSearchResponse    itemSearchResponse = null;
			LE.AmazonCA.Item[]                itemsArray         = null;

			// Errors are cleared on every call, so after the paging recursion below only the
			// errors of the last page fetched remain.
			webSearch.ListOfErrors.Clear();
			
			try
			{
				// Transport security means HTTPS; the message size and string quotas are raised to
				// the maximum so large result pages are not rejected by WCF's default limits.
				System.ServiceModel.BasicHttpBinding httpBinding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
				httpBinding.MaxReceivedMessageSize            = Int32.MaxValue;
				httpBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
				
				LE.AmazonCA.AWSECommerceServicePortTypeClient amazonClient = new LE.AmazonCA.AWSECommerceServicePortTypeClient(httpBinding, new System.ServiceModel.EndpointAddress("https://webservices.amazon.com/onca/soap?Service=AWSECommerceService"));
				
				// Every outgoing message passes through this endpoint behavior, built from the two
				// key constants; WCF only honours behaviors added before the channel is opened by
				// the first call, so this must stay ahead of ItemSearch.
				amazonClient.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));
				
				// The builder reads the media type, search type and inherited page counter; if
				// building fails it records an error and returns null, and the exception this
				// raises on the next line ends in the catch below.
				LE.AmazonCA.ItemSearch searchRequest = this.GetSearchForItemsRequest(webSearch);
				// Replaces the access key the builder set with the key that is also used for
				// signing.
				searchRequest.AWSAccessKeyId = TEXT_PKEY;
				
				itemSearchResponse = amazonClient.ItemSearch(searchRequest);
				// Only the first Items group is read; a response without one throws and is
				// reported by the catch.
				itemsArray          = itemSearchResponse.Items[0].Item;
			}
			catch (Exception exp)
			{
				webSearch.ListOfErrors.Add(NameOfSource + ":");
				// When the service answered with its own error list, its first message is shown
				// instead of the exception text.
				if (itemSearchResponse != null && itemSearchResponse.OperationRequest.Errors != null) webSearch.ListOfErrors.Add(itemSearchResponse.OperationRequest.Errors[0].Message);
				else webSearch.ListOfErrors.Add("General Error: " + exp.Message);
				return;
			}
			
			// An empty page ends the search quietly with no error, which also stops any further
			// paging.
			if (itemsArray == null || itemsArray.Length < 1) 
			{
				return;
			}
			
			// Only pages with at least one item reach the list builder and the paging step.
			this.GetListOfResultsFromSearch(itemsArray, webSearch);
			
			// Paging: each pass raises the counter, which GetSearchForItemsRequest turns into
			// ItemPage = counter + 1. With MaxNoOfResultsPerSearch 50 the limit is 50 / 10 = 5; if
			// the counter starts at 0, pages 1 to 5 are fetched, and after page 5 the test 5 < 5
			// fails. Integer division means any maximum under 10 fetches only the first page.
			if(!webSearch.IsCancelled) 
			{
				countOfRecursiveCalls++;

				if(countOfRecursiveCalls < (webSearch.MaxNoOfResultsPerSearch / 10)) 
				{
					this.SearchForListOfItems(webSearch);
				}
			}
		}

		/// <summary>
		/// Builds the item search request for the Amazon web service from the current search.
		/// </summary>
		/// <param name="webSearch">Current web search.</param>
		/// <returns>Item search request for AmazonWebService.</returns>
		private LE.AmazonCA.ItemSearch GetSearchForItemsRequest(WebSearch webSearch)
		{
			// Any exception while building is recorded in the search's error list and turned into
			// a null return.
			try
			{
				LE.AmazonCA.ItemSearchRequest itemSearchRequest = new LE.AmazonCA.ItemSearchRequest();

				// The media type name picks the catalogue index and the request field that gets
				// the inherited search term; a name other than PRINT, MOVIE or MUSIC leaves both
				// unset.
				if (webSearch.MediaType.Name == "PRINT")
				{
					itemSearchRequest.SearchIndex = TEXT_CATALOGNAMEFORPRINT;
					// Artist searches on books go to the author field.
					if (webSearch.SearchType == WebSearch.SearchTypes.Artist) itemSearchRequest.Author = searchTerm;
					if (webSearch.SearchType == WebSearch.SearchTypes.Title)  itemSearchRequest.Title  = searchTerm;
				}
				if (webSearch.MediaType.Name == "MOVIE")
				{
					itemSearchRequest.SearchIndex = TEXT_CATALOGNAMEFORVIDEO;
					if (webSearch.SearchType == WebSearch.SearchTypes.Artist)
					{
						// Both flags can be true, and then the term is sent as actor and as
						// director together; with neither flag set no person field is filled.
						if (webSearch.SearchByActor)	itemSearchRequest.Actor    = searchTerm;
						if (webSearch.SearchByDirector)	itemSearchRequest.Director = searchTerm;
					}
					if (webSearch.SearchType == WebSearch.SearchTypes.Title)  itemSearchRequest.Title	= searchTerm;
				}
				if (webSearch.MediaType.Name == "MUSIC")
				{
					itemSearchRequest.SearchIndex = TEXT_CATALOGNAMEFORMUSIC;
					if (webSearch.SearchType == WebSearch.SearchTypes.Artist) 
					{
						// Music artist searches use the composer field only when asked to, and the
						// performer field otherwise.
						if (webSearch.SearchByComposer) itemSearchRequest.Composer = searchTerm;
						else							itemSearchRequest.Artist   = searchTerm;
					}
					if (webSearch.SearchType == WebSearch.SearchTypes.Title) itemSearchRequest.Title  = searchTerm;
				}
				
				// ItemPage is one more than the inherited pass counter, so counter 0 asks for page
				// 1 and counter 2 asks for page 3.
				itemSearchRequest.ItemPage		= (countOfRecursiveCalls+1).ToString();
				// List searches ask for the medium response group; detail lookups ask for the
				// large one.
				itemSearchRequest.ResponseGroup	= new string[] { TEXT_MEDIUMRESULTS };

				LE.AmazonCA.ItemSearchRequest[] itemSearchRequests ={itemSearchRequest};

				// The outer envelope carries the associate tag and key, and the single request
				// goes in as a one-element array.
				LE.AmazonCA.ItemSearch itemSearch = new LE.AmazonCA.ItemSearch();
				itemSearch.AssociateTag		= TEXT_ASSOCID;
				itemSearch.AWSAccessKeyId	= TEXT_SUSCRIPTIONID;
				itemSearch.Request			= itemSearchRequests;

				return itemSearch;
			}
			catch (Exception exp)
			{
				webSearch.ListOfErrors.Add(NameOfSource + ":");
				webSearch.ListOfErrors.Add("General Error: " + exp.Message);
				return null;
			}
		}

		/// <summary>
		/// Gets a list of all items that match the search criterias.
		/// </summary>
		/// <param name="items">Items from Amazon AWS</param>
		/// <param name="webSearch">Current web search</param>
		private void GetListOfResultsFromSearch(LE.AmazonCA.Item[] items, WebSearch webSearch)
		{
			for(int item = 0; item < items.Length; item++) 
			{
				LE.AmazonCA.Item itemResult = items[item];

				// Entries without a title are skipped. The per-type checks below also drop books
				// without an ISBN and films or music without a UPC, because that code becomes the
				// entry's key.
				if (itemResult == null || itemResult.ItemAttributes.Title == null) 
				{
					continue;
				}

				string nameOfArtist = string.Empty;
				
				if (webSearch.MediaType.Name == "PRINT" && itemResult.ItemAttributes.ISBN == null)
				{
					continue;
				}
				// For books the first listed author stands for the artist; with no author the name
				// stays empty.
				if (webSearch.MediaType.Name == "PRINT")
				{					
					if (itemResult.ItemAttributes.Author != null && itemResult.ItemAttributes.Author.Length > 0)	nameOfArtist = itemResult.ItemAttributes.Author[0];
				}
				if (webSearch.MediaType.Name == "MOVIE" && itemResult.ItemAttributes.UPC == null)
				{
					continue;
				}
				// Films prefer the first director and fall back to the first actor.
				if (webSearch.MediaType.Name == "MOVIE")
				{
					if (itemResult.ItemAttributes.Director != null && itemResult.ItemAttributes.Director.Length > 0)	nameOfArtist = itemResult.ItemAttributes.Director[0];
					else if (itemResult.ItemAttributes.Actor != null && itemResult.ItemAttributes.Actor.Length > 0)	nameOfArtist = itemResult.ItemAttributes.Actor[0];
				}
				if (webSearch.MediaType.Name == "MUSIC" && itemResult.ItemAttributes.UPC == null)
				{
					continue;
				}
				if (webSearch.MediaType.Name == "MUSIC")
				{
					if (itemResult.ItemAttributes.Artist != null && itemResult.ItemAttributes.Artist.Length > 0)	nameOfArtist = itemResult.ItemAttributes.Artist[0];
				}
				
				WebSearchListResult webSearchListResult = null;

				string itemName = itemResult.ItemAttributes.Title;
				// The title is passed through Helper.GetTrimmedString with a length of 45 before
				// it is shown in the list.
				itemName = Helper.GetTrimmedString(itemName, 45, true);
				
				// The key stored with each entry is the ISBN for books and the UPC otherwise, the
				// same kind of code GetItemLookupRequest later sends as the lookup id.
				if (webSearch.MediaType.Name == "PRINT") webSearchListResult = new WebSearchListResult(itemResult.ItemAttributes.ISBN, itemName, nameOfArtist, this.NameOfSource);
				if (webSearch.MediaType.Name == "MOVIE") webSearchListResult = new WebSearchListResult(itemResult.ItemAttributes.UPC,  itemName, nameOfArtist, this.NameOfSource);
				if (webSearch.MediaType.Name == "MUSIC") webSearchListResult = new WebSearchListResult(itemResult.ItemAttributes.UPC,  itemName, nameOfArtist, this.NameOfSource);
				
				webSearch.ListOfSearchResults.Add(webSearchListResult);
			}
		}

		/// <summary>
		/// Searches for more information about a given entity.
		/// </summary>
		/// <param name="webSearch">Current web search.</param>
		public override void SearchForItemDetails(WebSearch webSearch)
		{
			// Declared outside the try so the catch can report the service's own error when a
			// response arrived.
			LE.AmazonCA.ItemLookupResponse itemLookupResponse = null;
			LE.AmazonCA.Item[] itemsArray = null;

			// Errors from earlier calls are cleared first, then a cancelled search returns before
			// any request is sent.
			webSearch.ListOfErrors.Clear();

			if(webSearch.IsCancelled) 
			{
				return;
			}

			try
			{
				// Uses the same HTTPS binding as the list search with the message size raised; the
				// signing behavior must again be added before the first call.
				System.ServiceModel.BasicHttpBinding httpBinding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
				httpBinding.MaxReceivedMessageSize = Int32.MaxValue;
				
				LE.AmazonCA.AWSECommerceServicePortTypeClient amazonClient = new LE.AmazonCA.AWSECommerceServicePortTypeClient(httpBinding, new System.ServiceModel.EndpointAddress("https://webservices.amazon.com/onca/soap?Service=AWSECommerceService"));
				
				amazonClient.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));
				
				// GetItemLookupRequest reads the term at IndexOfCurrentSearchTerm; its key is then
				// replaced with the signing key, as in the list search.
				LE.AmazonCA.ItemLookup lookupRequest = this.GetItemLookupRequest(webSearch);
				lookupRequest.AWSAccessKeyId = TEXT_PKEY;

				itemLookupResponse = amazonClient.ItemLookup(lookupRequest);
				itemsArray         = itemLookupResponse.Items[0].Item;
			}
			catch (Exception exp)
			{
				// Lookup failures are written twice, to the search's own error list and to the
				// current search's result list, each time as a source-name line followed by the
				// message.
				string nameOfSource  = NameOfSource + ":";
				webSearch.ListOfErrors.Add(nameOfSource);
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(nameOfSource);
				
				if (itemLookupResponse != null && itemLookupResponse.OperationRequest.Errors != null)
				{
					string textError = itemLookupResponse.OperationRequest.Errors[0].Message;
					webSearch.ListOfErrors.Add(textError);
					webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(textError);
				}
				else
				{
					string textError = "General Error: " + exp.Message;
					webSearch.ListOfErrors.Add(textError);
					webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(textError);
				}
				return;
			}
			
			// A lookup that finds no item is reported only in the current result list, not in the
			// search's own error list.
			if (itemsArray == null || itemsArray.Length < 1) 
			{
				string nameOfSource = NameOfSource + ":";
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(nameOfSource);
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(ERROR_NODATAFORITEM);
			}
			else
			{
				// Cancellation is checked again after the lookup, so a cancel that arrives late
				// skips copying the details.
				if(!webSearch.IsCancelled) 
				{
					this.GetListOfDetailsFromItem(itemsArray, webSearch);
				}
			}
		}
		
		/// <summary>
		/// Builds the item lookup request for the Amazon web service for the selected entity.
		/// </summary>
		/// <param name="webSearch">Current web search.</param>
		/// <returns>Item lookup request for AmazonWebService.</returns>
		private LE.AmazonCA.ItemLookup GetItemLookupRequest(WebSearch webSearch)
		{
			try
			{
				LE.AmazonCA.ItemLookupRequest itemLookupRequest = new LE.AmazonCA.ItemLookupRequest();

				if (webSearch.MediaType.Name == "PRINT")
				{
					// All three media types send the current search term as the single item id;
					// books look it up as an ISBN in the print catalogue.
					itemLookupRequest.ItemId = new string[] {webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm]};
					itemLookupRequest.IdType = LE.AmazonCA.ItemLookupRequestIdType.ISBN;
					itemLookupRequest.SearchIndex = TEXT_CATALOGNAMEFORPRINT;
					// The Specified flag makes the serializer include IdType; without it the enum
					// value would be left out of the request.
					itemLookupRequest.IdTypeSpecified = true;
				}
				if (webSearch.MediaType.Name == "MOVIE")
				{
					itemLookupRequest.ItemId = new string[] {webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm]};
					itemLookupRequest.IdType = LE.AmazonCA.ItemLookupRequestIdType.UPC;
					itemLookupRequest.SearchIndex = TEXT_CATALOGNAMEFORVIDEO;
					itemLookupRequest.IdTypeSpecified = true;
				}
				if (webSearch.MediaType.Name == "MUSIC")
				{
					itemLookupRequest.ItemId = new string[] {webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm]};
					// With SearchByAsin the term is treated as an ASIN and no catalogue index is
					// set; otherwise it is looked up as a UPC in the music catalogue.
					if (webSearch.SearchByAsin) itemLookupRequest.IdType = LE.AmazonCA.ItemLookupRequestIdType.ASIN;
					else
					{
						itemLookupRequest.IdType = LE.AmazonCA.ItemLookupRequestIdType.UPC;
						itemLookupRequest.SearchIndex = TEXT_CATALOGNAMEFORMUSIC;
					}
					itemLookupRequest.IdTypeSpecified = true;
				}
				
				// Detail lookups ask for the large response group.
				itemLookupRequest.ResponseGroup = new string[] { TEXT_LARGERESULTS };

				LE.AmazonCA.ItemLookupRequest[] itemLookupRequests ={itemLookupRequest};

				LE.AmazonCA.ItemLookup itemLookup = new LE.AmazonCA.ItemLookup();
				itemLookup.AssociateTag    = TEXT_ASSOCID;
				itemLookup.AWSAccessKeyId  = TEXT_SUSCRIPTIONID;
				itemLookup.Request         = itemLookupRequests;

				return itemLookup;
			}
			catch (Exception exp)
			{
				// Build failures are recorded in both error lists, in the same way as lookup
				// failures.
				string nameOfSource  = NameOfSource + ":";
				string textError     = "General Error: " + exp.Message;
				webSearch.ListOfErrors.Add(nameOfSource);
				webSearch.ListOfErrors.Add(textError);
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(nameOfSource);
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(textError);
				return null;
			}
		}

		/// <summary>
		/// Gets a list of entity details based on the search criterias.
		/// </summary>
		/// <param name="items">Items from Amazon webservice.</param>
		/// <param name="webSearch">Current web search.</param>
		private void GetListOfDetailsFromItem(LE.AmazonCA.Item[] items, WebSearch webSearch)
		{
			// Only the first returned item is used, even when the lookup matches several.
			LE.AmazonCA.Item item = items[0];

			if(webSearch.IsCancelled) 
			{
				return;
			}

			// Each failed check writes a source-name line and a message to the current result list
			// and then stops, so no partial details are stored.
			if (item == null || item.ItemAttributes.Title == null) 
			{
				string nameOfSource  = NameOfSource + ":";
				string textError     = ERROR_NODATAFORITEM;
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(nameOfSource);
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(textError);
				return;
			}
			
			if (webSearch.MediaType.Name == "PRINT" && item.ItemAttributes.ISBN == null)
			{
				string nameOfSource  = NameOfSource + ":";
				string textError     = ERROR_NOISBNFORITEM;
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(nameOfSource);
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(textError);
				return;
			}
			// Films pass this check with either a UPC or an EAN, while music needs a UPC.
			if (webSearch.MediaType.Name == "MOVIE" && (item.ItemAttributes.UPC == null && item.ItemAttributes.EAN == null))
			{
				string nameOfSource  = NameOfSource + ":";
				string textError     = ERROR_NOBARCODEFORITEM;
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(nameOfSource);
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(textError);
				return;
			}
			if (webSearch.MediaType.Name == "MUSIC" && item.ItemAttributes.UPC == null)
			{
				string nameOfSource  = NameOfSource + ":";
				string textError     = ERROR_NOBARCODEFORITEM;
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(nameOfSource);
				webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(textError);
				return;
			}
			
			// All details go into the result slot at IndexOfCurrentSearchTerm as named fields; the
			// title also becomes the slot's display name, and the ASIN is kept for every media
			// type.
			webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DisplayName = item.ItemAttributes.Title;
			webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("TITLE", item.ItemAttributes.Title);
			webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ASIN" , item.ASIN);

			if (webSearch.MediaType.Name == "PRINT")
			{
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ISBN" , item.ItemAttributes.ISBN);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
				
				string[] arrayOfAuthors = item.ItemAttributes.Author;
				if (arrayOfAuthors != null)
				{
					foreach (string nameOfAuthor in arrayOfAuthors)
					{
						// Each author is added only when the search's CanAddArtist allows it.
						if (webSearch.CanAddArtist(nameOfAuthor)) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", nameOfAuthor);
					}
				}
				
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);

				// The edition is kept only when the formatted text is non-empty and parses as an
				// integer.
				string textEdition = webSearch.GetFormattedEdition(item.ItemAttributes.Edition);
				if (textEdition != string.Empty && Helper.IsValidInt(textEdition)) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("EDITION", textEdition);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("NOOFPAGES", item.ItemAttributes.NumberOfPages);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.PublicationDate);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Publisher);
				if(item.EditorialReviews != null && item.EditorialReviews.Length > 0) 
				{
					// Only the first editorial review is used, with its HTML tags stripped.
					webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
				}
				
				// The list price and each dimension are added only when present; missing parts are
				// skipped one at a time.
				if (item.ItemAttributes.ListPrice != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
				if (item.ItemAttributes.ItemDimensions != null)
				{
					if (item.ItemAttributes.ItemDimensions.Height != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
					if (item.ItemAttributes.ItemDimensions.Width  != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH" , item.ItemAttributes.ItemDimensions.Width.Value.ToString());
					if (item.ItemAttributes.ItemDimensions.Length != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH" , item.ItemAttributes.ItemDimensions.Length.Value.ToString());
				}
				// Builds one category path per browse node. For each ancestor of the node it
				// follows the first-ancestor chain and takes at most three names (index 0 to 2),
				// leaving out TEXT_SUBJECTS. The names arrive nearest first, so the list is
				// reversed and the node's own name appended: node X whose ancestor A has parent B
				// and grandparent C gives A, B, C, then C, B, A, X.
				if (item.BrowseNodes != null)
				{
					LE.AmazonCA.BrowseNode[] arrayOfNodes = item.BrowseNodes.BrowseNode;
					foreach (LE.AmazonCA.BrowseNode nodeItem in arrayOfNodes)
					{
						List<string> listOfNames = new List<string>();
						
						LE.AmazonCA.BrowseNode[] arrayOfAncestors = nodeItem.Ancestors;
						for (int indexAncestor = 0; arrayOfAncestors != null && indexAncestor < arrayOfAncestors.Length; indexAncestor++)
						{
							LE.AmazonCA.BrowseNode node = arrayOfAncestors[indexAncestor];
							for (int index = 0; node != null && index <= 2; index++)
							{
								if (node.Name != TEXT_SUBJECTS) listOfNames.Add(node.Name);
								node = node.Ancestors != null ? node.Ancestors[0] : null;
							}
						}
						listOfNames.Reverse();
						listOfNames.Add(nodeItem.Name);
						
						// Paths that pass through the print catalogue name or either store
						// category are dropped; the rest are joined by GetCategoryListToString and
						// stored.
						if (!listOfNames.Contains(TEXT_CATALOGNAMEFORPRINT) && !listOfNames.Contains(TEXT_STORESCATEGORY) && !listOfNames.Contains(TEXT_CUSTOMSTORESCATEGORY))
						{
							webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(listOfNames));
						}
					}
				}
			}
			if (webSearch.MediaType.Name == "MOVIE")
			{
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
				
				string[] arrayOfActors = item.ItemAttributes.Actor;
				if (arrayOfActors != null)
				{
					foreach (string nameOfActor in arrayOfActors)
					{
						// Actors and directors go through the same CanAddArtist filter as book
						// authors.
						if (webSearch.CanAddArtist(nameOfActor)) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ACTOR", nameOfActor);
					}
				}
				string[] arrayOfDirectors = item.ItemAttributes.Director;
				if (arrayOfDirectors != null)
				{
					foreach (string nameOfDirector in arrayOfDirectors)
					{
						if (webSearch.CanAddArtist(nameOfDirector)) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DIRECTOR", nameOfDirector);
					}
				}
				
				// Two passes over the languages: entries of the original-language type become
				// LANGUAGEID, and every other entry becomes SUBTITLE if CanAddLanguage allows it,
				// so all LANGUAGEID values are stored before any subtitle.
				LE.AmazonCA.ItemAttributesLanguage[] arrayOfLanguages = item.ItemAttributes.Languages;
				if (arrayOfLanguages != null)
				{
					foreach (LE.AmazonCA.ItemAttributesLanguage languageItem in arrayOfLanguages)
					{
						if (languageItem.Type == TEXT_ORIGINALLANGUAGE)
						{
							webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("LANGUAGEID", languageItem.Name);
						}
					}
				}
				
				if (arrayOfLanguages != null)
				{
					foreach (LE.AmazonCA.ItemAttributesLanguage languageItem in arrayOfLanguages)
					{
						if (languageItem.Type == TEXT_ORIGINALLANGUAGE) continue;
						if (webSearch.CanAddLanguage(languageItem.Name)) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUBTITLE", languageItem.Name);
					}
				}
				
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOASPECTRATIOID", item.ItemAttributes.AspectRatio);
				// Each format string is stored as a separate VIDEOSTANDARDID value.
				if (item.ItemAttributes.Format != null && item.ItemAttributes.Format.Length > 0)
				{
					foreach (string formatItem in item.ItemAttributes.Format)
					{
						webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOSTANDARDID", formatItem);
					}
				}
				
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("REGIONID", item.ItemAttributes.RegionCode);
				// For films the format field takes the product group, whereas books and music use
				// the binding.
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.ProductGroup);
				// The running time is added only when the service sent one.
				if (item.ItemAttributes.RunningTime != null)
				{
					webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("RUNNINGTIME", item.ItemAttributes.RunningTime.Value.ToString());
				}
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AGERATINGID", item.ItemAttributes.AudienceRating);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);
				if(item.EditorialReviews != null && item.EditorialReviews.Length > 0) 
				{
					webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
				}
				
				if (item.ItemAttributes.ListPrice != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
				if (item.ItemAttributes.ItemDimensions != null)
				{
					if (item.ItemAttributes.ItemDimensions.Height != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
					if (item.ItemAttributes.ItemDimensions.Width  != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH" , item.ItemAttributes.ItemDimensions.Width.Value.ToString());
					if (item.ItemAttributes.ItemDimensions.Length != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH" , item.ItemAttributes.ItemDimensions.Length.Value.ToString());
				}
				// Same category walk as for books, except the names left out are TEXT_GENRES and
				// TEXT_CATALOGNAMEFORDVD, and only the two store categories drop a path.
				if (item.BrowseNodes != null)
				{
					LE.AmazonCA.BrowseNode[] arrayOfNodes = item.BrowseNodes.BrowseNode;
					foreach (LE.AmazonCA.BrowseNode nodeItem in arrayOfNodes)
					{
						List<string> listOfNames = new List<string>();
						
						LE.AmazonCA.BrowseNode[] arrayOfAncestors = nodeItem.Ancestors;
						for (int indexAncestor = 0; arrayOfAncestors != null && indexAncestor < arrayOfAncestors.Length; indexAncestor++)
						{
							LE.AmazonCA.BrowseNode node = arrayOfAncestors[indexAncestor];
							for (int index = 0; node != null && index <= 2; index++)
							{
								if (node.Name != TEXT_GENRES && node.Name != TEXT_CATALOGNAMEFORDVD) listOfNames.Add(node.Name);
								node = node.Ancestors != null ? node.Ancestors[0] : null;
							}
						}
						listOfNames.Reverse();
						listOfNames.Add(nodeItem.Name);
						
						if (!listOfNames.Contains(TEXT_STORESCATEGORY) && !listOfNames.Contains(TEXT_CUSTOMSTORESCATEGORY))
						{
							webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(listOfNames));
						}
					}
				}
			}
			if (webSearch.MediaType.Name == "MUSIC")
			{
				// Identifiers the search already holds are copied in only when they are non-empty.
				if (webSearch.FreeDbID != string.Empty) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FREEDBID", webSearch.FreeDbID);
				if (webSearch.MusicBrainzID != string.Empty) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("MUSICBRAINZID", webSearch.MusicBrainzID);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
				
				string[] arrayOfArtists = item.ItemAttributes.Artist;
				if (arrayOfArtists != null)
				{
					foreach (string nameOfArtist in arrayOfArtists)
					{
						if (webSearch.CanAddArtist(nameOfArtist)) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", nameOfArtist);
					}
				}
				
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);
				// The studio is stored under both the publisher field and the studio field.
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("STUDIOID", item.ItemAttributes.Studio);
				if(item.EditorialReviews != null && item.EditorialReviews.Length > 0) 
				{
					webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
				}
				
				if (item.ItemAttributes.ListPrice != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
				if (item.ItemAttributes.ItemDimensions != null)
				{
					if (item.ItemAttributes.ItemDimensions.Height != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
					if (item.ItemAttributes.ItemDimensions.Width  != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH" , item.ItemAttributes.ItemDimensions.Width.Value.ToString());
					if (item.ItemAttributes.ItemDimensions.Length != null) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH" , item.ItemAttributes.ItemDimensions.Length.Value.ToString());
				}
				if (item.BrowseNodes != null)
				{
					LE.AmazonCA.BrowseNode[] arrayOfNodes = item.BrowseNodes.BrowseNode;
					foreach (LE.AmazonCA.BrowseNode nodeItem in arrayOfNodes)
					{
						List<string> listOfNames = new List<string>();
						
						LE.AmazonCA.BrowseNode[] arrayOfAncestors = nodeItem.Ancestors;
						for (int indexAncestor = 0; arrayOfAncestors != null && indexAncestor < arrayOfAncestors.Length; indexAncestor++)
						{
							LE.AmazonCA.BrowseNode node = arrayOfAncestors[indexAncestor];
							for (int index = 0; node != null && index <= 2; index++)
							{
								// The music walk leaves the genre, music catalogue and style names
								// out of each path.
								if (node.Name != TEXT_GENRES && node.Name != TEXT_CATALOGNAMEFORMUSIC && node.Name != TEXT_STYLESCATEGORY) listOfNames.Add(node.Name);
								node = node.Ancestors != null ? node.Ancestors[0] : null;
							}
						}
						listOfNames.Reverse();
						listOfNames.Add(nodeItem.Name);
						
						if (!listOfNames.Contains(TEXT_STORESCATEGORY) && !listOfNames.Contains(TEXT_CUSTOMSTORESCATEGORY))
						{
							webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(listOfNames));
						}
					}
				}
				// Tracks are built from every disc of the item; when the search holds a
				// MusicBrainzID, a MusicBrainz track table is fetched first to supply running
				// times.
				if(item.Tracks != null && item.Tracks.Length > 0) 
				{
					MusicBrainz musicBrainz	= new MusicBrainz();
					
					DataTable mbTrackList = null;
					if (webSearch.MusicBrainzID != string.Empty)
					{
						StringList mbAlbumTrackIDs = new StringList();
						musicBrainz.GetTracksByID(webSearch.MusicBrainzID, ref mbTrackList, ref mbAlbumTrackIDs);
					}

					foreach(LE.AmazonCA.TracksDisc discItem in item.Tracks)
					{
						for(int trackIndex = 0; trackIndex < discItem.Track.Length; trackIndex++)
						{
							// Disc and track numbers fall back to 0 when they do not parse,
							// because TryParse sets its output to 0 on failure.
							int diskNumber = 0;
							int.TryParse(discItem.Number, out diskNumber);
							
							int trackNumber = 0;
							int.TryParse((discItem.Track[trackIndex]).Number, out trackNumber);

							WebSearchTrack webSearchTrack = new WebSearchTrack(diskNumber, trackNumber, (discItem.Track[trackIndex]).Value);
							if (mbTrackList != null)
							{
								// Times are matched against the table by track title, and only a
								// positive time replaces the track's running time.
								int timeForTrack = musicBrainz.GetTimeForTrackByTitle((discItem.Track[trackIndex]).Value, ref mbTrackList);
								if (timeForTrack > 0) webSearchTrack.RunningTime = timeForTrack;
							}
							// A track is added only when DoesTrackExist reports no equal track
							// already in the slot.
							if (!webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DoesTrackExist(webSearchTrack)) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Tracks.Add(webSearchTrack);
						}
					}
					
					// The table is disposed once all discs have been processed.
					if (mbTrackList != null) mbTrackList.Dispose();
				}
			}
			
			// Add image to webSearch
			Picture newPicture = null;
			// Any failure while reading the medium image address or downloading it is swallowed,
			// leaving the item without a picture; a picture is added only when the slot has none
			// yet.
			try
			{
				newPicture = new Picture(item.MediumImage.URL);
				newPicture.GetPictureFromWeb();
				if (newPicture != null)
				{
					if (webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Count < 1) webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Add(newPicture);
				}
			}
			catch
			{
			}
			
			// Add link to webSearch
			if (item.DetailPageURL != string.Empty)
			{
				// The store's detail page becomes a link named after this source.
				string nameOfSource = NameOfSource;
				string nameOfWeb    = item.DetailPageURL;
				
				WebSearchLink webSearchLink = new WebSearchLink(nameOfSource, nameOfWeb);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(webSearchLink);
			}
			if (webSearch.MusicBrainzID != string.Empty)
			{
				// A MusicBrainz link is added whenever the search holds a MusicBrainzID, with its
				// address built by MusicBrainz.GetURLForID.
				string nameOfSource = "musicbrainz.org";
				string nameOfWeb    = MusicBrainz.GetURLForID(webSearch.MusicBrainzID);
				
				WebSearchLink webSearchLink = new WebSearchLink(nameOfSource, nameOfWeb);
				webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(webSearchLink);
			}
		}
		
		#endregion ************* METHODS *************
	}
}
