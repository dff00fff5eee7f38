/*
 * Collects the field/value pairs, pictures, links and tracks returned by an online lookup for one
 * item. It also parses date and running-time strings into the integer forms used by Helper.
 * DisplayName starts as a busy placeholder, and HasFatalError and CanImport judge the lookup by
 * that name. Dispose releases the held pictures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LE
{
	public class WebResultList
	{
		//Result list constants
		private const String WEBRESULT_DETAILS = "Details";
		/// <summary>
		/// Set by the constructor. While DisplayName still equals this text, HasFatalError returns
		/// true.
		/// </summary>
		private const String WEBRESULT_BUSYDISPLAYNAME = "Searching for item...";
		public const String ERROR_CANNOTIMPORT = "This item cannot be imported for the following reason(s):";
		
		protected bool disposed;
		private String displayName;
		private String code;
		private List<WebResult> items;
		private List<Picture> pictures;
		private List<WebSearchLink> links;
		private List<WebSearchTrack> tracks;
		private bool isImporting;
		private bool hasBeenImported;
		private StringList listOfErrors;
		public String DisplayName { get { return displayName; } set { displayName = value; } }
		public String Code { get { return code; } set { code = value; } }
		public List<WebResult> Items { get { return items; } set { items = value; } }
		public List<Picture> Pictures { get { return pictures; } set { pictures = value; } }
		public List<WebSearchLink> Links { get { return links; } set { links = value; } }
		public List<WebSearchTrack> Tracks { get { return tracks; } set { tracks = value; } }
		public Boolean IsImporting { get { return isImporting; } set { isImporting = value; } }
		public Boolean HasBeenImported { get { return hasBeenImported; } set { hasBeenImported = value; } }
		public StringList ListOfErrors { get { return listOfErrors; } }
		public Boolean HasError { get { if (listOfErrors == null) return false; else return ListOfErrors.Count() > 0; } }

		public WebResultList(String code)
		{
			this.isImporting = false;
			this.hasBeenImported = false;
			this.items = new List<WebResult>();
			this.pictures = new List<Picture>();
			this.links = new List<WebSearchLink>();
			this.tracks = new List<WebSearchTrack>();
			this.Code = code;
			this.displayName = WEBRESULT_BUSYDISPLAYNAME;
			this.listOfErrors = new StringList();
		}

		/// <summary>
		/// The finalizer passes false, so the pictures are not touched during finalization. Only an
		/// explicit Dispose call releases them.
		/// </summary>
		~WebResultList()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool isDisposing)
		{
			// The flag makes every call after the first one do nothing.
			if (disposed)
				return;

			if (isDisposing)
			{
				foreach (Picture p in pictures)
					p.Dispose();
			}

			disposed = true;
		}

		public void Add(String name, String value)
		{
			items.Add(new WebResult(name, value));
		}

		/// <summary>
		/// Returns the first item whose Field matches exactly, using a case-sensitive comparison,
		/// or an empty string if none matches.
		/// </summary>
		public String GetValueForField(String field)
		{
			String output = String.Empty;
			foreach (WebResult item in items)
			{
				if (item.Field == field)
				{
					output = item.Value;
					break;
				}
			}
			return output;
		}

		/// <summary>
		/// Unlike GetValueForField, this collects every matching value in the order the items were
		/// added. It returns an empty list when nothing matches.
		/// </summary>
		public StringList GetValuesForField(String field)
		{
			StringList output = new StringList();
			foreach (WebResult item in items)
			{
				if (item.Field == field)
				{
					output.Add(item.Value);
				}
			}
			return output;
		}

		public Boolean HasFatalError()
		{
			// The result is fatal when no real name was ever set: either the busy placeholder is
			// still there or the name is empty.
			if (this.displayName == WEBRESULT_BUSYDISPLAYNAME || this.displayName == String.Empty) return true;
			else return false;
		}

		public Boolean CanImport()
		{
			// This checks a different pair of names than HasFatalError. The busy placeholder still
			// counts as importable here.
			if (this.DisplayName == String.Empty || this.DisplayName == "Error returning data for this item...") return false;
			else return true;
		}

		/// <summary>
		/// Need to be able to handle dates of the formats
		/// 2003				(year only)
		/// y or m or d			(some kind - need to try multiple)
		/// Nov, 2003			(m,y)
		/// Nov 12, 2003		(m,d,y)
		/// </summary>
		public int ParseDate(String date)
		{
			try
			{
				// A four-character integer such as "2003" is treated as a year only, with month
				// and day passed as 0.
				if (date.Length == 4 && Helper.IsValidInt(date))
					return Helper.GetOrdinalFromDateParts(Convert.ToInt32(date), 0, 0);
				else
				{
					// DateTime.Parse follows the current culture and throws on unreadable text. A
					// null date throws at date.Length. In both cases the catch returns 0.
					DateTime parsedDate = DateTime.Parse(date);
					if (Helper.IsValidDate(parsedDate))
						return Helper.GetOrdinalFromDateTime(parsedDate);
					else
						return 0;
				}
			}
			catch
			{
				return 0;
			}
		}

		public int ParseTimeFromMinutes(String time)
		{
			try
			{
				if (!Helper.IsValidInt(time)) return 0;
				int mins = Convert.ToInt32(time);
				// Values up to 60 are returned unchanged. For example, "135" gives hh = 2 and mm =
				// 15, which are passed on as hours and minutes.
				if (mins <= 60) return mins;
				else
				{
					int hh = mins / 60;
					int mm = mins - (60 * hh);
					return Helper.GetOrdinalFromTimeSections(hh, mm, 0);
				}
			}
			catch
			{
				return 0;
			}
		}

		public Image GetPictureData()
		{
			// Only the first picture is ever used. A null first entry gives null, the same as an
			// empty list.
			if (this.pictures.Count < 1) return null;
			else
			{
				if (this.pictures[0] != null)
					return pictures[0].GetPicture();
				else return null;
			}
		}

		public Picture GetPicture()
		{
			if (this.pictures.Count < 1) return null;
			else
			{
				if (this.pictures[0] != null)
					return pictures[0];
				else return null;
			}
		}

		public Boolean DoesTrackExist(WebSearchTrack newTrack)
		{
			if (this.tracks.Count < 1) return false;
			else
			{
				foreach (WebSearchTrack track in this.tracks)
				{
					// A duplicate means the same title, ignoring letter case, on the same disc
					// number. The same title on another disc is a new track.
					if (track.Title.ToUpper() == newTrack.Title.ToUpper() && track.DiscNumber == newTrack.DiscNumber)
						return true;
				}
				return false;
			}
		}
	}
}
