/*
 * The state of one web search, shared by the search wizard and every web source. The wizard fills
 * the terms, the search type and the IDs of the catalogues to ask; SearchForItems then asks each
 * catalogue for the items matching the term (ListOfSearchResults), and SearchForItemDetails asks
 * each catalogue for the details of every code in ListOfTerms, one WebResultList per term, which
 * the sources fill at IndexOfCurrentSearchTerm. Errors of all catalogues are kept in ListOfErrors.
 * Both searches run on a background worker and report progress after each step; IsCancelled,
 * set from the wizard, stops them at the next step. CheckCD and ReadCD read an audio CD's table of
 * contents into its FreeDB disc ID and query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;

namespace LE
{
	public class WebSearch : IDisposable
	{
		#region Attributes
		public enum SearchTypes { Artist, Title, Code }

		private const string ERROR_NODRIVE = "Unable to access the CD drive '{0}'.";
		private const string ERROR_NODISC = "There is no audio CD in the CD drive '{0}'.";
		private const string ERROR_READFAILED = "Unable to read the CD in the CD drive '{0}':";
		private const string ERROR_NODETAILS = "No details could be found for this item.";
		/// <summary>
		/// Display name of a result that no catalogue returned details for; WebResultList.CanImport
		/// refuses a result with this name.
		/// </summary>
		private const string TEXT_NODATAFORITEM = "Error returning data for this item...";
		private const int DEFAULT_MAXNOOFRESULTS = 20;
		private static readonly string[] ORDINALS = { "first", "second", "third", "fourth", "fifth", "sixth", "seventh", "eighth", "ninth", "tenth" };

		private Media mediaType;
		private SearchTypes searchType = SearchTypes.Code;
		private StringList listOfTerms = new StringList();
		private StringList listOfErrors = new StringList();
		private List<WebSearchListResult> listOfSearchResults = new List<WebSearchListResult>();
		private List<WebResultList> listOfItemResults = new List<WebResultList>();
		private List<int> listOfSelectedWebSourcesIDs = new List<int>();
		private WebSourceList listOfAvailableWebSources;
		private MediaList listOfMediaTypes;
		private int indexOfCurrentSearchTerm;
		private int maxNoOfResultsPerSearch = DEFAULT_MAXNOOFRESULTS;
		private volatile bool isCancelled;
		private volatile bool isSearching;
		private bool isUpdatingExistingItem;
		private bool searchByAsin;
		private bool searchByActor;
		private bool searchByDirector;
		private bool searchByComposer;
		private bool searchByArtist;
		private string musicBrainzID = string.Empty;
		private string freeDbID = string.Empty;
		private bool disposed;
		#endregion

		#region Properties
		public Media MediaType { get { return mediaType; } set { mediaType = value; } }
		public SearchTypes SearchType { get { return searchType; } set { searchType = value; } }
		public StringList ListOfTerms { get { return listOfTerms; } }
		public StringList ListOfErrors { get { return listOfErrors; } }
		/// <summary>
		/// Matches of a title or artist search, one per item found.
		/// </summary>
		public List<WebSearchListResult> ListOfSearchResults { get { return listOfSearchResults; } }
		/// <summary>
		/// Details found for each term, in the order of ListOfTerms.
		/// </summary>
		public List<WebResultList> ListOfItemResults { get { return listOfItemResults; } }
		public List<int> ListOfSelectedWebSourcesIDs { get { return listOfSelectedWebSourcesIDs; } set { listOfSelectedWebSourcesIDs = value; } }
		public WebSourceList ListOfAvailableWebSources { get { return listOfAvailableWebSources; } }
		public MediaList ListOfMediaTypes { get { return listOfMediaTypes; } }
		public int IndexOfCurrentSearchTerm { get { return indexOfCurrentSearchTerm; } }
		public int MaxNoOfResultsPerSearch { get { return maxNoOfResultsPerSearch; } set { maxNoOfResultsPerSearch = value; } }
		public bool IsCancelled { get { return isCancelled; } set { isCancelled = value; } }
		public bool IsSearching { get { return isSearching; } set { isSearching = value; } }
		public bool IsUpdatingExistingItem { get { return isUpdatingExistingItem; } set { isUpdatingExistingItem = value; } }
		/// <summary>
		/// The terms are ASINs, as found for a scanned CD.
		/// </summary>
		public bool SearchByAsin { get { return searchByAsin; } set { searchByAsin = value; } }
		public bool SearchByActor { get { return searchByActor; } set { searchByActor = value; } }
		public bool SearchByDirector { get { return searchByDirector; } set { searchByDirector = value; } }
		public bool SearchByComposer { get { return searchByComposer; } set { searchByComposer = value; } }
		public bool SearchByArtist { get { return searchByArtist; } set { searchByArtist = value; } }
		public string MusicBrainzID { get { return musicBrainzID; } set { musicBrainzID = value; } }
		public string FreeDbID { get { return freeDbID; } set { freeDbID = value; } }
		#endregion

		#region Constructor and Dispose
		public WebSearch(Media mediaType)
		{
			this.mediaType = mediaType;
			this.listOfAvailableWebSources = new WebSourceList(mediaType);
			this.listOfMediaTypes = new MediaList(false);
			New();
		}

		public void Dispose()
		{
			if (disposed)
				return;

			listOfAvailableWebSources.Dispose();
			foreach (WebResultList result in listOfItemResults)
				result.Dispose();
			disposed = true;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Starts a new search: clears the cancel flag, the errors and what a scanned CD left.
		/// </summary>
		public void New()
		{
			isCancelled = false;
			indexOfCurrentSearchTerm = 0;
			searchByAsin = false;
			musicBrainzID = string.Empty;
			freeDbID = string.Empty;
			listOfErrors.Clear();
		}

		/// <summary>
		/// Asks every selected catalogue for the items matching each term, reporting the name of the
		/// catalogue before each step.
		/// </summary>
		public void SearchForItems(BackgroundWorker worker)
		{
			isCancelled = false;
			listOfSearchResults.Clear();
			StringList errors = new StringList();
			int steps = listOfSelectedWebSourcesIDs.Count * listOfTerms.Count();
			int step = 0;

			foreach (int ID in listOfSelectedWebSourcesIDs)
			{
				using (WebSource webSource = new WebSource(ID))
				{
					foreach (string term in listOfTerms)
					{
						if (isCancelled)
							break;

						worker.ReportProgress(step++ * 100 / steps, webSource.NameOfSource);
						using (WebSource source = webSource.CreateSearchSource(term))
						{
							if (source == null)
								continue;
							source.SearchForListOfItems(this);
						}
						// Each source clears the errors when it starts, so they are gathered here.
						foreach (string error in listOfErrors)
							errors.Add(error);
					}
				}
			}

			listOfErrors.Clear();
			foreach (string error in errors)
				listOfErrors.Add(error);
		}

		/// <summary>
		/// Asks every selected catalogue for the details of each term in turn and reports progress
		/// after each term. A term that no catalogue returned details for keeps a result that cannot
		/// be imported.
		/// </summary>
		public void SearchForItemDetails(BackgroundWorker worker)
		{
			isCancelled = false;
			listOfItemResults.Clear();
			StringList errors = new StringList();

			for (int i = 0; i < listOfTerms.Count(); i++)
			{
				if (isCancelled)
					break;

				indexOfCurrentSearchTerm = i;
				WebResultList result = new WebResultList(listOfTerms[i]);
				listOfItemResults.Add(result);

				foreach (int ID in listOfSelectedWebSourcesIDs)
				{
					if (isCancelled)
						break;

					using (WebSource webSource = new WebSource(ID))
					using (WebSource source = webSource.CreateSearchSource(listOfTerms[i]))
					{
						if (source == null)
							continue;
						source.SearchForItemDetails(this);
					}
					foreach (string error in listOfErrors)
						errors.Add(error);
				}

				if (result.HasFatalError())
				{
					result.DisplayName = TEXT_NODATAFORITEM;
					if (!result.HasError)
						result.ListOfErrors.Add(ERROR_NODETAILS);
				}

				worker.ReportProgress((i + 1) * 100 / listOfTerms.Count(), listOfTerms[i]);
			}

			listOfErrors.Clear();
			foreach (string error in errors)
				listOfErrors.Add(error);
		}

		public WebResultList GetWebResultListForCurrentSearch()
		{
			return listOfItemResults[indexOfCurrentSearchTerm];
		}

		/// <summary>
		/// False for a blank name and for a person the current result already lists as an artist,
		/// actor or director, so catalogues that name the same person add him once.
		/// </summary>
		public bool CanAddArtist(string name)
		{
			return !IsBlankOrInCurrentResult(name, new string[] { WebResult.WEBRESULTVALUE_ARTIST, WebResult.WEBRESULTVALUE_ACTOR, WebResult.WEBRESULTVALUE_DIRECTOR });
		}

		/// <summary>
		/// False for a blank language and for one the current result already holds.
		/// </summary>
		public bool CanAddLanguage(string name)
		{
			return !IsBlankOrInCurrentResult(name, new string[] { "LANGUAGEID", WebResult.WEBRESULTVALUE_SUBTITLE });
		}

		private bool IsBlankOrInCurrentResult(string value, string[] fields)
		{
			if (value == null || value.Trim() == string.Empty)
				return true;

			WebResultList result = GetWebResultListForCurrentSearch();
			foreach (string field in fields)
				foreach (string existing in result.GetValuesForField(field))
					if (string.Compare(existing.Trim(), value.Trim(), true) == 0)
						return true;
			return false;
		}

		/// <summary>
		/// The number of an edition statement: "2nd ed." and "2" give "2", "Third edition" gives
		/// "3"; text without a number gives an empty string.
		/// </summary>
		public string GetFormattedEdition(string edition)
		{
			if (edition == null)
				return string.Empty;

			Match number = Regex.Match(edition, @"\d+");
			if (number.Success)
				return number.Value;

			string text = edition.ToLower();
			for (int i = 0; i < ORDINALS.Length; i++)
				if (text.Contains(ORDINALS[i]))
					return (i + 1).ToString();
			return string.Empty;
		}

		/// <summary>
		/// Adds each code of a list separated by commas, semicolons, spaces or line breaks to the
		/// terms, without its dashes.
		/// </summary>
		public void AddCodesFromDelimitedString(string codes)
		{
			foreach (string code in codes.Split(new char[] { ',', ';', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
				listOfTerms.Add(Helper.StripDashesFromISBN(code.Trim()));
		}

		public int GetCountOfUnimportedItems()
		{
			int count = 0;
			foreach (WebResultList result in listOfItemResults)
				if (!result.HasBeenImported && result.CanImport())
					count++;
			return count;
		}

		public bool DoesListOfSearchItemsHaveErrors()
		{
			foreach (WebResultList result in listOfItemResults)
				if (result.HasError)
					return true;
			return false;
		}
		#endregion

		#region CD methods
		/// <summary>
		/// Opens the CD drive with this letter and checks that it holds a disc; false, with the
		/// reason in errors, otherwise.
		/// </summary>
		public bool CheckCD(LE.Ripper.CDDrive cdDrive, string driveLetter, ref StringList errors)
		{
			if (driveLetter.Trim() == string.Empty || !cdDrive.Open(driveLetter.Trim()[0]))
			{
				errors.Add(string.Format(ERROR_NODRIVE, driveLetter));
				return false;
			}

			if (!cdDrive.IsCDReady())
			{
				errors.Add(string.Format(ERROR_NODISC, driveLetter));
				cdDrive.Close();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads the table of contents of the CD and returns its FreeDB query, "discid ntrks
		/// offset... nsecs", with the disc ID itself in freeDbDisc. The ID is made as FreeDB makes
		/// it: the sum of the digits of each track's start second modulo 255, the playing time in
		/// seconds and the number of tracks. An empty string, with the reason in errors, when the
		/// disc cannot be read.
		/// </summary>
		public string ReadCD(LE.Ripper.CDDrive cdDrive, string driveLetter, ref string freeDbDisc, ref StringList errors)
		{
			try
			{
				if (!cdDrive.IsOpened)
					cdDrive.Open(driveLetter.Trim()[0]);

				if (!cdDrive.ReadTOC())
				{
					errors.Add(string.Format(ERROR_NODISC, driveLetter));
					return string.Empty;
				}

				int noOfTracks = cdDrive.GetNumTracks();
				int checksum = 0;
				StringBuilder offsets = new StringBuilder();
				for (int track = 1; track <= noOfTracks; track++)
				{
					int offset = cdDrive.GetTrackOffset(track);
					for (int seconds = offset / 75; seconds > 0; seconds /= 10)
						checksum += seconds % 10;
					offsets.Append(" " + offset.ToString());
				}

				int totalSeconds = cdDrive.GetLeadOutOffset() / 75;
				int playingTime = totalSeconds - cdDrive.GetTrackOffset(1) / 75;
				uint discID = ((uint)(checksum % 255) << 24) | ((uint)playingTime << 8) | (uint)noOfTracks;

				freeDbDisc = discID.ToString("x8");
				return freeDbDisc + " " + noOfTracks.ToString() + offsets.ToString() + " " + totalSeconds.ToString();
			}
			catch (Exception e)
			{
				errors.Add(string.Format(ERROR_READFAILED, driveLetter) + "\r\n" + e.Message);
				return string.Empty;
			}
			finally
			{
				cdDrive.Close();
			}
		}
		#endregion
	}
}
