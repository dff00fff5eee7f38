/*
 * Stand-in for the outside web hosts the program names (see Program.cs): the items they know. The
 * product service, IMDb, MusicBrainz and FreeDB stand-ins all answer from items.json (one item per line:
 * type PRINT, MOVIE or MUSIC, title, artists, ISBN, UPC, ASIN, picture address and a few details) and
 * search it by the terms of each request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace WebHost
{
	public class Track
	{
		public string Title { get; set; }
		/// <summary>Length as "m:ss".</summary>
		public string Length { get; set; }

		public int Seconds
		{
			get
			{
				string[] parts = Length.Split(':');
				return int.Parse(parts[0]) * 60 + int.Parse(parts[1]);
			}
		}
	}

	public class Item
	{
		/// <summary>PRINT, MOVIE or MUSIC.</summary>
		public string Type { get; set; }
		public string Title { get; set; }
		/// <summary>Authors of a book, actors of a film, artists of an album.</summary>
		public string[] Artists { get; set; } = new string[0];
		public string[] Directors { get; set; } = new string[0];
		public string Isbn { get; set; }
		public string Upc { get; set; }
		public string Asin { get; set; }
		public string Imdb { get; set; }
		public string MusicBrainz { get; set; }
		public int Year { get; set; }
		public string Publisher { get; set; }
		public string Date { get; set; }
		public string Binding { get; set; }
		public int Pages { get; set; }
		/// <summary>A film's formats; none for a film whose store entry gives none.</summary>
		public string[] Formats { get; set; } = { "Black & White", "NTSC" };
		/// <summary>A film's minutes; 0 for a film whose store entry gives none.</summary>
		public int RunningTime { get; set; }
		public string Language { get; set; }
		public decimal Price { get; set; }
		public string Summary { get; set; }
		/// <summary>Store category path, top first, parts separated by '/'.</summary>
		public string Category { get; set; }
		public string Picture { get; set; }
		public Track[] Tracks { get; set; } = new Track[0];

		public string FirstArtist
		{
			get { return Artists.Length > 0 ? Artists[0] : string.Empty; }
		}

		/// <summary>
		/// ISBN-13 of the book's ISBN-10 (978 prefix), empty without one.
		/// </summary>
		public string Isbn13
		{
			get
			{
				if (string.IsNullOrEmpty(Isbn) || Isbn.Length != 10)
					return string.Empty;
				string body = "978" + Isbn.Substring(0, 9);
				int sum = 0;
				for (int i = 0; i < 12; i++)
					sum += (body[i] - '0') * (i % 2 == 0 ? 1 : 3);
				return body + ((10 - sum % 10) % 10).ToString();
			}
		}

		/// <summary>
		/// The CD's track start offsets in frames (75 a second, the first track at 150) and its
		/// lead-out, as a drive reads them from a disc holding these tracks one after another.
		/// </summary>
		public int[] DiscOffsets
		{
			get
			{
				int[] offsets = new int[Tracks.Length + 1];
				offsets[0] = 150;
				for (int i = 0; i < Tracks.Length; i++)
					offsets[i + 1] = offsets[i] + Tracks[i].Seconds * 75;
				return offsets;
			}
		}

		/// <summary>
		/// The CDDB disc ID of that disc.
		/// </summary>
		public string DiscId
		{
			get
			{
				int[] offsets = DiscOffsets;
				int n = 0;
				for (int i = 0; i < Tracks.Length; i++)
					for (int seconds = offsets[i] / 75; seconds > 0; seconds /= 10)
						n += seconds % 10;
				int length = offsets[Tracks.Length] / 75 - offsets[0] / 75;
				return (((n % 0xff) << 24) | (length << 8) | Tracks.Length).ToString("x8");
			}
		}
	}

	public class Catalogue
	{
		public readonly List<Item> Items;

		public Catalogue(string file)
		{
			Items = JsonSerializer.Deserialize<List<Item>>(File.ReadAllText(file), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
		}

		/// <summary>
		/// True when every word of the terms is found in the text, ignoring case and punctuation.
		/// </summary>
		public static bool Matches(string text, string terms)
		{
			string[] words = Words(terms);
			if (words.Length == 0 || string.IsNullOrEmpty(text))
				return false;
			string[] found = Words(text);
			return words.All(word => found.Contains(word));
		}

		public static bool MatchesAny(IEnumerable<string> texts, string terms)
		{
			return texts.Any(text => Matches(text, terms));
		}

		private static string[] Words(string text)
		{
			return (text ?? string.Empty).ToLower(CultureInfo.InvariantCulture)
				.Split(" \t\r\n.,;:!?'\"()[]&/+-".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
		}

		public IEnumerable<Item> OfType(string type)
		{
			return Items.Where(item => type == null || item.Type == type);
		}
	}
}
