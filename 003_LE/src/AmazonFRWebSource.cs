/*
 * Queries the online store's SOAP product service through a WCF client over HTTPS, with every
 * request signed by an endpoint behaviour. SearchForListOfItems builds an ItemSearch from the
 * media type and search type, turns each page of hits into list rows, and calls itself for the
 * next page. The shared counter countOfRecursiveCalls both limits that recursion and sets the
 * requested page number. SearchForItemDetails sends an ItemLookup for the current term, and
 * GetListOfDetailsFromItem copies the first returned item into the result slot at
 * IndexOfCurrentSearchTerm as keyed values, tracks, one picture and links. Failures are reported
 * as a source-name header line followed by one message line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LE.AmazonCA;

namespace LE
{
  /// <summary>
  /// Web source whose branches are chosen by the media type name: "PRINT", "MOVIE" or "MUSIC". Any
  /// other name leaves the request and result fields for that media unset.
  /// </summary>
  public class AmazonFRWebSource : AmazonWebSource
  {
    public AmazonFRWebSource() { }

    /// <summary>
    /// Fetches one page of search hits, appends them to ListOfSearchResults, then recurses for the
    /// following page. Any exception logs two error lines and stops the paging.
    /// </summary>
    public override void SearchForListOfItems(WebSearch webSearch)
    {
      ItemSearchResponse response = null;
      Item[] items = null;
      try
      {
        webSearch.ListOfErrors.Clear();

        // Transport security means HTTPS. The message size is raised to int.MaxValue so that large
        // responses are not refused by the WCF default limit of 65536 bytes.
        BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
        binding.MaxReceivedMessageSize = 2147483647;

        AWSECommerceServicePortTypeClient client = new AWSECommerceServicePortTypeClient(binding, new EndpointAddress("https://webservices.amazon.fr/onca/soap?Service=AWSECommerceService"));

        // The signing behaviour is attached before the first call, so every outgoing request made
        // through this client carries it.
        client.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));

        LE.AmazonCA.ItemSearch request = GetSearchForItemsRequest(webSearch);

        response = client.ItemSearch(request);
        // Only the first Items block is read. A response without one throws here and is reported
        // by the catch below.
        items = response.Items[0].Item;
      }
      catch (Exception e)
      {
        webSearch.ListOfErrors.Add(NameOfSource + ":");
        // The service's own first error message is used when a response arrived but could not be
        // read. Otherwise the exception text is used, for example when the call itself failed.
        if (response != null && response.OperationRequest.Errors != null)
          webSearch.ListOfErrors.Add(response.OperationRequest.Errors[0].Message);
        else
          webSearch.ListOfErrors.Add("General Error: " + e.Message);
        return;
      }
      // An empty page ends the recursion without any error.
      if (items == null || items.Length < 1)
        return;
      GetListOfResultsFromSearch(items, webSearch);
      // Paging continues only while not cancelled and while the counter stays under a tenth of the
      // result cap, using integer division. If the counter is 0 on entry and the cap is 50, pages
      // 1 to 5 are fetched and the counter stops at 5. With a cap of 25 only two pages are
      // fetched, and a cap under 10 gives a single page.
      if (!webSearch.IsCancelled)
      {
        countOfRecursiveCalls += 1;
        if (countOfRecursiveCalls < webSearch.MaxNoOfResultsPerSearch / 10)
          SearchForListOfItems(webSearch);
      }
    }

    /// <summary>
    /// Builds the ItemSearch for the current media type, filling the creator or title field from
    /// searchTerm. Returns null after logging the error if building fails.
    /// </summary>
    private LE.AmazonCA.ItemSearch GetSearchForItemsRequest(WebSearch webSearch)
    {
      try
      {
        LE.AmazonCA.ItemSearchRequest request = new LE.AmazonCA.ItemSearchRequest();
        if (webSearch.MediaType.Name == "PRINT")
        {
          request.SearchIndex = TEXT_CATALOGNAMEFORPRINT;
          if (webSearch.SearchType == WebSearch.SearchTypes.Artist)
            request.Author = searchTerm;
          if (webSearch.SearchType == WebSearch.SearchTypes.Title)
            request.Title = searchTerm;
        }
        if (webSearch.MediaType.Name == "MOVIE" )
        {
          request.SearchIndex = TEXT_CATALOGNAMEFORVIDEO;
          if (webSearch.SearchType == WebSearch.SearchTypes.Artist)
          {
            // The actor and director flags are independent, so both fields can carry the term at
            // once. If neither flag is set, an artist search sends no creator field.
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
            // A music artist search fills either the composer field or the artist field, never
            // both.
            if (webSearch.SearchByComposer)
              request.Composer = searchTerm;
            else
              request.Artist = searchTerm;
          }
          if (webSearch.SearchType == WebSearch.SearchTypes.Title)
            request.Title = searchTerm;
        }
        // The page number is the recursion counter plus one, so counter 0 asks for page 1 and
        // counter 2 asks for page 3.
        request.ItemPage = (countOfRecursiveCalls + 1).ToString();
        // A medium response group is enough for the list rows. The detail lookup asks for the
        // large group.
        request.ResponseGroup = new string[] { TEXT_MEDIUMRESULTS };

        
        LE.AmazonCA.ItemSearchRequest[] requests = new LE.AmazonCA.ItemSearchRequest[] { request };

        ItemSearch itemSearch = new ItemSearch();
        itemSearch.SubscriptionId = TEXT_SUSCRIPTIONID;
        itemSearch.Request = requests;
        return itemSearch;
      }
      catch (Exception e)
      {
        webSearch.ListOfErrors.Add(NameOfSource + ":");
        webSearch.ListOfErrors.Add("General Error: " + e.Message);
        return null;
      }
    }

    /// <summary>
    /// Turns raw hits into list rows. Hits without a title, and hits without the code the media
    /// uses (ISBN for print, UPC for film and music), are skipped.
    /// </summary>
    private void GetListOfResultsFromSearch(Item[] items, WebSearch webSearch)
    {
      for (int i = 0; i < items.Length; i++)
      {
        Item item = items[i];
        if (item == null || item.ItemAttributes.Title == null) continue;
        string artistname = string.Empty;
        if (webSearch.MediaType.Name == "PRINT" && item.ItemAttributes.ISBN == null) continue;
        // The creator shown is the first author for print and the first artist for music. For
        // films it is the first director, or the first actor when no director is listed.
        if (webSearch.MediaType.Name == "PRINT")
          if (item.ItemAttributes.Author != null && item.ItemAttributes.Author.Length > 0)
            artistname = item.ItemAttributes.Author[0];
        if (webSearch.MediaType.Name == "MOVIE" && item.ItemAttributes.UPC == null) continue;
        if (webSearch.MediaType.Name == "MOVIE")
          if (item.ItemAttributes.Director != null && item.ItemAttributes.Director.Length > 0)
            artistname = item.ItemAttributes.Director[0];
          else if (item.ItemAttributes.Actor != null && item.ItemAttributes.Actor.Length > 0)
            artistname = item.ItemAttributes.Actor[0]; ;
        if (webSearch.MediaType.Name == "MUSIC" && item.ItemAttributes.UPC == null) continue;
        if (webSearch.MediaType.Name == "MUSIC")
          if (item.ItemAttributes.Artist != null && item.ItemAttributes.Artist.Length > 0)
            artistname = item.ItemAttributes.Artist[0];

        WebSearchListResult nextResult = null;

        string titlename = item.ItemAttributes.Title;
        // Titles are shortened with a limit of 45 characters before display. The untrimmed title
        // is fetched again later by the detail lookup.
        titlename = Helper.GetTrimmedString(titlename, 45, true);
        // The row's key is the same code that GetItemLookupRequest sends: ISBN for print and UPC
        // for film or music.
        if (webSearch.MediaType.Name == "PRINT")
          nextResult = new WebSearchListResult(item.ItemAttributes.ISBN, titlename, artistname, NameOfSource);
        if (webSearch.MediaType.Name == "MOVIE")
          nextResult = new WebSearchListResult(item.ItemAttributes.UPC, titlename, artistname, NameOfSource);
        if (webSearch.MediaType.Name == "MUSIC")
          nextResult = new WebSearchListResult(item.ItemAttributes.UPC, titlename, artistname, NameOfSource);
        webSearch.ListOfSearchResults.Add(nextResult);
      }
    }

    /// <summary>
    /// Looks up full details for the term at IndexOfCurrentSearchTerm and fills that result. Errors
    /// go both to the search-wide list and to the current result's own list.
    /// </summary>
    public override void SearchForItemDetails(WebSearch webSearch)
    {
      ItemLookupResponse response = null;
      Item[] items = null;

      webSearch.ListOfErrors.Clear();

      // Cancellation is checked before any network work and again after the response, so a
      // cancelled search never writes details.
      if (webSearch.IsCancelled) return;
      
      try
      {
        BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
        binding.MaxReceivedMessageSize = 2147483647;

        AWSECommerceServicePortTypeClient client = new AWSECommerceServicePortTypeClient(binding, new EndpointAddress("https://webservices.amazon.fr/onca/soap?Service=AWSECommerceService"));

        client.ChannelFactory.Endpoint.Behaviors.Add(new AmazonSigningEndpointBehavior(TEXT_PKEY, TEXT_SKEY));

        LE.AmazonCA.ItemLookup request = GetItemLookupRequest(webSearch);

        response = client.ItemLookup(request); 
        items = response.Items[0].Item;
      }
      catch (Exception e)
      {
        string errorHeader = NameOfSource + ":";
        webSearch.ListOfErrors.Add(errorHeader );
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorHeader);
        if (response != null && response.OperationRequest.Errors != null)
        {
          string errorMessage = response.OperationRequest.Errors[0].Message;
          webSearch.ListOfErrors.Add(errorMessage);
          webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorMessage);
        }
        else
        {
          string errorMessage = "General Error: " + e.Message;
          webSearch.ListOfErrors.Add(errorMessage);
          webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorMessage);
        }
        return;
      }
      // No returned item is recorded only on the current result, not in the search-wide error
      // list.
      if (items == null || items.Length < 1)
      {
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(NameOfSource + ":");
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(ERROR_NODATAFORITEM);
        return;
      }
      if(!webSearch.IsCancelled)
        GetListOfDetailsFromItem(items, webSearch);
    }

    /// <summary>
    /// Builds the ItemLookup for the current term with the id type that matches the media. Returns
    /// null after logging to both error lists if building fails.
    /// </summary>
    private ItemLookup GetItemLookupRequest(WebSearch webSearch)
    {
      try
      {
        ItemLookupRequest request = new ItemLookupRequest();
        if (webSearch.MediaType.Name == "PRINT")
        {
          request.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
          request.IdType = ItemLookupRequestIdType.ISBN;
          request.SearchIndex = TEXT_CATALOGNAMEFORPRINT;
          // IdTypeSpecified must be true, or XmlSerializer omits the enum value and the id type is
          // not sent.
          request.IdTypeSpecified = true;
        }
        if (webSearch.MediaType.Name == "MOVIE")
        {
          request.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
          request.IdType = ItemLookupRequestIdType.UPC;
          request.SearchIndex = TEXT_CATALOGNAMEFORVIDEO;
          request.IdTypeSpecified = true;
        }
        if (webSearch.MediaType.Name == "MUSIC")
        {
          request.ItemId = new string[] { webSearch.ListOfTerms[webSearch.IndexOfCurrentSearchTerm] };
          // ASIN lookups for music leave SearchIndex unset. The UPC path names the music index, as
          // the print and film branches do for their codes.
          if (webSearch.SearchByAsin)
            request.IdType = ItemLookupRequestIdType.ASIN;
          else
          {
            request.IdType = ItemLookupRequestIdType.UPC;
            request.SearchIndex = TEXT_CATALOGNAMEFORMUSIC;
          }
          request.IdTypeSpecified = true;
        }
        // The large response group supplies the attributes, reviews, browse nodes, tracks and
        // image read by GetListOfDetailsFromItem.
        request.ResponseGroup = new string[] { TEXT_LARGERESULTS };

        LE.AmazonCA.ItemLookupRequest[] requests = new LE.AmazonCA.ItemLookupRequest[] { request };

        ItemLookup itemLookup = new ItemLookup();
        itemLookup.SubscriptionId = TEXT_SUSCRIPTIONID;
        itemLookup.Request = requests;
        return itemLookup;
      }
      catch (Exception e)
      {
        string errorHeader = NameOfSource + ":";
        string errorMessage = "General Error: " + e.Message;
        webSearch.ListOfErrors.Add(errorHeader);
        webSearch.ListOfErrors.Add(errorMessage);
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorHeader);
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorMessage);
        return null;
      }
    }

    /// <summary>
    /// Copies the first returned item into the result at IndexOfCurrentSearchTerm. It checks in
    /// order for a title, then for the code the media needs, and logs a single error on the first
    /// check that fails.
    /// </summary>
    private void GetListOfDetailsFromItem(Item[] items, WebSearch webSearch)
    {
      if (webSearch.IsCancelled) return;
      Item item = items[0];

      if (item == null || item.ItemAttributes.Title == null)
      {
        string errorHeader = NameOfSource + ":";
        string errorMessage = ERROR_NODATAFORITEM;
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorHeader);
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorMessage);
        return;
      }
      if (webSearch.MediaType.Name == "PRINT" && item.ItemAttributes.ISBN == null)
      {
        string errorHeader = NameOfSource + ":";
        string errorMessage = ERROR_NOISBNFORITEM;
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorHeader);
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorMessage);
        return;
      }
      // A film passes with either UPC or EAN, but only UPC is stored as BARCODE below.
      if (webSearch.MediaType.Name == "MOVIE" && item.ItemAttributes.UPC == null && item.ItemAttributes.EAN == null)
      {
        string errorHeader = NameOfSource + ":";
        string errorMessage = ERROR_NOBARCODEFORITEM;
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorHeader);
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorMessage);
        return;
      }
      if (webSearch.MediaType.Name == "MUSIC" && item.ItemAttributes.UPC == null)
      {
        string errorHeader = NameOfSource + ":";
        string errorMessage = ERROR_NOBARCODEFORITEM;
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorHeader);
        webSearch.GetWebResultListForCurrentSearch().ListOfErrors.Add(errorMessage);
        return;
      }

      // DisplayName is set from the full, untrimmed title.
      webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DisplayName = item.ItemAttributes.Title;
      webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("TITLE", item.ItemAttributes.Title);
      webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ASIN", item.ASIN);
      if (webSearch.MediaType.Name == "PRINT")
      {
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ISBN", item.ItemAttributes.ISBN);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
        string[] authors = item.ItemAttributes.Author;
        if (authors != null)
        {
          foreach (string a in authors)
          {
            // Only names that CanAddArtist accepts are stored, one ARTIST entry per name.
            if (webSearch.CanAddArtist(a))
              webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", a);
          }
        }
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEWEY", item.ItemAttributes.DeweyDecimalNumber);

        String edition = webSearch.GetFormattedEdition(item.ItemAttributes.Edition);
        // Edition is stored only when GetFormattedEdition yields a non-empty string that also
        // passes Helper.IsValidInt.
        if (edition != String.Empty && Helper.IsValidInt(edition))
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("EDITION", edition);

        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("NOOFPAGES", item.ItemAttributes.NumberOfPages);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.PublicationDate);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Publisher);
        if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
        {
          // Only the first editorial review is used, with its HTML tags removed.
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
        }
        if (item.ItemAttributes.ListPrice != null)
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
        if (item.ItemAttributes.ItemDimensions != null)
        {
          // Each dimension is stored only when present, as the text of its numeric value. Length
          // is stored under the DEPTH key.
          if (item.ItemAttributes.ItemDimensions.Height != null)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
          if (item.ItemAttributes.ItemDimensions.Width != null)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());
          if (item.ItemAttributes.ItemDimensions.Length != null)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString());
        }
        if (item.BrowseNodes != null)
        {
          // Builds one category path per browse node. The walk starts at each ancestor and climbs
          // at most three levels (i = 0, 1, 2), skipping the subjects heading. For node X with
          // ancestors A, then B above A, then C above B, the names collect as A, B, C. They are
          // reversed to C, B, A, and X is appended to give C, B, A, X.
          BrowseNode[] browseNodes = item.BrowseNodes.BrowseNode;
          foreach (BrowseNode node in browseNodes)
          {
            List<string> thisnode = new List<string>();
            BrowseNode[] parents = node.Ancestors ?? new BrowseNode[0];
            foreach (BrowseNode n in parents)
            {
              BrowseNode parentnode = n;
              int i = 0;
              while (parentnode != null && !(i > 2))
              {
                if (parentnode.Name != TEXT_SUBJECTS)
                  thisnode.Add(parentnode.Name);
                parentnode = parentnode.Ancestors != null ? parentnode.Ancestors[0] : null;
                i++;
              }
            }
            thisnode.Reverse();
            thisnode.Add(node.Name);

            // Paths that contain the print catalog name or either store category are dropped, so
            // only subject-style paths become AMAZONCATEGORY entries.
            if (!(thisnode.Contains(TEXT_CATALOGNAMEFORPRINT) || thisnode.Contains(TEXT_STORESCATEGORY) || thisnode.Contains(TEXT_CUSTOMSTORESCATEGORY)))
              webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(thisnode));
          }
        }
      }
      if (webSearch.MediaType.Name == "MOVIE")
      {
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
        // Actors and directors go through the same CanAddArtist gate and are stored under separate
        // keys.
        string[] actors = item.ItemAttributes.Actor;
        if (actors != null)
        {
          foreach (string a in actors)
          {
            if (webSearch.CanAddArtist(a))
              webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ACTOR", a);
          }
        }
        string[] directors = item.ItemAttributes.Director;
        if (directors != null)
        {
          foreach (string d in directors)
          {
            if (webSearch.CanAddArtist(d))
              webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DIRECTOR", d);
          }
        }
        // The languages are read in two passes. The first stores original-language entries as
        // LANGUAGEID. The second stores every other language as SUBTITLE, if CanAddLanguage
        // accepts it.
        LE.AmazonCA.ItemAttributesLanguage[] languages = item.ItemAttributes.Languages;
        if (languages != null)
        {
          foreach (LE.AmazonCA.ItemAttributesLanguage l in languages)
          {
            if (l.Type == TEXT_ORIGINALLANGUAGE)
            {
              webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("LANGUAGEID", l.Name);
            }
          }
        }
        if (languages != null)
        {
          foreach (LE.AmazonCA.ItemAttributesLanguage l in languages)
          {
            if (l.Type == TEXT_ORIGINALLANGUAGE)
            {
              continue;
            }
            if (webSearch.CanAddLanguage(l.Name))
              webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUBTITLE", l.Name);
          }
        }
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOASPECTRATIOID", item.ItemAttributes.AspectRatio);
        // Each format string becomes its own VIDEOSTANDARDID entry.
        if (item.ItemAttributes.Format != null && item.ItemAttributes.Format.Length > 0)
        {
          foreach (string format in item.ItemAttributes.Format)
          {
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("VIDEOSTANDARDID", format);
          }
        }
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("REGIONID", item.ItemAttributes.RegionCode);
        // For films, FORMATID comes from the product group. Print and music use the binding
        // instead.
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.ProductGroup);
        if (item.ItemAttributes.RunningTime != null)
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("RUNNINGTIME", item.ItemAttributes.RunningTime.Value.ToString());
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AGERATINGID", item.ItemAttributes.AudienceRating);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);
        if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
        {
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
        }
        if (item.ItemAttributes.ListPrice != null)
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
        if (item.ItemAttributes.ItemDimensions != null)
        {
          if (item.ItemAttributes.ItemDimensions.Height != null)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
          if (item.ItemAttributes.ItemDimensions.Width != null)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());
          if (item.ItemAttributes.ItemDimensions.Length != null)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString());
        }
        // Same category walk as for print, but this one skips the genres heading and the DVD
        // catalog name. Only paths with a store category are dropped here.
        if (item.BrowseNodes != null)
        {
          BrowseNode[] browseNodes = item.BrowseNodes.BrowseNode;
          foreach (BrowseNode node in browseNodes)
          {
            List<string> thisnode = new List<string>();
            BrowseNode[] parents = node.Ancestors ?? new BrowseNode[0];
            foreach (BrowseNode n in parents)
            {
              BrowseNode parentnode = n;
              int i = 0;
              while (parentnode != null && !(i > 2))
              {
                if (parentnode.Name != TEXT_GENRES && parentnode.Name != TEXT_CATALOGNAMEFORDVD)
                  thisnode.Add(parentnode.Name);
                parentnode = parentnode.Ancestors != null ? parentnode.Ancestors[0] : null;
                i++;
              }
            }
            thisnode.Reverse();
            thisnode.Add(node.Name);
            if (!(thisnode.Contains(TEXT_STORESCATEGORY) || thisnode.Contains(TEXT_CUSTOMSTORESCATEGORY)))
              webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(thisnode));
          }
        }
      }
      if (webSearch.MediaType.Name == "MUSIC")
      {
        // The FreeDB and MusicBrainz ids come from the search object, not from the service
        // response, and are stored only when non-empty.
        if (webSearch.FreeDbID != string.Empty)
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FREEDBID", webSearch.FreeDbID);
        if (webSearch.MusicBrainzID != string.Empty)
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("MUSICBRAINZID", webSearch.MusicBrainzID);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("BARCODE", item.ItemAttributes.UPC);
        string[] artists = item.ItemAttributes.Artist;
        if (artists != null)
        {
          foreach (string a in artists)
          {
            if (webSearch.CanAddArtist(a))
              webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("ARTIST", a);
          }
        }
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("FORMATID", item.ItemAttributes.Binding);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DATEOFPUBLICATION", item.ItemAttributes.ReleaseDate);
        // The studio value fills both PUBLISHERID and STUDIOID.
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("PUBLISHERID", item.ItemAttributes.Studio);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("STUDIOID", item.ItemAttributes.Studio);
        if (item.EditorialReviews != null && item.EditorialReviews.Length > 0)
        {
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("SUMMARY", Helper.StripHTMLTags(item.EditorialReviews[0].Content));
        }
        if (item.ItemAttributes.ListPrice != null)
          webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("COVERPRICE", item.ItemAttributes.ListPrice.Amount);
        if (item.ItemAttributes.ItemDimensions != null)
        {
          if (item.ItemAttributes.ItemDimensions.Height != null)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("HEIGHT", item.ItemAttributes.ItemDimensions.Height.Value.ToString());
          if (item.ItemAttributes.ItemDimensions.Width != null)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("WIDTH", item.ItemAttributes.ItemDimensions.Width.Value.ToString());
          if (item.ItemAttributes.ItemDimensions.Length != null)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("DEPTH", item.ItemAttributes.ItemDimensions.Length.Value.ToString());
        }
        // Same category walk, but this one skips the genres heading, the music catalog name and
        // the styles heading.
        if (item.BrowseNodes != null)
        {
          BrowseNode[] browseNodes = item.BrowseNodes.BrowseNode;
          foreach (BrowseNode node in browseNodes)
          {
            List<string> thisnode = new List<string>();
            BrowseNode[] parents = node.Ancestors ?? new BrowseNode[0];
            foreach (BrowseNode n in parents)
            {
              BrowseNode parentnode = n;
              int i = 0;
              while (parentnode != null && !(i > 2))
              {
                if (parentnode.Name != TEXT_GENRES && parentnode.Name != TEXT_CATALOGNAMEFORMUSIC  && parentnode.Name != TEXT_STYLESCATEGORY)
                  thisnode.Add(parentnode.Name);
                parentnode = parentnode.Ancestors != null ? parentnode.Ancestors[0] : null;
                i++;
              }
            }
            thisnode.Reverse();
            thisnode.Add(node.Name);
            if (!(thisnode.Contains(TEXT_STORESCATEGORY) || thisnode.Contains(TEXT_CUSTOMSTORESCATEGORY)))
              webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Add("AMAZONCATEGORY", GetCategoryListToString(thisnode));
          }
        }
        // MusicBrainz is asked for a track list only when an id is known. Its table is used to
        // look up each track's running time by title.
        if (item.Tracks != null && item.Tracks.Length > 0)
        {
          MusicBrainz musicBrainz = new MusicBrainz();
          DataTable track_list = null;
          if (webSearch.MusicBrainzID != string.Empty)
          {
            StringList warnings = new StringList();
            musicBrainz.GetTracksByID(webSearch.MusicBrainzID, ref track_list, ref warnings);
          }
          foreach (LE.AmazonCA.TracksDisc disc in item.Tracks)
          {
            for (int k = 0; k < disc.Track.Length; k++)
            {
              // A disc or track number that fails to parse stays 0. For example, "2" gives 2 and
              // "A" gives 0.
              int discNo = 0;
              int.TryParse(disc.Number, out discNo);
              int trackNo = 0;
              int.TryParse(disc.Track[k].Number, out trackNo);
              WebSearchTrack t = new WebSearchTrack(discNo, trackNo, disc.Track[k].Value);
              if (track_list != null)
              {
                int runningtime = musicBrainz.GetTimeForTrackByTitle(disc.Track[k].Value, ref track_list);
                // A running time is set only when the lookup returns more than zero.
                if (runningtime > 0)
                  t.RunningTime = runningtime;
              }
              // DoesTrackExist stops the same track from being added twice across repeated
              // lookups.
              if(!webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].DoesTrackExist(t))
                webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Tracks.Add(t);
            }
          }
          // The DataTable is disposed here because it was created only for these time lookups.
          if (track_list != null)
            track_list.Dispose();
        }
      }

      //Grab image
      Picture p = null;
      try
      {
        // Any failure while loading the medium image, including a missing image, is swallowed so
        // that the links below are still added. A picture is kept only if the result has none yet.
        p = new LE.Picture(item.MediumImage.URL);
        p.GetPictureFromWeb();
        if (p != null)
          if (webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Count < 1)
            webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Pictures.Add(p);
      }
      catch { }

      //Grab amazon url
      if (item.DetailPageURL != string.Empty)
      {
        // The product page link is labelled with the source name.
        string linktext = NameOfSource;
        string linkurl = item.DetailPageURL;
        WebSearchLink link = new WebSearchLink(linktext, linkurl);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(link);
      }

      //Grab musicbrainz url
      if (webSearch.MusicBrainzID != string.Empty)
      {
        // The MusicBrainz link is added for any media type whenever the search carries an id.
        string linktext = "musicbrainz.org";
        string linkurl = MusicBrainz.GetURLForID(webSearch.MusicBrainzID);
        WebSearchLink link = new WebSearchLink(linktext, linkurl);
        webSearch.ListOfItemResults[webSearch.IndexOfCurrentSearchTerm].Links.Add(link);
      }
    }
  }
}
