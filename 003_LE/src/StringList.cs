/*
 * Keeps an ordered list of strings, used for error and message lists that methods fill through
 * ref parameters, and for the recent-search suggestions that are kept one string a line in a
 * text file. Add honours AllowDuplicateItems and MaximumSizeOfList: a repeated string is refused
 * when duplicates are off, and once the list is full the oldest entry makes room for the new one.
 * Text and ToString join the entries, one a line, for message boxes and logs.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// A list of strings.
	/// </summary>
	public class StringList : CollectionBase
	{
		#region Variables

		private bool allowDuplicateItems;
		/// <summary>
		/// 0 means no limit.
		/// </summary>
		private int maximumSizeOfList;

		#endregion

		#region Properties

		public bool AllowDuplicateItems
		{
			get { return allowDuplicateItems; }
			set { allowDuplicateItems = value; }
		}

		public int MaximumSizeOfList
		{
			get { return maximumSizeOfList; }
			set { maximumSizeOfList = value; }
		}

		/// <summary>
		/// The entries joined one a line, with no line break after the last.
		/// </summary>
		public string Text
		{
			get { return ToString(); }
		}

		public string this[int index]
		{
			get { return (string)List[index]; }
			set { List[index] = value; }
		}

		#endregion

		#region Constructor

		public StringList()
		{
			allowDuplicateItems = true;
			maximumSizeOfList = 0;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns the number of strings in the list.
		/// </summary>
		public new int Count()
		{
			return List.Count;
		}

		/// <summary>
		/// Adds a string at the end. Returns false when duplicates are off and the string is already
		/// in the list. When a maximum size is set and reached, the first (oldest) entry is removed.
		/// </summary>
		public bool Add(string item)
		{
			if (!allowDuplicateItems && List.IndexOf(item) != -1)
				return false;

			if (maximumSizeOfList > 0)
			{
				while (List.Count >= maximumSizeOfList)
					List.RemoveAt(0);
			}

			List.Add(item);
			return true;
		}

		public int IndexOf(string item)
		{
			return List.IndexOf(item);
		}

		public override string ToString()
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < List.Count; i++)
			{
				if (i > 0)
					text.Append(Environment.NewLine);
				text.Append((string)List[i]);
			}
			return text.ToString();
		}

		/// <summary>
		/// Returns the strings for a text box's auto-complete source.
		/// </summary>
		public AutoCompleteStringCollection GetListAsSuggestionCollection()
		{
			AutoCompleteStringCollection collection = new AutoCompleteStringCollection();
			foreach (string item in List)
				collection.Add(item);
			return collection;
		}

		/// <summary>
		/// Writes the strings to the file, one a line, replacing the file.
		/// </summary>
		public void Save(string filePath)
		{
			using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8))
			{
				foreach (string item in List)
					writer.WriteLine(item);
			}
		}

		/// <summary>
		/// Reads a file written by Save. A file that does not exist gives an empty list.
		/// </summary>
		public static StringList Load(string filePath)
		{
			StringList list = new StringList();

			if (!File.Exists(filePath))
				return list;

			using (StreamReader reader = new StreamReader(filePath, Encoding.UTF8))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
					list.Add(line);
			}
			return list;
		}

		#endregion
	}
}
